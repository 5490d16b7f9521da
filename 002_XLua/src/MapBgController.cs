/*
 * Scrolls a map background on a tween by leapfrogging two mesh tiles. InitMapTexture sizes and
 * places both tiles and starts the first tween. Each MoveFinish call then jumps the tile just
 * passed two tile lengths ahead, retargets the tween one tile further, and swaps which tile is
 * next. Disabling the object releases the texture.
 */
using UnityEngine;
using System.Collections.Generic;

//选人城市场景地图背景
public class MapBgController : MonoBehaviour 
{
	public TweenPosition mSelfTP;
	public List<MeshRenderer> mMapTexList;
	/// <summary>
	/// Index (0 or 1) of the tile that the next MoveFinish moves ahead.
	/// </summary>
	private int mCurIndex = 0;
	
	private int mWidth;
	private int mHeight;
	private int mMoveRot;
	
	private string mapBgPath = "";
	
	void OnDisable()
	{
		ClearMapTexture();
	}
	
	public void MoveFinish()
	{
		if(mMoveRot == 0)
		{
			mMapTexList[mCurIndex].transform.localPosition += new Vector3(mWidth * 2, 0);
		}
		else
		{
			mMapTexList[mCurIndex].transform.localPosition += new Vector3(0, mHeight * 2);
		}
		
		// The cross-axis target alternates between -300 and 300 with the tile index.
		int y = (mCurIndex == 0 ? -300 : 300);
		var x = y;
		
		mSelfTP.from = this.transform.localPosition;
		if(mMoveRot == 0)
		{
			mSelfTP.to = new Vector3(this.transform.localPosition.x - mWidth, y);
		}
		else
		{
			mSelfTP.to = new Vector3(x, this.transform.localPosition.y - mHeight);
		}
		mSelfTP.ResetToBeginning();
		mSelfTP.PlayForward();
		
		if(mCurIndex == 0)
		{
			mCurIndex = 1;
		}
		else
		{
			mCurIndex = 0;
		}		
	}
	
	//texture为地图纹理,rot为移动的方向,0为水平移动,1为垂直移动
	public void InitMapTexture(Texture tex, int rot, string path)
	{		
		mMoveRot = rot;
		mMapTexList[0].sharedMaterial.mainTexture = tex;
		// Tiles are 2.5 times the texture size, e.g. a 1024 x 512 texture gives 2560 x 1280.
		mWidth = (int)(tex.width * 2.5f);
		mHeight = (int)(tex.height * 2.5f);
		
		// The previous background is released before the new path is stored.
		UITextureManager.Instance.ClearTexture(mapBgPath);
		mapBgPath = path;
		
		for(int i = 0; i < mMapTexList.Count; i++)
		{
			mMapTexList[i].transform.localScale = new Vector3(mWidth, mHeight, 1);
		}

        Global.SetLayer(gameObject,"Map");
		
		if(mMoveRot == 0)
		{
			mMapTexList[0].transform.localPosition = new Vector3((mWidth-1280)/2, 0, 2000);
			mMapTexList[1].transform.localPosition = new Vector3((mWidth-1280)/2 + mWidth, 0, 2000);
			// Integer division runs first: a width of 2560 gives 2560 / 2048 = 1, so a duration of
			// 20.
			mSelfTP.duration = mWidth / 2048 * 20;
		}
		else
		{
			mMapTexList[0].transform.localPosition = new Vector3(0, (mHeight-720)/2, 2000);
			mMapTexList[1].transform.localPosition = new Vector3(0, (mHeight-720)/2 + mHeight, 2000);
			mSelfTP.duration = mHeight / 2048 * 20;
		}
		
		mCurIndex = 0;		
		if(mMoveRot == 0)
		{
			mSelfTP.from = new Vector3(0, -300);
			// The first leg travels one tile plus 400 along the scroll axis while crossing from
			// -300 to 300.
			mSelfTP.to = new Vector3(-(mWidth + 400), 300);
		}
		else
		{
			mSelfTP.from = new Vector3(-300, 0);
			mSelfTP.to = new Vector3(300, -(mHeight + 400));
		}
		mSelfTP.ResetToBeginning();
		mSelfTP.PlayForward();		
	}	
	
	
	public void ClearMapTexture()
	{
        // Runs only while a path is held, so repeated calls release the texture once.
        if (!string.IsNullOrEmpty(mapBgPath))
        {
            mMapTexList[0].sharedMaterial.mainTexture = null;
            UITextureManager.Instance.ClearTexture(mapBgPath);
            mapBgPath = "";
        }
	}
}
