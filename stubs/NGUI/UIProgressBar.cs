// Stand-in for NGUI's UIProgressBar: holds its value (0 to 1, optionally in steps) for real, shows it on the
// foreground widget (fill amount of a filled sprite, otherwise its width or height) and runs onChange on change.
using System.Collections.Generic;
using UnityEngine;

public class UIProgressBar : UIWidgetContainer
{
	public enum FillDirection
	{
		LeftToRight,
		RightToLeft,
		BottomToTop,
		TopToBottom,
	}

	/// <summary>The bar whose onChange is running.</summary>
	public static UIProgressBar current;

	public delegate void FinishCallback();

	public List<EventDelegate> onChange = new List<EventDelegate>();

	/// <summary>Called when a drag of the bar ends.</summary>
	public FinishCallback onDragFinished;

	/// <summary>The widget that shows the filled part.</summary>
	public UIWidget foregroundWidget;

	/// <summary>The widget behind the bar, whose size is the full length.</summary>
	public UIWidget backgroundWidget;

	/// <summary>When above 1, the value snaps to that many evenly spaced steps.</summary>
	public int numberOfSteps = 0;

	protected FillDirection mFill = FillDirection.LeftToRight;
	protected float mValue = 1f;

	public FillDirection fillDirection
	{
		get { return mFill; }
		set { mFill = value; ForceUpdate(); }
	}

	public float value
	{
		get
		{
			if (numberOfSteps > 1) return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
			return mValue;
		}
		set
		{
			float before = this.value;
			mValue = Mathf.Clamp01(value);
			float after = this.value;
			ForceUpdate();
			if (!Mathf.Approximately(before, after)) RunOnChange();
		}
	}

	private void RunOnChange()
	{
		UIProgressBar prev = current;
		current = this;
		try
		{
			EventDelegate.Execute(onChange);
		}
		finally
		{
			current = prev;
		}
	}

	/// <summary>Shows the value on the foreground widget.</summary>
	public virtual void ForceUpdate()
	{
		if (foregroundWidget == null) return;
		float v = this.value;
		UIBasicSprite sprite = foregroundWidget as UIBasicSprite;
		if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
		{
			sprite.fillAmount = v;
			return;
		}
		if (backgroundWidget != null)
		{
			bool horizontal = mFill == FillDirection.LeftToRight || mFill == FillDirection.RightToLeft;
			if (horizontal) foregroundWidget.width = Mathf.RoundToInt(backgroundWidget.width * v);
			else foregroundWidget.height = Mathf.RoundToInt(backgroundWidget.height * v);
		}
	}
}
