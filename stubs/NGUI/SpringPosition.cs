// Stand-in for NGUI's SpringPosition: moves an object toward a target position over the frames of the player
// loop, then stops and calls onFinished.
using UnityEngine;

public class SpringPosition : MonoBehaviour
{
	public delegate void OnFinished();

	/// <summary>The position moved to (local, or world when worldSpace is set).</summary>
	public Vector3 target = Vector3.zero;

	public float strength = 10f;

	public bool worldSpace = false;

	/// <summary>Whether unscaled time drives the movement.</summary>
	public bool ignoreTimeScale = false;

	/// <summary>Whether the scroll bars of the scroll view above are updated as it moves.</summary>
	public bool updateScrollView = false;

	public OnFinished onFinished;

	/// <summary>Starts (or retargets) the spring on go toward the local position pos.</summary>
	public static SpringPosition Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPosition sp = go.GetComponent<SpringPosition>();
		if (sp == null) sp = go.AddComponent<SpringPosition>();
		sp.target = pos;
		sp.strength = strength;
		sp.onFinished = null;
		sp.enabled = true;
		return sp;
	}

	protected virtual void Update()
	{
		float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		Transform t = transform;
		Vector3 before = worldSpace ? t.position : t.localPosition;
		Vector3 after = Vector3.Lerp(before, target, 1f - Mathf.Exp(-strength * delta));
		bool done = (after - target).sqrMagnitude < 0.01f;
		if (done) after = target;
		if (worldSpace) t.position = after;
		else t.localPosition = after;
		if (updateScrollView)
		{
			UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
			if (sv != null) sv.UpdateScrollbars(false);
		}
		if (done)
		{
			enabled = false;
			if (onFinished != null) onFinished();
		}
	}
}
