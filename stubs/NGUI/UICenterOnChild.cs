// Stand-in for NGUI's UICenterOnChild: centres its scroll view on a chosen child by moving the content with a
// SpringPanel, and remembers which child is centred; beforeCenter runs once the new child is chosen, before the view moves.
using UnityEngine;

public class UICenterOnChild : MonoBehaviour
{
	public delegate void BeforeCenterCallback();

	/// <summary>Runs when a new child has been chosen (centeredObject is already set), before the view moves.</summary>
	public BeforeCenterCallback beforeCenter;

	public float springStrength = 8f;

	private GameObject mCenteredObject;

	/// <summary>The child the view was last centred on.</summary>
	public GameObject centeredObject
	{
		get { return mCenteredObject; }
	}

	/// <summary>Moves the scroll view so that the target sits at the centre of its clip area.</summary>
	public void CenterOn(Transform target)
	{
		if (target == null) return;
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		UIPanel panel = sv != null ? sv.panel : null;
		if (panel == null) return;
		mCenteredObject = target.gameObject;
		if (beforeCenter != null) beforeCenter();

		Vector3[] corners = panel.worldCorners;
		Vector3 panelCenter = (corners[2] + corners[0]) * 0.5f;
		Transform panelTrans = panel.cachedTransform;
		Vector3 cp = panelTrans.InverseTransformPoint(target.position);
		Vector3 cc = panelTrans.InverseTransformPoint(panelCenter);
		Vector3 offset = cp - cc;
		if (!sv.canMoveHorizontally) offset.x = 0f;
		if (!sv.canMoveVertically) offset.y = 0f;
		offset.z = 0f;
		SpringPanel.Begin(panel.cachedGameObject, panelTrans.localPosition - offset, springStrength);
	}
}
