// Stand-in for NGUI's UILabel: holds its text, colour, font settings and effects for real and sizes itself
// from a plain text layout (see NGUIText) according to its overflow method; draws nothing.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

public class UILabel : UIWidget
{
	public enum Effect
	{
		None,
		Shadow,
		Outline,
		Outline8,
	}

	public enum Overflow
	{
		ShrinkContent,
		ClampContent,
		ResizeHeight,
		ResizeFreely,
	}

	public enum Crispness
	{
		Never,
		OnDesktop,
		Always,
	}

	/// <summary>An emoticon code in chat text: '#', one to five word characters, then '$'.</summary>
	private static readonly Regex EmotionCode = new Regex("#\\w{1,5}\\$");

	[SerializeField]
	protected string mText = "";
	protected int mFontSize = 16;
	protected UIFont mFont;
	protected Effect mEffectStyle = Effect.None;
	protected Color mEffectColor = Color.black;
	protected Vector2 mEffectDistance = Vector2.one;
	protected Overflow mOverflow = Overflow.ShrinkContent;
	protected NGUIText.Alignment mAlignment = NGUIText.Alignment.Automatic;
	protected bool mApplyGradient = false;
	protected Color mGradientTop = Color.white;
	protected Color mGradientBottom = new Color(0.7f, 0.7f, 0.7f);
	protected int mSpacingX = 0;
	protected int mSpacingY = 0;
	protected bool mUseFloatSpacing = false;
	protected int mMaxLineCount = 0;
	protected Vector2 mPrintedSize = Vector2.zero;

	public Crispness keepCrispWhenShrunk = Crispness.OnDesktop;

	/// <summary>The key of the tip text this label shows once the text tables are loaded (set on the prefab).</summary>
	public string mAwakeTextKey;

	public string text
	{
		get { return mText; }
		set
		{
			string v = value ?? "";
			if (mText == v) return;
			mText = v;
			ProcessText();
		}
	}

	public int fontSize
	{
		get { return mFontSize; }
		set { mFontSize = Mathf.Clamp(value, 0, 256); ProcessText(); }
	}

	public UIFont bitmapFont
	{
		get { return mFont; }
		set { mFont = value; }
	}

	public override Material material
	{
		get { return mFont != null ? mFont.material : null; }
		set { }
	}

	public Effect effectStyle
	{
		get { return mEffectStyle; }
		set { mEffectStyle = value; }
	}

	public Color effectColor
	{
		get { return mEffectColor; }
		set { mEffectColor = value; }
	}

	public Vector2 effectDistance
	{
		get { return mEffectDistance; }
		set { mEffectDistance = value; }
	}

	public Overflow overflowMethod
	{
		get { return mOverflow; }
		set { mOverflow = value; ProcessText(); }
	}

	public NGUIText.Alignment alignment
	{
		get { return mAlignment; }
		set { mAlignment = value; }
	}

	public bool applyGradient
	{
		get { return mApplyGradient; }
		set { mApplyGradient = value; }
	}

	public Color gradientTop
	{
		get { return mGradientTop; }
		set { mGradientTop = value; }
	}

	public Color gradientBottom
	{
		get { return mGradientBottom; }
		set { mGradientBottom = value; }
	}

	public int spacingX
	{
		get { return mSpacingX; }
		set { mSpacingX = value; ProcessText(); }
	}

	public int spacingY
	{
		get { return mSpacingY; }
		set { mSpacingY = value; ProcessText(); }
	}

	public bool useFloatSpacing
	{
		get { return mUseFloatSpacing; }
		set { mUseFloatSpacing = value; }
	}

	/// <summary>Most lines shown; 0 means no limit.</summary>
	public int maxLineCount
	{
		get { return mMaxLineCount; }
		set { mMaxLineCount = value; ProcessText(); }
	}

	/// <summary>The size the current text takes up when printed.</summary>
	public Vector2 printedSize
	{
		get { ProcessText(); return mPrintedSize; }
	}

	public override int width
	{
		get { return base.width; }
		set { base.width = value; ProcessText(); }
	}

	public override int height
	{
		get { return base.height; }
		set { base.height = value; ProcessText(); }
	}

