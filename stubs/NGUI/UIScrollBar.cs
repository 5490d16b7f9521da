// Stand-in for NGUI's UIScrollBar: a progress bar whose value is the scroll position and whose bar size is the
// visible share of the content; either fixed-size flag keeps the bar size from being changed by its scroll view.
using UnityEngine;

public class UIScrollBar : UIProgressBar
{
	/// <summary>When set, the bar size stays as given instead of following the scroll view's content.</summary>
	public bool Karl_IsChange = false;

	/// <summary>When set, the bar size stays as given instead of following the scroll view's content.</summary>
	public bool Velvovan_IsChange = false;

	protected float mSize = 1f;

	/// <summary>The visible share of the content, 0 to 1.</summary>
	public float barSize
	{
		get { return mSize; }
		set { mSize = Mathf.Clamp01(value); }
	}

	/// <summary>Whether the bar size is fixed by one of the flags.</summary>
	internal bool sizeLocked
	{
		get { return Karl_IsChange || Velvovan_IsChange; }
	}

	public override void ForceUpdate()
	{
		// The foreground of a scroll bar is the thumb: it keeps its size; only the value matters here.
	}
}
