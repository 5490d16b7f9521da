/*
 * Represents one city on the world map. InitMap places and names the object from a worldmapDB row,
 * greys it and shows the required level when the player is below it, then sets the effect sprite.
 * Click checks the level again and alerts instead of sending npcMap_ClickCity with the city's map
 * id. InitMap must run before Click or ShowSelectEffect, because both read mMapData.
 */
using System;
using XLua;
using UnityEngine;
using UnityEngine.SceneManagement;
using AllaNor;
using LogicLibrary;

[Hotfix]
public class WorldClickView : MonoBehaviour
{
    public
    UISprite mIconSpr;
    public
    UISprite mIconEffSpr;
    public
    UILabel mLevelLab;
    public
    UILabel mNameLab;

    private worldmapDB mMapData = null;

    public worldmapDB GetSelfMapData
    {
        get
        {
            return mMapData;
        }
    }

    void Awake()
    {

    }

    void OnDestroy()
    {

    }

    public void Click()
    {

        // This is the same level rule as InitMap, checked again at click time.
        if (Global.mInterClient.mMainCharacter.mLevel < mMapData._need_level)
        {

            Global.Alert(Global.GetTip("L_M_L_10821") + Global.GetTotalLevelString(mMapData._need_level), false);
            return;

        }

        MsgDispatch.SendMsg("npcMap_ClickCity", mMapData._srcmapid);

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void InitMap(worldmapDB data)
    {
        this.mMapData = data;

        this.transform.localPosition = new Vector3((float)mMapData._trans_x, (float)mMapData._trans_y);
        this.name = mMapData._srcmapid + "_" + mMapData._mapname;
        mNameLab.text = mMapData._mapname;
        mIconSpr.spriteName = mMapData._cloud_range;
        mIconSpr.MakePixelPerfect();

        if (Global.mInterClient.mMainCharacter.mLevel < mMapData._need_level)
        {

            Global.SetGrey(mIconSpr, true);
            mLevelLab.gameObject.AFShow();
            mLevelLab.text = Global.GetTip("WorldClickView_1", mMapData._need_level);

        }
        else
        {

            Global.SetGrey(mIconSpr, false);
            mLevelLab.gameObject.AFHide();

        }

        ShowIconSprEff(mMapData);
    }

    public void ShowIconSprEff(worldmapDB data = null)
    {

        // A null row leaves the effect sprite unchanged.
        if (data != null)
        {

            mIconEffSpr.spriteName = data._cloud_rangeEff;
            mIconEffSpr.MakePixelPerfect();

        }

    }

    public void ShowSelectEffect(string map_id = "")
    {
        // The effect shows only on the city whose map id matches. With the empty default, it is
        // hidden on every city whose id is not empty.
        mIconEffSpr.gameObject.SetActive(mMapData._srcmapid.Equals(map_id));
    }
}
