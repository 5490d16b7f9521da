using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Grid of story entries: each call rebuilds child positions from list order, then shifts all
/// children so the chosen pivot is the grid's anchor.
/// </summary>
public class StorylineCustomGrid : UIGrid, DataTarget
{
	protected override void ResetPosition(List<Transform> list)
	{
		mReposition = false;
		int num = 0;
		int num2 = 0;
		int num3 = 0;
		int num4 = 0;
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
				localPosition = ((arrangement == Arrangement.Horizontal) ? new Vector3((float)num * cellWidth, (float)(-(float)num2) * cellHeight, z) : new Vector3((float)num2 * cellWidth, -(float)num * cellHeight, z));
			}
			// With a non-TopLeft pivot every entry springs, even one already in place, because the
			// pivot shift below moves the spring targets afterwards.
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
					// Staggers entries by list index: the fourth entry (i = 3) starts after 0.6
					// seconds.
					tweenPosition.delay = 0.2f * (float)i;
					tweenPosition.duration = 0.5f;
					tweenPosition.PlayForward();
				}
				else
				{
					transform2.localPosition = localPosition;
				}
			}
			num3 = Mathf.Max(num3, num);
			num4 = Mathf.Max(num4, num2);
			num++;
			// A maxPerLine of zero or less never wraps, so all entries stay on one line.
			if (num >= maxPerLine && maxPerLine > 0)
			{
				num = 0;
				if (direction == UIGrid.Direction.Down)
				{
					num2++;
				}
				else
				{
					num2--;
				}
			}
		}
		if (pivot != UIWidget.Pivot.TopLeft)
		{
			Vector2 pivotOffset = NGUIMath.GetPivotOffset(pivot);
			float num5;
			float num6;
			if (arrangement == Arrangement.Horizontal)
			{
				// Example: 3 columns of width 100 with a centre pivot gives a shift of 150 on x.
				num5 = Mathf.Lerp(0f, (float)num3 * cellWidth, pivotOffset.x);
				num6 = Mathf.Lerp((float)(-(float)num4) * cellHeight, 0f, pivotOffset.y);
			}
			else
			{
				num5 = Mathf.Lerp(0f, (float)num4 * cellWidth, pivotOffset.x);
				num6 = Mathf.Lerp((float)(-(float)num3) * cellHeight, 0f, pivotOffset.y);
			}
			for (int j = 0; j < transform.childCount; j++)
			{
				Transform child = transform.GetChild(j);
				SpringPosition component = child.GetComponent<SpringPosition>();
				if (component != null)
				{
					// The spring is disabled while its target is edited and re-enabled afterwards.
					component.enabled = false;
					component.target.x = component.target.x - num5;
					component.target.y = component.target.y - num6;
					component.enabled = true;
				}
				else
				{
					Vector3 localPosition2 = child.localPosition;
					localPosition2.x -= num5;
					localPosition2.y -= num6;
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
		// Children must be set up by Init before they are positioned.
		ResetPosition(GetChildList());
		if (keepWithinPanel)
		{
			// Panel clamping needs the final positions, so it runs after the layout.
			ConstrainWithinPanel();
		}
		if (onReposition != null)
		{
			onReposition();
		}
	}
}
