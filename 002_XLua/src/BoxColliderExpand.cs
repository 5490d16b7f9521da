/*
 * Sizes a BoxCollider to an NGUI widget on the same object or, failing that, the largest among its
 * direct children. The collider's center is then shifted to match the widget's pivot, which needs
 * the size already set from the widget's width and height.
 */
using UnityEngine;

public static class BoxColliderExpand
{

	public static void AFAdjustToMatchNGUIWidget(this BoxCollider box)
	{
		var widget = FindSuitableWidget(box.gameObject);
		if (widget != null)
		{
			// box的size和widget对齐
			var width = widget.width;
			var height = widget.height;
			// Depth is zero, so the collider is flat in z.
			box.size = new Vector3(width, height, 0);

			AdjustBoxColliderWithPivot(box, widget);
		}
	}

	/// <summary>
	/// box的size和widget对齐之后，再把box的位置微调能和pivot匹配，不然可能出现边界不对的问题
	/// </summary>
	/// <param name="box"></param>
	/// <param name="widget"></param>
	private static void AdjustBoxColliderWithPivot(BoxCollider box, UIWidget widget)
	{
		Vector3 offset = Vector3.zero;
		var pivot = widget.pivot;
		var width = (int)widget.width;
		var height = (int)widget.height;

		switch (pivot)
		{
			case UIWidget.Pivot.Center:
				break;
			case UIWidget.Pivot.Left:
				// A Left pivot sits on the widget's left edge, so the center is half a width to
				// the right; integer halving makes width 101 give 50.
				offset.x += width / 2;
				break;
			case UIWidget.Pivot.Right:
				offset.x -= width / 2;
				break;
			case UIWidget.Pivot.Top:
				offset.y -= height / 2;
				break;
			case UIWidget.Pivot.TopLeft:
				offset.y -= height / 2;
				offset.x += width / 2;
				break;
			case UIWidget.Pivot.TopRight:
				offset.y -= height / 2;
				offset.x -= width / 2;
				break;
			case UIWidget.Pivot.Bottom:
				offset.y += height / 2;
				break;
			case UIWidget.Pivot.BottomLeft:
				offset.y += height / 2;
				offset.x += width / 2;
				break;
			case UIWidget.Pivot.BottomRight:
				offset.y += height / 2;
				offset.x -= width / 2;
				break;
		}
		box.center = offset;
		// For a child widget, its localPosition is added so the center also moves to where that
		// child sits under the box's object.
		if (box.transform != widget.transform)
		{
			var rectTransform = widget.transform.localPosition;
			box.center += rectTransform;
		}
	}

	private static UIWidget FindSuitableWidget(GameObject obj)
	{
		var widget = obj.GetComponent<UIWidget>();
		if (widget != null)
		{
			return widget;
		}

		widget = GetBigWidgetInChildren(obj.transform);
		return widget;
	}

	private static UIWidget GetBigWidgetInChildren(Transform parent)
	{
		UIWidget result = null;
		foreach (Transform child in parent)
		{
			var widget = child.GetComponent<UIWidget>();
			if (widget == null) continue;
			if (result == null)
			{
				result = widget;
			}
			else if (widget.width >= result.width && widget.height >= result.height)
			{
				result = widget;
			}
		}

		return result;
	}
}