	/// <summary>Copies this label's settings into NGUIText, ready for measuring.</summary>
	public void UpdateNGUIText()
	{
		NGUIText.fontSize = mFontSize;
		NGUIText.spacingX = mSpacingX;
		NGUIText.spacingY = mSpacingY;
		NGUIText.maxLines = mMaxLineCount;
		NGUIText.encoding = true;
		NGUIText.regionWidth = mOverflow == Overflow.ResizeFreely ? 1000000 : mWidth;
		NGUIText.alignment = mAlignment == NGUIText.Alignment.Automatic ? AlignmentFromPivot() : mAlignment;
	}

	private NGUIText.Alignment AlignmentFromPivot()
	{
		if (mPivot == Pivot.Left || mPivot == Pivot.TopLeft || mPivot == Pivot.BottomLeft) return NGUIText.Alignment.Left;
		if (mPivot == Pivot.Right || mPivot == Pivot.TopRight || mPivot == Pivot.BottomRight) return NGUIText.Alignment.Right;
		return NGUIText.Alignment.Center;
	}

	/// <summary>Measures the text and, for the resizing overflow methods, resizes the widget to fit it.</summary>
	protected void ProcessText()
	{
		UpdateNGUIText();
		Vector2 printed;
		NGUIText.Layout(mText, out printed);
		mPrintedSize = printed;
		if (mOverflow == Overflow.ResizeFreely)
		{
			mWidth = Mathf.Max(Mathf.RoundToInt(printed.x), 2);
			mHeight = Mathf.Max(Mathf.RoundToInt(printed.y), 2);
			OnSizeChanged();
		}
		else if (mOverflow == Overflow.ResizeHeight)
		{
			mHeight = Mathf.Max(Mathf.RoundToInt(printed.y), 2);
			OnSizeChanged();
		}
	}

	/// <summary>The url of the [url=...] link printed at the given world position, or null when there is none.</summary>
	public string GetUrlAtPosition(Vector3 worldPos)
	{
		if (string.IsNullOrEmpty(mText)) return null;
		Vector3 local = transform.InverseTransformPoint(worldPos);
		UpdateNGUIText();
		Vector2 printed;
		List<NGUIText.Glyph> glyphs = NGUIText.Layout(mText, out printed);
		// Glyph positions run from the top-left corner of the printed text; the widget's pivot places that corner.
		Vector2 po = NGUIMath.GetPivotOffset(mPivot);
		float left = -po.x * mWidth;
		float top = (1f - po.y) * mHeight;
		float px = local.x - left;
		float py = local.y - top;
		for (int i = 0; i < glyphs.Count; i++)
		{
			NGUIText.Glyph g = glyphs[i];
			if (px >= g.x && px < g.x + g.w && py >= g.y && py < g.y + g.h)
			{
				return UrlAt(mText, g.index);
			}
		}
		return null;
	}

	private static string UrlAt(string text, int index)
	{
		int open = text.LastIndexOf("[url=", index, System.StringComparison.Ordinal);
		if (open < 0) return null;
		int close = text.LastIndexOf("[/url]", index, System.StringComparison.Ordinal);
		if (close > open) return null;
		int end = text.IndexOf(']', open);
		if (end < 0 || end > index) return null;
		return text.Substring(open + 5, end - open - 5);
	}

	/// <summary>A run of spaces as wide as the given number of pixels at this label's font size.</summary>
	public string GetSpaceTextOutPic(int pixelWidth)
	{
		float space = mFontSize * 0.5f + mSpacingX;
		int count = space > 0f ? Mathf.CeilToInt(pixelWidth / space) : 0;
		return new string(' ', Mathf.Max(count, 0));
	}

	/// <summary>
	/// The text with each emoticon code replaced by spaces as wide as the emoticon (size times scale), so that
	/// wrapping can be measured without the codes.
	/// </summary>
	public string GetTextOutEmotion(string source, int size, float scale = 1f)
	{
		if (string.IsNullOrEmpty(source)) return source;
		string pad = GetSpaceTextOutPic(Mathf.RoundToInt(size * scale));
		return EmotionCode.Replace(source, pad);
	}

	/// <summary>Shows the emoticons of the label's text as pictures; nothing is drawn, so the text stays as it is.</summary>
	public void ShowEmotionLabel(UILabel label, bool right = false, int offset = 0, float scale = 1f)
	{
	}
}
