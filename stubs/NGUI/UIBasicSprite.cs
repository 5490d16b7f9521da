// Stand-in for NGUI's UIBasicSprite: holds the sprite type, flip and fill settings for real; draws nothing.
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled,
		Filled,
		Advanced,
	}

	public enum FillDirection
	{
		Horizontal,
		Vertical,
		Radial90,
		Radial180,
		Radial360,
	}

	public enum Flip
	{
		Nothing,
		Horizontally,
		Vertically,
		Both,
	}

	protected Type mType = Type.Simple;
	protected FillDirection mFillDirection = FillDirection.Radial360;
	protected float mFillAmount = 1f;
	protected Flip mFlip = Flip.Nothing;

	public Type type
	{
		get { return mType; }
		set { mType = value; }
	}

	public Flip flip
	{
		get { return mFlip; }
		set { mFlip = value; }
	}

	public FillDirection fillDirection
	{
		get { return mFillDirection; }
		set { mFillDirection = value; }
	}

	/// <summary>How much of the sprite is shown, 0 to 1.</summary>
	public float fillAmount
	{
		get { return mFillAmount; }
		set { mFillAmount = Mathf.Clamp01(value); }
	}
}
