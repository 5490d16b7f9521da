// Stand-in for NGUI's UIScrollView: moves its panel's content (the panel transform one way, the clip offset the
// other) for real: reset to the content pivot, scroll, keep the content within the clip area, and keep the scroll
// bars' values and sizes in step both ways. No input is read here.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public enum Movement
	{
		Horizontal,
		Vertical,
		Unrestricted,
		Custom,
	}

	public enum ShowCondition
	{
		Always,
		OnlyIfNeeded,
		WhenDragging,
	}

	public Movement movement = Movement.Horizontal;

	/// <summary>Whether the content is kept within the clip area after it moves.</summary>
	public bool restrictWithinPanel = true;

	/// <summary>Whether content that fits inside the clip area cannot be dragged.</summary>
	public bool disableDragIfFits = false;

	public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;

	/// <summary>Where the content lines up with the clip area when the position is reset.</summary>
	public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;

	/// <summary>How far one unit of Scroll moves the content.</summary>
	public float scrollWheelFactor = 0.25f;

	public UIProgressBar horizontalScrollBar;
	public UIProgressBar verticalScrollBar;
	private bool mIgnoreCallbacks = false;

	public UIPanel panel
	{
		get { return GetComponent<UIPanel>(); }
	}

	private void Hook(UIProgressBar bar)
	{
		if (bar != null) EventDelegate.Add(bar.onChange, OnScrollBar);
	}

	/// <summary>The bounds of the content's widgets in the panel's space.</summary>
	public virtual Bounds bounds
	{
		get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); }
	}

	public bool canMoveHorizontally
	{
		get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || movement == Movement.Custom; }
	}

	public bool canMoveVertically
	{
		get { return movement == Movement.Vertical || movement == Movement.Unrestricted || movement == Movement.Custom; }
	}

	/// <summary>Whether the content is wider than the clip area (and may move sideways).</summary>
	public virtual bool shouldMoveHorizontally
	{
		get
		{
			float size = bounds.size.x;
			UIPanel p = panel;
			if (p == null) return false;
			float view = p.finalClipRegion.z;
			if (p.clipping == UIDrawCall.Clipping.SoftClip) view -= p.clipSoftness.x * 2f;
			return canMoveHorizontally && size > view;
		}
	}

	/// <summary>Whether the content is taller than the clip area (and may move up and down).</summary>
	public virtual bool shouldMoveVertically
	{
		get
		{
			float size = bounds.size.y;
			UIPanel p = panel;
			if (p == null) return false;
			float view = p.finalClipRegion.w;
			if (p.clipping == UIDrawCall.Clipping.SoftClip) view -= p.clipSoftness.y * 2f;
			return canMoveVertically && size > view;
		}
	}

	protected virtual void Start()
	{
		Hook(horizontalScrollBar);
		Hook(verticalScrollBar);
	}

	/// <summary>Moves the content by the given amount in the panel's space.</summary>
	public virtual void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		UIPanel p = panel;
		if (p != null)
		{
			Vector2 co = p.clipOffset;
			co.x -= relative.x;
			co.y -= relative.y;
			p.clipOffset = co;
		}
		UpdateScrollbars(false);
	}

	/// <summary>Moves the content by a world-space amount.</summary>
	public void MoveAbsolute(Vector3 absolute)
	{
		Vector3 a = transform.InverseTransformPoint(absolute);
		Vector3 b = transform.InverseTransformPoint(Vector3.zero);
		MoveRelative(a - b);
	}

	/// <summary>Scrolls by a wheel amount along the direction the view moves in.</summary>
	public void Scroll(float delta)
	{
		if (!enabled) return;
		float d = delta * scrollWheelFactor;
		if (canMoveVertically && !canMoveHorizontally) MoveRelative(new Vector3(0f, -d, 0f));
		else if (canMoveHorizontally && !canMoveVertically) MoveRelative(new Vector3(d, 0f, 0f));
		else MoveRelative(new Vector3(0f, -d, 0f));
		RestrictWithinBounds(true);
	}

	/// <summary>Moves the content back inside the clip area when it has left it; returns whether it moved.</summary>
	public bool RestrictWithinBounds(bool instant)
	{
		if (!restrictWithinPanel) return false;
		UIPanel p = panel;
		if (p == null || p.clipping == UIDrawCall.Clipping.None) return false;
		Bounds b = bounds;
		Vector3 constraint = p.CalculateConstrainOffset(b.min, b.max);
		if (!canMoveHorizontally) constraint.x = 0f;
		if (!canMoveVertically) constraint.y = 0f;
		if (constraint.sqrMagnitude > 0.1f)
		{
			// The offset is how far the content must move relative to the clip area.
			MoveRelative(constraint);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Places the content so that the given fractions of its scrollable range are shown: x 0 shows the left end,
	/// y 0 the top.
	/// </summary>
	public virtual void SetDragAmount(float x, float y, bool updateScrollbars)
	{
		UIPanel p = panel;
		if (p == null) return;
		Bounds b = bounds;
		if (b.size.x == 0f && b.size.y == 0f) return;
		Vector4 cr = p.finalClipRegion;
		float hx = cr.z * 0.5f;
		float hy = cr.w * 0.5f;
		float left = cr.x - hx;
		float right = cr.x + hx;
		float bottom = cr.y - hy;
		float top = cr.y + hy;
		if (p.clipping == UIDrawCall.Clipping.SoftClip)
		{
			left += p.clipSoftness.x;
			right -= p.clipSoftness.x;
			bottom += p.clipSoftness.y;
			top -= p.clipSoftness.y;
		}
		Vector3 offset = Vector3.zero;
		if (canMoveHorizontally)
		{
			// The clip area's left edge slides from the content's left end to where its right edge meets the right end.
			float wantLeft = Mathf.Lerp(b.min.x, b.max.x - (right - left), Mathf.Clamp01(x));
			offset.x = left - wantLeft;
		}
		if (canMoveVertically)
		{
			float wantTop = Mathf.Lerp(b.max.y, b.min.y + (top - bottom), Mathf.Clamp01(y));
			offset.y = top - wantTop;
		}
		bool old = mIgnoreCallbacks;
		mIgnoreCallbacks = true;
		MoveRelative(offset);
		mIgnoreCallbacks = old;
		if (updateScrollbars) UpdateScrollbars(false);
	}

	/// <summary>Lines the content up with the clip area at the content pivot and updates the scroll bars.</summary>
	public void ResetPosition()
	{
		Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
		SetDragAmount(pv.x, 1f - pv.y, false);
		UpdateScrollbars(true);
	}

	/// <summary>After the content changed, keeps the position the scroll bars show (or the content pivot).</summary>
	public void UpdatePosition()
	{
		Vector2 pv = NGUIMath.GetPivotOffset(contentPivot);
		float x = horizontalScrollBar != null ? horizontalScrollBar.value : pv.x;
		float y = verticalScrollBar != null ? verticalScrollBar.value : 1f - pv.y;
		SetDragAmount(x, y, false);
		UpdateScrollbars(true);
	}

	public void UpdateScrollbars()
	{
		UpdateScrollbars(true);
	}

	/// <summary>Sets the scroll bars' values (and, unless fixed, their sizes) from where the content is.</summary>
	public virtual void UpdateScrollbars(bool recalculateBounds)
	{
		if (mIgnoreCallbacks) return;
		UIPanel p = panel;
		if (p == null) return;
		if (horizontalScrollBar == null && verticalScrollBar == null) return;
		Bounds b = bounds;
		Vector4 cr = p.finalClipRegion;
		float hx = cr.z * 0.5f;
		float hy = cr.w * 0.5f;
		mIgnoreCallbacks = true;
		try
		{
			if (horizontalScrollBar != null)
			{
				UpdateBar(horizontalScrollBar, b.min.x, b.max.x, cr.x - hx, cr.x + hx, false);
			}
			if (verticalScrollBar != null)
			{
				UpdateBar(verticalScrollBar, b.min.y, b.max.y, cr.y - hy, cr.y + hy, true);
			}
		}
		finally
		{
			mIgnoreCallbacks = false;
		}
	}

	private static void UpdateBar(UIProgressBar bar, float contentMin, float contentMax, float viewMin, float viewMax, bool inverted)
	{
		float contentSize = contentMax - contentMin;
		float viewSize = viewMax - viewMin;
		float range = contentSize - viewSize;
		float value;
		if (range > 0.001f)
		{
			// How far the view has travelled from the start (left, or top when inverted) of the content.
			value = inverted ? (contentMax - viewMax) / range : (viewMin - contentMin) / range;
		}
		else value = 0f;
		UIScrollBar sb = bar as UIScrollBar;
		if (sb != null && !sb.sizeLocked)
		{
			sb.barSize = contentSize > 0.001f ? Mathf.Clamp01(viewSize / contentSize) : 1f;
		}
		bar.value = Mathf.Clamp01(value);
	}

	/// <summary>A scroll bar's value changed: show that part of the content.</summary>
	private void OnScrollBar()
	{
		if (mIgnoreCallbacks) return;
		mIgnoreCallbacks = true;
		try
		{
			float x = horizontalScrollBar != null ? horizontalScrollBar.value : 0f;
			float y = verticalScrollBar != null ? verticalScrollBar.value : 0f;
			SetDragAmount(x, y, false);
		}
		finally
		{
			mIgnoreCallbacks = false;
		}
	}

	/// <summary>Moves the content by a drag delta along the direction the view moves in.</summary>
	internal void Drag(Vector2 delta)
	{
		if (!enabled) return;
		if (disableDragIfFits && !shouldMoveHorizontally && !shouldMoveVertically) return;
		Vector3 offset = new Vector3(canMoveHorizontally ? delta.x : 0f, canMoveVertically ? delta.y : 0f, 0f);
		MoveRelative(offset);
		RestrictWithinBounds(true);
	}
}
