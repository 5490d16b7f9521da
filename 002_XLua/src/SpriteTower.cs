/*
 * Shows a floor-progress display. Init unpacks srcid and msg, and ShowSpriteTower parses msg into
 * two labels and a target clip width. Each frame, Update widens mFloorProcessPanel's clip region
 * until that width is reached, moving mProcessLine along with it. Separately, every 0.2 unscaled
 * seconds it advances the frame digit of each fire sprite.
 */
using System;
using LogicLibrary;
using AllaNor;
using UnityEngine;
using System.Collections.Generic;

public class SpriteTower : CustomBehavior
{
    //伙伴试炼信息
    public Transform mTextPanel;
    public UILabel mTongguanLabel;
    public UILabel mSpriteLabel;
    public List<UISprite> mFireList = new List<UISprite>();
    public int mSrcid;
    public int mUpdateID;
    public float mFireUpdateTime;
    public bool mShowSpriteTowerUI;
    public UIPanel mFloorProcessPanel;
    public GameObject mProcessLine;
    private float mProcessWidth;
    private float mAddNum = 0;
    private bool mMoveProcessFlag = false;


    void Update()
    {
        if (mMoveProcessFlag)
        {
            if (mFloorProcessPanel.baseClipRegion.z < mProcessWidth)
            {
                // Grows the clip by mAddNum per frame, so the speed depends on frame rate. At
                // floor 25 the step is 10, so the clip reaches 568 about 57 frames after starting
                // from zero.
                mFloorProcessPanel.baseClipRegion += new Vector4(0, 0, mAddNum, 0);
                // The line sits at half the clip width minus 5.
                mProcessLine.transform.localPosition = new Vector3(mFloorProcessPanel.baseClipRegion.z / 2 - 5, 0, -1);
            }
            else
            {
                mMoveProcessFlag = false;
            }
        }

        if (mFireUpdateTime < 0.2f)
        {
            // Uses unscaled time, so the fire animation keeps running when the time scale is zero.
            mFireUpdateTime += Time.unscaledDeltaTime;
            return;
        }
        else
        {
            mFireUpdateTime = 0;
            mUpdateID++;
            for (int i = 0; i < mFireList.Count; i++)
            {
                // Replaces the last character of each sprite name with mUpdateID. Because the id
                // is reset after reaching 6, later ticks cycle the suffix through 1 to 6; each
                // name must be non-empty.
                mFireList[i].spriteName = mFireList[i].spriteName.Substring(0, mFireList[i].spriteName.Length - 1) + mUpdateID;
            }
            if (mUpdateID == 6)
            {
                mUpdateID = 0;
            }
        }
        
    }

    public override void Init(object param)
    {
        // Expects a Dictionary<object, object> holding a uint under srcid and a string under msg;
        // any other type makes mDic null and the lookup throws.
        Dictionary<object, object> mDic = param as Dictionary<object, object>;
        ShowSpriteTower((uint)mDic["srcid"], (string)mDic["msg"]);
    }

    public void ShowSpriteTower(uint srcid, string msg)
    {
        mSrcid = (int)srcid;
        // Only the text before the first '?' is used, split on '_'. At least four parts are
        // needed: "a_b_12_x?z" gives a floor of "12" and a sprite label of "x".
        string[] tmpArray = msg.Split(new char[] { '?' })[0].Split(new char[] { '_' });
        mTongguanLabel.text = tmpArray[2];
        //当前层一共50层
        int mlayer = 0;
        // Non-numeric text leaves mlayer at 0, so the clip stays fixed at width 1 with no
        // animation.
        int.TryParse(tmpArray[2], out mlayer);
        if (mlayer == 0)
        {
            mFloorProcessPanel.baseClipRegion = new Vector4(1, 0, 1, 60);
        }
        else
        {
            // Scales linearly over 50 floors: floor 25 gives a width of 568 and a step of 10.
            mProcessWidth = 1136 * (mlayer / 50.0f);
            mAddNum = ((mlayer / 50.0f) * 20.0f);
            mMoveProcessFlag = true;
        }
        mSpriteLabel.text = tmpArray[3];
    }

    public void CloseSpriteTower()
    {
    }

    public void GotoTheFb()
    {
    }

    public static void ClosePublicPanel()
    {
        // Static, and closes only the "afmenu" panel.
        UIManager.GetInstance().Close("afmenu");
    }

    public void OtherClick()
    {
    }

    #region 音效接口
    private void PlaySound()
    {
        Global.OpenCloseSound();
    }
        #endregion
}
