// Stand-in for NGUI's UISprite: holds its atlas and sprite name for real and sizes itself from the atlas's
// sprite data; draws nothing.
using UnityEngine;

public class UISprite : UIBasicSprite
{
	protected UIAtlas mAtlas;
	[SerializeField]
	protected string mSpriteName;

	/// <summary>Set by the dynamic atlas code: how many times this sprite has been moved into a dynamic atlas.</summary>
	public int mDynamicCount = 0;

	/// <summary>Set by the dynamic atlas code: which dynamic atlas this sprite was moved into.</summary>
	public int mDynamicAtlasID = 0;

	public UIAtlas atlas
	{
		get { return mAtlas; }
		set { mAtlas = value; }
	}

	public string spriteName
	{
		get { return mSpriteName; }
		set { mSpriteName = value; }
	}

	public override Material material
	{
		get { return mAtlas != null ? mAtlas.spriteMaterial : null; }
		set { }
	}

	/// <summary>The atlas entry for the current sprite name, or null when the atlas has none.</summary>
	public UISpriteData GetAtlasSprite()
	{
		if (mAtlas == null || string.IsNullOrEmpty(mSpriteName)) return null;
		return mAtlas.GetSprite(mSpriteName);
	}

	/// <summary>Sizes the widget to the sprite's size in the atlas.</summary>
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		UISpriteData sp = GetAtlasSprite();
		if (sp != null && (mType == Type.Simple || mType == Type.Filled))
		{
			SetDimensions(sp.width, sp.height);
		}
	}
}
