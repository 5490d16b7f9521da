/*
 * Lays out a grid's child transforms in rows, columns or snapped cells, then shifts them all so
 * the grid sits around its pivot. CustomReposition runs one pass: it initialises the grid if
 * needed, calls ResetPosition on the child list, optionally keeps the result inside its panel,
 * then fires onReposition. Each child either springs to its slot, tweens in after a staggered
 * delay, or jumps straight there.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class StorylineCustomGrid : UIGrid, DataTarget
{
	protected override void ResetPosition(List<Transform> list)
	{
		mReposition = false;
		// x counts cells along the current line and y counts lines; maxX and maxY record the
		// extent used later for the pivot shift.
		int x = 0;
		int y = 0;
		int maxX = 0;
		int maxY = 0;
		Transform transform = base.transform;
		for (int i = 0; i < list.Count; i++)
		{
			Transform transform2 = list[i];
			Vector3 localPosition = transform2.localPosition;
			float z = localPosition.z;
			if (arrangement == Arrangement.CellSnap)
			{
				if (cellWidth > 0f)
				{
					localPosition.x = Mathf.Round(localPosition.x / cellWidth) * cellWidth;
				}
				if (cellHeight > 0f)
				{
					localPosition.y = Mathf.Round(localPosition.y / cellHeight) * cellHeight;
				}
			}
			else
			{
				// Horizontal fills rows, while other arrangements swap the axes to fill columns.
				// For example, with maxPerLine 3 and Horizontal, child 4 has x 1 and y 1, so it
				// lands at (cellWidth, -cellHeight).
				localPosition = ((arrangement == Arrangement.Horizontal) ? new Vector3((float)x * cellWidth, (float)(-(float)y) * cellHeight, z) : new Vector3((float)y * cellWidth, -(float)x * cellHeight, z));
			}
			if (animateSmoothly && Application.isPlaying && (pivot != UIWidget.Pivot.TopLeft || Vector3.SqrMagnitude(transform2.localPosition - localPosition) >= 0.0001f))
			{
				SpringPosition springPosition = SpringPosition.Begin(transform2.gameObject, localPosition, 15f);
				springPosition.updateScrollView = true;
				springPosition.ignoreTimeScale = true;
			}
			else
			{
				TweenPosition tweenPosition = transform2.GetComponent<TweenPosition>();
				if (tweenPosition != null)
				{
					tweenPosition.from = localPosition + Vector3.left * 1000f;
					// Entries without a spring slide into their grid slot from 1000 units left of
					// it.
					tweenPosition.to = localPosition;
					// The delay staggers entries by index, so child 4 starts 0.8 seconds after
					// child 0.
					tweenPosition.delay = 0.2f * (float)i;
					tweenPosition.duration = 0.5f;
					tweenPosition.PlayForward();
				}
				else
				{
					transform2.localPosition = localPosition;
				}
			}
			maxX = Mathf.Max(maxX, x);
			maxY = Mathf.Max(maxY, y);
			x++;
			// A maxPerLine of zero never wraps, so every child stays on one line.
			if (x >= maxPerLine && maxPerLine > 0)
			{
				x = 0;
				if (direction == UIGrid.Direction.Down)
				{
					y++;
				}
				else
				{
					// When direction is not Down, y goes negative and later lines land above the
					// first. maxY then stays 0.
					y--;
				}
			}
		}
		if (pivot != UIWidget.Pivot.TopLeft)
		{
			Vector2 pivotOffset = NGUIMath.GetPivotOffset(pivot);
			float offsetX;
			float offsetY;
			if (arrangement == Arrangement.Horizontal)
			{
				// Lerp maps the pivot fraction onto the laid-out extent. A centred pivot (0.5,
				// 0.5) with maxX 2 gives offsetX = cellWidth.
				offsetX = Mathf.Lerp(0f, (float)maxX * cellWidth, pivotOffset.x);
				offsetY = Mathf.Lerp((float)(-(float)maxY) * cellHeight, 0f, pivotOffset.y);
			}
			else
			{
				offsetX = Mathf.Lerp(0f, (float)maxY * cellWidth, pivotOffset.x);
				offsetY = Mathf.Lerp((float)(-(float)maxX) * cellHeight, 0f, pivotOffset.y);
			}
			for (int j = 0; j < transform.childCount; j++)
			{
				Transform child = transform.GetChild(j);
				SpringPosition component = child.GetComponent<SpringPosition>();
				if (component != null)
				{
					// A springing child has its spring target moved instead of its position, so it
					// settles at the shifted slot.
					component.enabled = false;
					component.target.x = component.target.x - offsetX;
					component.target.y = component.target.y - offsetY;
					component.enabled = true;
				}
				else
				{
					Vector3 localPosition2 = child.localPosition;
					localPosition2.x -= offsetX;
					localPosition2.y -= offsetY;
					child.localPosition = localPosition2;
				}
			}
		}
	}

	public void CustomReposition()
	{
		if (Application.isPlaying && !mInitDone && NGUITools.GetActive(base.gameObject))
		{
			Init();
		}
		ResetPosition(GetChildList());
		if (keepWithinPanel)
		{
			ConstrainWithinPanel();
		}
		if (onReposition != null)
		{
			onReposition();
		}
	}
}
