// Stand-in for NGUI's SpringPanel: moves a panel's content toward a target position over the frames of the
// player loop (the panel transform one way, its clip offset the other), then stops and calls onFinished.
using UnityEngine;

public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();

	/// <summary>The local position the panel moves to.</summary>
	public Vector3 target = Vector3.zero;

	/// <summary>How quickly it gets there: higher is faster.</summary>
	public float strength = 10f;

	public OnFinished onFinished;

	/// <summary>Starts (or retargets) the spring on the panel's object.</summary>
	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}

	protected virtual void Update()
	{
		float delta = Time.unscaledDeltaTime;
		Transform t = transform;
		Vector3 before = t.localPosition;
		Vector3 after = Vector3.Lerp(before, target, 1f - Mathf.Exp(-strength * delta));
		bool done = (after - target).sqrMagnitude < 0.01f;
		if (done) after = target;
		Vector3 offset = after - before;
		t.localPosition = after;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null)
		{
			Vector2 co = panel.clipOffset;
			co.x -= offset.x;
			co.y -= offset.y;
			panel.clipOffset = co;
		}
		UIScrollView sv = GetComponent<UIScrollView>();
		if (sv != null) sv.UpdateScrollbars(false);
		if (done)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}
}
