/*
 * Shows the lifelong-card page and lets the player buy the card or claim its daily reward. Awake
 * loads the page effect, sets the buy red point, wires the two buttons and message listeners, then
 * asks for card data through SendMsg(200) on the "MonthCard" channel. The reply comes back as an
 * S_C_lifeLongCard to ForeverVipInfo, which stores the card id and info, builds the description
 * and reward lists once, and shows the buy or the get button from nBuy and nRec. canGetIs is the
 * shared state between that reply and GetClick, which either sends the claim or shows a tip.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using static GarteRel.StaticData;
using MonthCard;
using DataLibrary;
using AllaNor;
using XLua;

//终身卡界面
public class ForeverVipPanelView : MonoBehaviour 
{
    /// <summary>
    /// Reset to false on every data reply and set true only when the card is bought and not yet
    /// received; GetClick reads it through GetWinResult.
    /// </summary>
    bool canGetIs = false;                                                    //这里只是用来判断是否可以领取,以此来设置变灰
    public bool GetWinResult { get { return canGetIs; } set { canGetIs = value; } }

    [HideInInspector]
    public UILabel buyBtn_lbl;
    [HideInInspector]
    public UIScrollView reward_sv;
    [HideInInspector]
    public UIGrid reward_grid;
    [HideInInspector]
    public Transform dailyReward_tf;
    [HideInInspector]
    public UIScrollView desp_sv;
    [HideInInspector]
    public UITable desp_tb;
    [HideInInspector]
    public GameObject getMoney_go;                                           //领取钻石的父物体
    [HideInInspector]
    public UILabel getMoney_lbl;                                             //领取钻石个数
    [HideInInspector]
    public UISprite getMoney_spr;                                            //领取物品图标
    [HideInInspector]
    public UITexture getMoney_tex;                                           //加载领取的上图
    [HideInInspector]
    public UISprite buyBtnRp_spr;                                            //购买红点
    [HideInInspector]
    public Transform effect_tf;
    [HideInInspector]
    public UISprite getBtnRp_spr;                                            //领取按钮红点
    [HideInInspector]
    public UILabel costMoney_lbl;
    [HideInInspector]
    public GameObject buy_go;
    [HideInInspector]
    public GameObject get_go;
    [HideInInspector]
    public GameObject YueKaDespItem_pref;                                     //要显示的列表

    //------------------------各种特效----------------------
    public const string effectName_1 = "viptequan_effect";                  //要显示的特效
    /// <summary>
    /// Filled by the load callback in LoadEffect; an entry whose value compares null is loaded
    /// again and replaced.
    /// </summary>
    Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();     //根据特效名字对象列表

    /// <summary>
    /// cardId and selfCardInfo stay 0 and null until the first ForeverVipInfo reply, so BuyClick
    /// does nothing before then.
    /// </summary>
    [DoNotToLua]   //自定义
    [HideInInspector]
    int cardId = 0;
    [HideInInspector]
    card_info selfCardInfo = null;
                                                       //---------------------------------------------
    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already on these objects rather than adding
        // another.
        UIEventListener.Get(buy_go).onClick = BuyClick;
        UIEventListener.Get(get_go).onClick = GetClick;
    }

    private void AddListeners()
    {
        //添加界面监听方法
        MsgDispatch.AddListener<object>(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);                  //福利卡子界面物品事件返回
        // ForeverVipInfo receives the answer to the request sent by SendMsg(200).
        MsgDispatch.AddListener<object>(VIPPanelViewData.VIPPanelLogic_ForeverCard, ForeverVipInfo);
    }

    private void RemoveListeners()
    {
        //移除界面监听方法
        MsgDispatch.RemoveListener<object>(LocalMsgType.FRESH_RED_POINT, RefreshRedPoint);
        MsgDispatch.RemoveListener<object>(VIPPanelViewData.VIPPanelLogic_ForeverCard, ForeverVipInfo);
    }

    void Awake()
    {
        // Loading the effect and setting the red point come first, so both are in place before any
        // data arrives.
        LoadEffect(effectName_1, effect_tf);
        RefreshRedPoint();

        AddUIListeners();
        // Listeners are added before SendMsg(200), so the reply finds ForeverVipInfo attached.
        AddListeners();

        SendMsg(200);
    }

    void OnDisable()
    {
        // Effects are only hidden and stay in allEffectObjs, so a later LoadEffect for the same
        // name toggles the existing object instead of loading a new one.
        HideAllEffect();
    }

    void OnDestroy()
    {
        // Listeners are removed here and not in OnDisable, so a hidden panel still handles replies
        // and red-point updates.
        RemoveListeners();
    }

    //强制界面自定义的东西
    public void InitShowInfo()
    {
        // Only sends the request; the page changes when ForeverVipInfo gets the answer.
        SendMsg(200);                          //请求服务器
    }

    //终身卡信息返回
    public void ForeverVipInfo(object param)
    {
        // Clearing first keeps an old true from allowing a claim after a reply that shows the card
        // unbought or already received.
        GetWinResult = false;
        S_C_lifeLongCard msg = param as S_C_lifeLongCard;
        selfCardInfo = msg.lifeLongCard;
        cardId = msg.lifeLongCard.nId;
        LoggerHelper.Debug("终身卡页面==数据返回==CardId==" + cardId);
        // db may be null; ShowDesp and ShowReward then return at once and the buy label keeps its
        // previous text.
        MonthAndWeekCardDB db = JsonDB.Get_MonthAndWeekCardDB(cardId);
        ShowDesp(db);
        ShowReward(db);
        // Both buttons are hidden first so only the branch matching nBuy shows one; an nBuy above
        // 1 leaves both hidden.
        GameObjectExpand.AFHide(buy_go);
        GameObjectExpand.AFHide(get_go);
        // Not bought: show the buy button with the formatted price followed by the "Buy_tip" text;
        // ShowGetMoneyInfo with its default false leaves the reward icon and count unchanged.
        if (msg.lifeLongCard.nBuy <= 0)
        {
            GameObjectExpand.AFShow(buy_go);
            if (db != null)
                buyBtn_lbl.text = StringHelper.BuildString(GameSdkManager._instance.GetAmountShow(db._buyPrice), " ", Global.GetTip("Buy_tip"));
            ShowGetMoneyInfo();
        }
        else if (msg.lifeLongCard.nBuy == 1)
        {
            GameObjectExpand.AFShow(get_go);
            GameObjectExpand.AFHide(getBtnRp_spr.gameObject);
            // nRec 0 or below means the reward can be claimed: button ungreyed, flag set, red dot
            // shown; nRec 1 greys the button; other values keep the grey state from before.
            if (msg.lifeLongCard.nRec <= 0)
            {
                Global.SetGreyRecursively(get_go, false);
                GetWinResult = true;               //这个月的还可以领
                GameObjectExpand.AFShow(getBtnRp_spr.gameObject);
            }
            else if (msg.lifeLongCard.nRec == 1)
            {
                Global.SetGreyRecursively(get_go, true);
            }
            ShowGetMoneyInfo(true);
        }
    }

    //显示描述
    void ShowDesp(MonthAndWeekCardDB db)
    {
        if (db == null) return;
        // The list is built once; a later reply finds children already present and returns, so
        // rows are not added twice.
        if (desp_tb.transform.childCount > 0) return;
        if (!string.IsNullOrEmpty(db._desp))
        {
            // Each '#'-separated part becomes one row, e.g. "A#B#C" gives three rows.
            string[] str = db._desp.Split('#');
            for (int i = 0; i < str.Length; i++)
            {
                YueKaDespItemView view = Global.AddWidget<YueKaDespItemView>(desp_tb.transform, YueKaDespItem_pref);
                // The fixed width is set before Init so the text is laid out at that width.
                view.desp_lbl.width = 538;
                view.Init(str[i]);
                // The table is repositioned after every row; the scroll view is reset once after
                // the loop so it starts at the top.
                desp_tb.Reposition();
            }
            desp_sv.ResetPosition();
        }
    }

    //显示奖励
    private void ShowReward(MonthAndWeekCardDB db)
    {
        if (db == null) return;
        // Same build-once guard, keyed only on dailyReward_tf having children; reward_grid is not
        // checked on its own.
        if (dailyReward_tf.childCount > 0) return;
        UtilItemParam uiItemParam = new UtilItemParam();
        uiItemParam.mParent = dailyReward_tf;
        uiItemParam.mTypeID = db._itemId;
        uiItemParam.mZipNum = db._dayGetNum;
        uiItemParam.mAlwaysShowNum = true;
        Global.uiMsgReceive.CreatPubItem(uiItemParam);      
        // More than three rewards switches the scroll pivot to Left, e.g. four rewards start at
        // the left edge, while three or fewer keep the prefab's pivot.
        if (db._active_reward.Length > 3)
        {
            reward_sv.contentPivot = UIWidget.Pivot.Left;
        }
        for (int i = 0; i < db._active_reward.Length; i++)
        {
            UtilItemParam item = new UtilItemParam();
            item.mParent = reward_grid.transform;
            // _value_x gives the item type and _value_y its count.
            item.mTypeID = db._active_reward[i]._value_x;
            item.mZipNum = db._active_reward[i]._value_y;
            item.mAlwaysShowNum = true;
            Global.uiMsgReceive.CreatPubItem(item);
            reward_grid.Reposition();
        }
        reward_sv.ResetPosition();
    }

    //刷新红点
    void RefreshRedPoint(object param = null)
    {
        // The param is ignored; it exists to fit the dispatcher's object signature and the direct
        // call in Awake.
        buyBtnRp_spr.gameObject.SetActive(RedPointTipsData.HasRedPoint(1332));
    }

    //炫酷 领取类型
    void ShowGetMoneyInfo(bool state = false)
    {
        // Only the bought branch passes true; then the icon and the daily count are filled.
        if (state)
        {
            MonthAndWeekCardDB db = JsonDB.Get_MonthAndWeekCardDB(cardId);
            if (db != null)
            {
                string iconName = db._itemId.ToString();
                // An atlas sprite named after the item id is used if present, e.g. item 1001 uses
                // sprite "1001"; otherwise the texture is loaded from data_GoodIconPath plus
                // "1001" and the sprite name is cleared.
                if (getMoney_spr.atlas != null && getMoney_spr.atlas.GetSprite(iconName) != null)
                {
                    getMoney_spr.spriteName = iconName;
                    GameObjectExpand.AFHide(getMoney_tex.gameObject);
                }
                else
                {
                    UITextureParam param = new UITextureParam(getMoney_tex.gameObject);
                    param.texturePath = AssetsManager.data_GoodIconPath + iconName;
                    param.texture = getMoney_tex;
                    UITextureManager.Instance.LoadTexture(param, true);
                    GameObjectExpand.AFShow(getMoney_tex.gameObject);
                    getMoney_spr.spriteName = "";
                }

                getMoney_lbl.text = db._dayGetNum.ToString();
            }
        }
    }

    //------------------------加载炫酷的特效---------------------
    private void LoadEffect(string effectName = "", Transform effTran = null)
    {
        // A null transform means nothing is loaded.
        if (effTran != null)
        {
            // A live effect of this name is toggled with AFHideShow and no second load starts.
            if (allEffectObjs.ContainsKey(effectName) && allEffectObjs[effectName] != null)
            {
                GameObjectExpand.AFHideShow(allEffectObjs[effectName]);
                return;
            }
            UIEffectParam param = new UIEffectParam();
            param.effectName = effectName;
            param.uiCenterSprite = effTran.GetComponent<UISprite>();
            param.parentTf = effTran;
            // The callback checks the dictionary again because another load for the same name may
            // have finished first; a live object already stored is never overwritten.
            param.loadDoneAction = (go) =>
            {
                if (!allEffectObjs.ContainsKey(effectName))
                {
                    allEffectObjs.Add(effectName, go);
                    return;
                }
                if (allEffectObjs[effectName] == null)
                {
                    allEffectObjs[effectName] = go;
                }
            };
            UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
        }
    }

    //隐藏炫酷的特效
    private void HideAllEffect()
    {
        var list = new List<GameObject>(allEffectObjs.Values);
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != null)
                GameObjectExpand.AFHide(list[i]);
        }
    }

    private void SendMsg(int id, string msg = "")
    {
        // Every request from this page goes over the "MonthCard" channel with an id and an
        // optional string.
        Global.mInterClient.LuaMsg("MonthCard", id, msg);
    }

    //----------------------------------点击响应-------------------------------------
    public void BuyClick(GameObject go)
    {     
        PlaySound();
        if (selfCardInfo != null)
        {
            // Payment is sent only when nRemDay is not -1; otherwise the click just plays the
            // sound.
            if (selfCardInfo.nRemDay != -1)
            {
                GameSdkManager._instance.SDK_Pay(cardId);
            }
        }
    }

    public void GetClick(GameObject go)
    {
        PlaySound();
        // Sends a C_S_RecReward with the current cardId under id 101 on the same channel.
        if (GetWinResult)
        {
            C_S_RecReward msg = new C_S_RecReward();
            msg.nId = cardId;
            Global.SendLuaMsg<C_S_RecReward>("MonthCard", 101, msg);
        }
        else
        {
            // Reached whenever the flag is false: card unbought, reward already received, or no
            // data yet.
            Global.Alert(Global.GetTip("VIP_ForeverTip_2"));
        }
        
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
