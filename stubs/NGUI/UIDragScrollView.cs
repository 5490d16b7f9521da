// Stand-in for NGUI's UIDragScrollView: passes the drags its object receives ("OnDrag" messages) to its scroll view.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
	/// <summary>The scroll view to drag; the nearest one up the hierarchy when not set.</summary>
	public UIScrollView scrollView;

	private void OnDrag(Vector2 delta)
	{
		if (!enabled) return;
		UIScrollView sv = scrollView != null ? scrollView : NGUITools.FindInParents<UIScrollView>(gameObject);
		if (sv != null) sv.Drag(delta);
	}
}
