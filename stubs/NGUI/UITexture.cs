// Stand-in for NGUI's UITexture: holds its texture and material for real and sizes itself from the texture;
// draws nothing.
using UnityEngine;

public class UITexture : UIBasicSprite
{
	protected Texture mTexture;
	protected Material mMat;

	public override Texture mainTexture
	{
		get { return mTexture != null ? mTexture : (mMat != null ? mMat.mainTexture : null); }
		set { mTexture = value; }
	}

	public override Material material
	{
		get { return mMat; }
		set { mMat = value; }
	}

	/// <summary>Sizes the widget to the texture's size.</summary>
	public override void MakePixelPerfect()
	{
		base.MakePixelPerfect();
		Texture tex = mainTexture;
		if (tex != null && (mType == Type.Simple || mType == Type.Filled))
		{
			SetDimensions(tex.width, tex.height);
		}
	}
}
