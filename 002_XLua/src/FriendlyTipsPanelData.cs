/*
 * Shows a popup of tips pushed by the server. FriendlyTipsPanelData listens for push messages.
 * When the panel is hidden, no menu window or limiting panel is open, and a map target exists, it
 * shows the panel and fills a reused list of FriendlyTipsItemData rows, one per key. Each row
 * looks up its config by key and shows either an atlas sprite or a loaded texture. Clicking a row
 * broadcasts an event that closes the panel, then follows the row's link.
 */
using System.Collections.Generic;
using UnityEngine;

using System;
using XLua;
using AllaNor;
using AutoPushFunction;

[Hotfix]
public class FriendlyTipsItemData : MonoBehaviour
{
    public UILabel mNameLab;
    public UILabel mTImesLab;
    public UISprite mIconSpr;
    public UITexture mIconTex;
    private bool mIsNil = false;
    private string mGotoEvent = null;
    void OnDestroy()
    {
        mIsNil = true;
    }

    public void InitData(int key,string times)
    {
        // Rows are reused, so an unknown key leaves the row showing whatever it was given before.
        var tempData = JsonDB.Get_auto_push_functionDB(key);
        if(tempData != null)
        {
            this.mNameLab.text = tempData._t_name;
            mGotoEvent = tempData._t_event;
            mTImesLab.text = times;
            string spriteIconName = tempData._icon_id;
            // The atlas sprite is preferred. Otherwise a texture is loaded from the good-icon path
            // plus the icon id, and only one of the two widgets stays visible.
            if (mIconSpr.atlas.GetSprite(spriteIconName) != null)
            {
                GameObjectExpand.AFHide(mIconTex.gameObject);
                GameObjectExpand.AFShow(mIconSpr.gameObject);
                mIconSpr.spriteName = spriteIconName;
            }
            else
            {
                GameObjectExpand.AFShow(mIconTex.gameObject);
                GameObjectExpand.AFHide(mIconSpr.gameObject);
                string texPath = AssetsManager.data_GoodIconPath + spriteIconName;
                UITextureParam mUITexParam = new UITextureParam(mIconTex.gameObject);
                mUITexParam.texturePath = texPath;
                mUITexParam.texture = mIconTex;
                UITextureManager.Instance.LoadTexture(mUITexParam);
            }
        }
    }

    public void ClickGoTo()
    {
        if (string.IsNullOrEmpty(mGotoEvent))
            return;
        // The broadcast goes out before the link is parsed, so the panel closes before the jump
        // happens.
        MsgDispatch.SendMsg("FriendlyTips_ClickGoToEvent", null);
        XmlDataParse.mInstance.ParseLinkText(mGotoEvent);
    }
}

[Hotfix]
public class FriendlyTipsPanelData : MonoBehaviour
{
    public UIGrid mItemGrid;
    public GameObject G_Panel;
    public GameObject G_ItemPrefab;
    /// <summary>
    /// Set in OnDestroy so that handlers arriving afterwards do nothing.
    /// </summary>
    private bool mIsNil = false;
    private float mTime = 0;
    private List<FriendlyTipsItemData> mItemTb = new List<FriendlyTipsItemData>();

    void Awake()
    {
        MsgDispatch.AddListener("FriendlyTips_ClickGoToEvent", ClickGoToEvent);
        MsgDispatch.AddListener("FriendlyTipsPanelLogic_AutoPushPanelInfo", AutoPushPanelInfo);

        // Closing in Awake makes the panel start hidden and also sends the reset message once.
        ClosePanel();
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener("FriendlyTips_ClickGoToEvent", ClickGoToEvent);
        MsgDispatch.RemoveListener("FriendlyTipsPanelLogic_AutoPushPanelInfo", AutoPushPanelInfo);

        mIsNil = true;
    }

    /// <summary>
    /// 能够处理显示消息
    /// </summary>
    /// <returns></returns>
    bool CheckNeedDeal()
    {
        //自身未激活
        //逻辑未释放
        //已经退出场景
        if (G_Panel.activeSelf || mIsNil || DisplayMap.mTarget == null)
            return false;
        //是否打开了菜么
        if (AfWindowMgrView.Instance != null && AfWindowMgrView.Instance.curWindow != null)
            return false;
        //是否打开了签到之类的功能面板 
        if (UIManager.GetInstance().HasLimitFramePanel())
            return false;
        return true;
    }

    void Update()
    {
        // Checks about once per second of scaled time and closes the panel when the map target is
        // gone.
        if (mTime < 1.0f)
        {
            mTime += Time.deltaTime; return;
        }
        mTime = 0;
        if (DisplayMap.mTarget == null)
            ClosePanel();
    }

    /// <summary>
    /// 服务端推送
    /// </summary>
    /// <param name="param"></param>
    void AutoPushPanelInfo(object param)
    {
        if (CheckNeedDeal())
        {
            GameObjectExpand.AFShow(G_Panel);
            // A parameter of another type throws an invalid cast, while null passes the cast and
            // skips the list.
            AutoPushFunction.Msg_S2C_Apf_Main_PanelInfo msgData = (AutoPushFunction.Msg_S2C_Apf_Main_PanelInfo)param;
            if (msgData != null)
            {
                // Rows are pooled: 3 keys with 5 existing rows show the first 3 and the loop below
                // hides rows 4 and 5, while 7 keys add 2 new rows. strDisNum is indexed alongside
                // nKey, so it needs at least as many entries.
                for (int i = 0; i < msgData.nKey.Count; i++)
                {
                    if (i < mItemTb.Count)
                    {
                        GameObjectExpand.AFShow(mItemTb[i].gameObject);
                    }
                    else
                    {
                        FriendlyTipsItemData mItemData = Global.AddWidget<FriendlyTipsItemData>(mItemGrid.transform, G_ItemPrefab);
                        mItemTb.Add(mItemData);
                    }
                    mItemTb[i].InitData(msgData.nKey[i], msgData.strDisNum[i]);
                }
                for (int i = msgData.nKey.Count; i < mItemTb.Count; i++)
                {
                    GameObjectExpand.AFHide(mItemTb[i].gameObject);
                }
                // The layout is applied on NGUI's next grid update instead of immediately.
                mItemGrid.repositionNow = true;
            }
        }
    }

    /// <summary>
    /// 跳转退出
    /// </summary>
    /// <param name="param"></param>
    void ClickGoToEvent(object param)
    {
        if (mIsNil)
            return;
        ClosePanel();
    }

    /// <summary>
    /// 关闭
    /// </summary>
    public void ClosePanel()
    {
        // The reset message is sent on every close, including the one in Awake.
        MsgDispatch.SendMsg("ResetFriendlyTipsCountTime", null);
        GameObjectExpand.AFHide(G_Panel);
    }

    public void ButtonSound()
    {
        Global.OpenCloseSound();
    }
}
