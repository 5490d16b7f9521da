/*
 * Backs one auction listing row: it wires the buy button and the quality icon to click handlers,
 * loads and caches its logic object, then sends an Awake message carrying itself so the logic side
 * can fill the Logic* delegates. The public methods only forward to those delegates, and each
 * calls its delegate directly, so the delegates must be set before any of them runs. A shared
 * message name also delivers tip-data replies, which fire a one-shot callback stored on the row.
 */
using LogicLibrary;
using System;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;

public class AuctionItemPrefabData : AFBaseData
{
    public GameObject redPoint_go;
    public UISprite tag_spr;
    public GameObject buy_go;
    public GameObject star_go;
    public UILabel mItemNameLab;
    public UITexture mIconTex;
    public UISprite mIconQuaSpr;
    public UISprite mQualityAnim;
    public UISprite mHeartIcon;
    public UILabel needLv_lbl;
    public GameObject arrow_go;
    public UILabel mMaxPriceLab;
    public UILabel mTimeLab;
    public UILabel mNumLab;
    public Transform mItemParent;
    public GameObject mSelfFlag;
    public GameObject redPoint;
    public AuctionItemPrefabLogic mLogic;
    public GameObject buyBtn_go;
    public const string AutionItemReqTipsDataCallBack = "AutionItemReqTipsDataCallBack";
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicInitData;
    public DataCallLogic LogicRefreshData;
    public DataCallLogic LogicSetAttentionState;
    public DataCallLogic LogicClickItem;
    public DataCallLogic LogicClickHeart;
    public DataCallLogic LogicClickBgSpr;

    private void AddUIListeners()
    {
        // The buy button goes through ClickItem, so a buy press plays the open/close sound before
        // the logic handles it.
        UIEventListener.Get(this.buyBtn_go).onClick = delegate(GameObject go)
        {
            this.ClickItem();
        };
        // A press on the quality-frame sprite is routed to the background-click handler rather
        // than the item-click one.
        UIEventListener.Get(this.mIconQuaSpr.gameObject).onClick = delegate(GameObject go)
        {
            this.ClickBgSpr();
        };
    }

    private void Awake()
    {
        this.AddUIListeners();
        // The logic is loaded and cached before the Awake message is sent, so the logic side
        // receives a component whose mLogic is already set.
        this.LoadLogic("AuctionItemPrefabLogic");
        this.mLogic = base.GetLogic<AuctionItemPrefabLogic>();
        MsgDispatch.SendMsg("AuctionItemPrefabLogic_Awake", this, true);
        // Every row subscribes to the same message name, so one tip-data reply reaches every live
        // row; only rows with a pending callback react.
        MsgDispatch.AddListener(AutionItemReqTipsDataCallBack, new Action<object>(this.ReqTipsDataCallBack));
    }

    private void OnDestroy()
    {
        // The logic's teardown runs before the listener is removed.
        this.LogicOnDestroy(null);
        MsgDispatch.RemoveListener(AutionItemReqTipsDataCallBack, new Action<object>(this.ReqTipsDataCallBack));
    }

    public void InitData(object param)
    {
        this.LogicInitData(param);
    }

    public void RefreshData()
    {
        this.LogicRefreshData(null);
    }

    public void SetAttentionState(object param)
    {
        this.LogicSetAttentionState(param);
    }
    public void ClickItem()
    {
        PlaySound();
        this.LogicClickItem(null);
    }
    /// <summary>
    /// Holds a one-shot callback that ReqTipsDataCallBack runs and then clears.
    /// </summary>
    public AuctionItemPrefabData.RequestTipDataCallBack requestTipDataCallData;
    public void ClickHeart()
    {
        this.LogicClickHeart(null);
    }

    public void ClickBgSpr()
    {
        this.LogicClickBgSpr(null);
    }

    public long GetConsigneId()
    {
        // Returns 0 until the logic and its goods data both exist, for example before InitData has
        // run.
        bool flag = this.mLogic != null && this.mLogic.mGoodData != null;
        long result;
        if (flag)
        {
            result = (long)this.mLogic.mGoodData.dConsignmentItemID;
        }
        else
        {
            result = 0L;
        }
        return result;
    }

    public void ReqTipsDataCallBack(object param)
    {
        // The callback is copied to a local, run if set, and then cleared, so each stored callback
        // fires at most once; a later reply with nothing stored does nothing.
        AuctionItemPrefabData.RequestTipDataCallBack requestTipDataCallBack = this.requestTipDataCallData;
        if (requestTipDataCallBack != null)
        {
            requestTipDataCallBack();
        }
        this.requestTipDataCallData = null;
    }

    public void BuyClick(GameObject go)
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public delegate void RequestTipDataCallBack();
}
