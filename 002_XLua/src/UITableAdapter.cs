/*
 * Extends UITable so that Reposition lays out children in a grid sized by each child's scaled
 * widget bounds. It then moves each child along y only, animating through a TweenPosition when the
 * child has one. CustomReposition stops and zeroes any tweens before laying out. ResetZero sends
 * children back to the origin, reversing their tweens where present.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

public class UITableAdapter : UITable, DataTarget
{
	private static __XLua_Gen_Delegate0 __Hotfix0_ResetZero;
	private static __XLua_Gen_Delegate0 __Hotfix0_CustomReposition;
	private static __XLua_Gen_Delegate0 __Hotfix0_Reposition;
	private static __XLua_Gen_Delegate5 __Hotfix0_RepositionVariableSize;
	private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public UITableAdapter()
	{
		__XLua_Gen_Delegate0 hotfix = _c__Hotfix0_ctor;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
		}
	}

	public void ResetZero()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_ResetZero;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		List<Transform> children = GetChildList();
		for (int i = 0; i < children.Count; i++)
		{
			TweenPosition tween = children[i].GetComponent<TweenPosition>();
			if (tween != null)
			{
				// Setting from to zero before PlayReverse makes the reversed animation finish at
				// the origin.
				tween.from = Vector3.zero;
				tween.PlayReverse();
			}
			else
			{
				children[i].localPosition = Vector3.zero;
			}
		}
	}

	public void CustomReposition()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_CustomReposition;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		List<Transform> children = GetChildList();
		for (int i = 0; i < children.Count; i++)
		{
			TweenPosition tween = children[i].GetComponent<TweenPosition>();
			if (tween != null)
			{
				// Disabling the tweens stops a running animation from overwriting the positions
				// the layout sets; PlayForward later restarts them.
				tween.enabled = false;
				tween.from = Vector3.zero;
				tween.to = Vector3.zero;
			}
		}
		Reposition();
	}

	public override void Reposition()
	{
		__XLua_Gen_Delegate0 hotfix = __Hotfix0_Reposition;
		if (hotfix != null)
		{
			hotfix.Invoke(this);
			return;
		}
		// The pending request is cleared even when there are no children, and onReposition still
		// fires in that case.
		mReposition = false;
		List<Transform> children = GetChildList();
		if (children.Count > 0)
		{
			RepositionVariableSize(children);
		}
		if (onReposition != null)
		{
			onReposition();
		}
	}

	private void BaseReposition()
	{
		base.Reposition();
	}

	private void RepositionVariableSize(List<Transform> children)
	{
		__XLua_Gen_Delegate5 hotfix = __Hotfix0_RepositionVariableSize;
		if (hotfix != null)
		{
			hotfix.Invoke(this, children);
			return;
		}
		float xOffset = 0f;
		float yOffset = 0f;
		// With columns > 0, children wrap after that many per row and rows is count / columns + 1;
		// for example, 7 children at 3 columns give 3 rows. With columns 0, all children share one
		// row of count cells.
		int rows = columns > 0 ? children.Count / columns + 1 : 1;
		int cols = columns > 0 ? columns : children.Count;
		Bounds[,] bounds = new Bounds[rows, cols];
		Bounds[] columnBounds = new Bounds[cols];
		Bounds[] rowBounds = new Bounds[rows];
		int x = 0;
		int y = 0;
		for (int i = 0, count = children.Count; i < count; i++)
		{
			Transform child = children[i];
			// Bounds are scaled by the child's local scale so that column and row extents reflect
			// the displayed size; hideInactive decides whether inactive widgets count.
			Bounds childBounds = NGUIMath.CalculateRelativeWidgetBounds(child, !hideInactive);
			Vector3 scale = child.localScale;
			childBounds.min = Vector3.Scale(childBounds.min, scale);
			childBounds.max = Vector3.Scale(childBounds.max, scale);
			bounds[y, x] = childBounds;
			columnBounds[x].Encapsulate(childBounds);
			rowBounds[y].Encapsulate(childBounds);
			if (++x >= columns && columns > 0)
			{
				x = 0;
				y++;
			}
		}
		x = 0;
		y = 0;
		Vector2 pivotOffset = NGUIMath.GetPivotOffset(cellAlignment);
		for (int i = 0, count = children.Count; i < count; i++)
		{
			Transform child = children[i];
			Bounds childBounds = bounds[y, x];
			Bounds colBounds = columnBounds[x];
			Bounds lineBounds = rowBounds[y];
			Vector3 pos = child.localPosition;
			pos.x = xOffset + childBounds.extents.x - childBounds.center.x;
			pos.x -= Mathf.Lerp(0f, childBounds.max.x - childBounds.min.x - colBounds.max.x + colBounds.min.x, pivotOffset.x) - padding.x;
			// Down places rows below the origin at negative y, while other directions stack
			// upward. The pivot-offset Lerp aligns a shorter child within its row height.
			if (direction == UITable.Direction.Down)
			{
				pos.y = -yOffset - childBounds.extents.y - childBounds.center.y;
				pos.y += Mathf.Lerp(childBounds.max.y - childBounds.min.y - lineBounds.max.y + lineBounds.min.y, 0f, pivotOffset.y) - padding.y;
			}
			else
			{
				pos.y = yOffset + childBounds.extents.y - childBounds.center.y;
				pos.y -= Mathf.Lerp(0f, childBounds.max.y - childBounds.min.y - lineBounds.max.y + lineBounds.min.y, pivotOffset.y) - padding.y;
			}
			xOffset += colBounds.size.x + padding.x * 2f;
			TweenPosition tween = child.GetComponent<TweenPosition>();
			if (tween != null)
			{
				tween.from = Vector3.zero;
				// The tween plays forward from the origin to the target y, which is the reverse of
				// ResetZero's reversed play.
				tween.to = Vector3.up * pos.y;
				tween.PlayForward();
			}
			else
			{
				child.localPosition = Vector3.up * pos.y;
			}
			if (++x >= columns && columns > 0)
			{
				x = 0;
				y++;
				xOffset = 0f;
				// Each new row starts below the previous one by that row's height plus padding on
				// both sides.
				yOffset += lineBounds.size.y + padding.y * 2f;
			}
		}
	}
}
