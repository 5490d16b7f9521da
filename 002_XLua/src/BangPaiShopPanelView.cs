/*
 * Drives the guild wine shop panel and its goods cells. On Awake the panel subscribes to money
 * messages and four shop message names. On Start it wires its buttons, places an empty-list tip
 * under none_tf and sends msgId_1 through the shared panel logic to ask for data. Replies come
 * back by message name: a full refresh rebuilds the goods grid, while purchase and stock updates
 * patch single cells found by item id in allItemInfos. A refresh multiplier is chosen through a
 * confirm dialog that sends msgId_4, and the reply re-highlights one chanJiuEffSpr entry, while
 * each GangShopItemView shows one GoodsNode and raises its own tip and buy messages.
 */
using GuildWineShop;
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// 帮派酒坊
/// </summary>
public class BangPaiShopPanelView : MonoBehaviour
{

    /// <summary>
    /// Name under which UIManager closes this panel in ClosePanel.
    /// </summary>
    public const string panelName = "bangpaishoppanel";
    public const int helpTipId = 234;

    /// <summary>
    /// Message names the panel listens for. A sender must pair each name with the body type its
    /// handler casts the parameter to: S_C_WineShopPanelInfo, C_S_BuySucc, S_C_UpdateGoodsData or
    /// S_C_SetWineShopRefreshMult.
    /// </summary>
    public const string BpShop_RefreshPanelInfo = "BpShop_RefreshPanelInfo";
    public const string BpShop_BuySuccessRefresh = "BpShop_BuySuccessRefresh";
    public const string BpShop_UpdateGoodsData = "BpShop_UpdateGoodsData";
    public const string BpShop_RefreshChanJiuSelectState = "BpShop_RefreshChanJiuSelectState";

    public const int msgId_1 = 100;// : 初始化酒坊页面信息 + bool 是否为被动同步： 返回S_C_WineShopPanelInfo
    public const int msgId_2 = 101;// :   关闭面板
    public const int msgId_3 = 102;// ：  购买坊内酒饮
    public const int msgId_4 = 103;// ： 设置刷新倍数：int ： 1：三倍 2： 5倍 3：10倍

    public int mYinZi = 0;//绑银+银子+元宝
    /// <summary>
    /// Guild contribution, read again together with mYinZi in RefreshGoldInfo.
    /// </summary>
    int mBangGong = 0;

    #region UI
    public Transform none_tf;
    public GameObject middleItems_go;
    public GameObject three_go;
    public GameObject two_go;
    public GameObject one_go;
    public UIScrollView middleItem_sv;
    public UIGrid middleItem_grid;
    public UILabel refreshTime_lbl;
    public UILabel buyTimes_lbl;
    public UISprite huoBiIcon1_spr;
    public UILabel huoBiNum1_lbl;
    public UISprite huoBiIcon2_spr;
    public UILabel huoBiNum2_lbl;
    public GameObject close_go;
    public GameObject helpTip_go;
    public List<UISprite> chanJiuEffSpr;
    public GameObject middleItemPrefab;
    #endregion


    /// <summary>
    /// Tip object created in Start under none_tf; noneData holds its NotEnoughTipsData component
    /// only when creation returned an object.
    /// </summary>
    GameObject None_go = null;
    private NotEnoughTipsData noneData;
    /// <summary>
    /// Current refresh multiplier as last reported; it starts at -1 before any data, and values 1
    /// to chanJiuEffSpr.Count pick which highlight sprite shows.
    /// </summary>
    private int nMult = -1;
    /// <summary>
    /// Wine level from the last full refresh, used to price a multiplier change in the confirm
    /// dialog.
    /// </summary>
    private int nWineLevel;
    BangPaiShopPanelLogic panelLogic;
    /// <summary>
    /// Maps item id to the cell showing it so single-item updates can find it. An id is added only
    /// the first time it is seen, and entries are never removed here.
    /// </summary>
    private Dictionary<int, GangShopItemView> allItemInfos = new Dictionary<int, GangShopItemView>();

    #region 按钮消息

    /// <summary>
    /// Applies a full panel refresh. It reuses grid children in order and instantiates new cells
    /// only when goods outnumber children: with 5 children and 3 goods, the first 3 are refilled
    /// and shown and the last 2 stay hidden; with 7 goods, 5 are reused and 2 are created.
    /// Afterwards it re-lays out the grid, updates the empty tip and the refresh-time text.
    /// </summary>
    private void RefreshShowInfo(object param = null)
    {
        if (param == null)
        {
            LoggerHelper.Debug("帮派酒坊==数据为空");
            return;
        }
        RefreshGoldInfo();
        S_C_WineShopPanelInfo msgBody = param as S_C_WineShopPanelInfo;
        //更新数量
        buyTimes_lbl.text = Global.GetTip("BpShop_Tip_1", msgBody.nPlyRemainTotalBuyTimes);
        nMult = msgBody.nRefreshMult;
        for (int i = 0; i < chanJiuEffSpr.Count; i++)
        {
            chanJiuEffSpr[i].gameObject.AFHide();
        }
        // A multiplier of 0 or less, or one beyond the sprite count, leaves every highlight
        // hidden.
        if (nMult > 0 && nMult - 1 < chanJiuEffSpr.Count)
        {
            chanJiuEffSpr[nMult - 1].gameObject.AFShow();
        }
        nWineLevel = msgBody.nWineLevel;
        // Every child is hidden first so cells left over from a longer previous list do not stay
        // visible.
        List<GameObject> hideItems = new List<GameObject>();
        for (int i = 0; i < middleItem_grid.transform.childCount; i++)
        {
            GameObject go = middleItem_grid.transform.GetChild(i).gameObject;
            go.AFHide();
            hideItems.Add(go);
        }
        LoggerHelper.Debug("帮派酒坊==物品数量==" + msgBody.goodsList.Count + "==刷新倍数==" + msgBody.nRefreshMult + "==购买次数==" + msgBody.nPlyRemainTotalBuyTimes);
        for (int i = 0; i < msgBody.goodsList.Count; i++)
        {
            GameObject info;
            if (i < hideItems.Count)
            {
                info = hideItems[i];
                info.AFShow();
            }
            else
            {
                info = GameObject.Instantiate(middleItemPrefab);
                // Keeps the prefab name rather than the name Unity gives the copy.
                info.name = middleItemPrefab.name;
                // Passing false keeps the prefab's local position, rotation and scale under the
                // grid.
                info.transform.SetParent(middleItem_grid.transform, false);
            }
            GangShopItemView itemView = info.transform.GetComponent<GangShopItemView>();
            itemView.InitShowInfo(middleItem_sv, msgBody.goodsList[i]);
            if (!allItemInfos.ContainsKey(msgBody.goodsList[i].nItemID))
            {
                allItemInfos.Add(msgBody.goodsList[i].nItemID, itemView);
            }
        }
        middleItem_grid.Reposition();
        middleItem_sv.ResetPosition();
        SettingNoneTipState();
        RefreshTimeShow();
        //如果刷新为0则默认刷新1倍
        if (nMult <= 0)
        {
            // The value 1 is what confirming the one-fold button sends (index 0 plus 1); any reply
            // on BpShop_RefreshChanJiuSelectState then moves the highlight.
            GetPanelLogic().SendMsg(msgId_4, 1);
        }
    }

    /// <summary>
    /// 单个物品购买成功刷新
    /// </summary>
    /// <param name="param"></param>
    private void BuySuccessRefresh(object param = null)
    {
        if (param == null)
        {
            return;
        }
        C_S_BuySucc msgBody = param as C_S_BuySucc;
        buyTimes_lbl.text = Global.GetTip("BpShop_Tip_1", msgBody.nPlyRemainTotalBuyTimes);
        if (allItemInfos.ContainsKey(msgBody.goods.nItemID))
        {
            if (msgBody.goods.nRemainNum <= 0)
            {
                allItemInfos[msgBody.goods.nItemID].gameObject.AFHide();
                middleItem_grid.Reposition();
                middleItem_sv.ResetPosition();
                SettingNoneTipState();
            }
            else
            {
                allItemInfos[msgBody.goods.nItemID].RefreshShowInfo(msgBody.goods);
            }
        }
    }

    /// <summary>
    /// 刷新某个物品剩余数量
    /// </summary>
    /// <param name="param"></param>
    private void UpdateGoodsData(object param = null)
    {
        if (param == null)
        {
            return;
        }
        S_C_UpdateGoodsData msgBody = param as S_C_UpdateGoodsData;
        if (allItemInfos.ContainsKey(msgBody.nItemID))
        {
            if (msgBody.nRemainNum <= 0)
            {
                allItemInfos[msgBody.nItemID].gameObject.AFHide();
                middleItem_grid.Reposition();
                middleItem_sv.ResetPosition();
                SettingNoneTipState();
            }
            else
            {
                allItemInfos[msgBody.nItemID].RefreshShowInfo(msgBody.nRemainNum);
            }
        }
    }
    /// <summary>
    /// 刷新时间显示
    /// </summary>
    private void RefreshTimeShow(object param = null)
    {
        // Uses the device's local clock. The label is computed once per call and does not tick on
        // its own, so it changes only when RefreshShowInfo runs again.
        int nPlyHour = DateTime.Now.Hour;
        int nPlyMinute = DateTime.Now.Minute;
        int nPlySecond = DateTime.Now.Second;
        LoggerHelper.Debug("帮派酒坊==当前时间==" + nPlyHour + "==" + nPlyMinute + "==" + nPlySecond);
        refreshTime_lbl.text = Global.GetTip("BpShop_Tip_3", GetPanelLogic().GetNextRefreshTime(nPlyHour, nPlyMinute, nPlySecond));
    }
    #endregion

    /// <summary>
    /// Starts from the empty state, with the tip shown and the list hidden, and switches to the
    /// list as soon as one active child is found. Three cells that are all hidden after purchases
    /// therefore bring the tip back.
    /// </summary>
    private void SettingNoneTipState()
    {
        int childCount = middleItem_grid.transform.childCount;
        if (childCount <= 0)
        {
            none_tf.gameObject.SetActive(true);
            middleItems_go.AFHide();
        }
        else
        {
            none_tf.gameObject.SetActive(true);
            middleItems_go.AFHide();
            for (int i = 0; i < childCount; i++)
            {
                if (middleItem_grid.transform.GetChild(i).gameObject.activeSelf)
                {
                    none_tf.gameObject.SetActive(false);
                    middleItems_go.AFShow();
                    return;
                }
            }
        }
    }
    #region 点击事件
    /// <summary>
    /// The three, two and one buttons pass multiplier indexes 2, 1 and 0 to
    /// SettingChanJiuSelectState.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(three_go).onClick = ThreeClick;
        UIEventListener.Get(two_go).onClick = TwoClick;
        UIEventListener.Get(one_go).onClick = OneClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(helpTip_go).onClick = HelpTipClick;
    }

    private void AddListeners()
    {
        // A money change or INTERFACE_FUNC_OTHER_CLEAR redraws both currency labels.
        MsgDispatch.AddListener((int)MsgIDEnum.MONEY_CHANGE_712, RefreshGoldInfo);
        MsgDispatch.AddListener((int)MsgIDEnum.INTERFACE_FUNC_OTHER_CLEAR, RefreshGoldInfo);

        MsgDispatch.AddListener(BpShop_RefreshPanelInfo, RefreshShowInfo);
        MsgDispatch.AddListener(BpShop_BuySuccessRefresh, BuySuccessRefresh);
        MsgDispatch.AddListener(BpShop_UpdateGoodsData, UpdateGoodsData);
        MsgDispatch.AddListener(BpShop_RefreshChanJiuSelectState, RefreshChanJiuSelectState);
    }

    /// <summary>
    /// Passes the same method groups as AddListeners so the dispatcher drops exactly these handlers
    /// when the panel is destroyed.
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener((int)MsgIDEnum.MONEY_CHANGE_712, RefreshGoldInfo);
        MsgDispatch.RemoveListener((int)MsgIDEnum.INTERFACE_FUNC_OTHER_CLEAR, RefreshGoldInfo);

        MsgDispatch.RemoveListener(BpShop_RefreshPanelInfo, RefreshShowInfo);
        MsgDispatch.RemoveListener(BpShop_BuySuccessRefresh, BuySuccessRefresh);
        MsgDispatch.RemoveListener(BpShop_UpdateGoodsData, UpdateGoodsData);
        MsgDispatch.RemoveListener(BpShop_RefreshChanJiuSelectState, RefreshChanJiuSelectState);
    }
    #endregion

    /// <summary>
    /// Listeners are added in Awake so the handlers are in place before Start requests data with
    /// msgId_1.
    /// </summary>
    void Awake()
    {
        AddListeners();
    }

    void Start()
    {
        AddUIListeners();
        None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("BpShop_Tip_5"), none_tf, "");
        if (None_go != null)
        {
            noneData = None_go.GetComponent<NotEnoughTipsData>();
        }
        GetPanelLogic().SendMsg(msgId_1);
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    #region 基础方法
    /// <summary>
    /// 关闭面板
    /// </summary>
    private void ClosePanel()
    {
        // Tells the logic the panel is closing before UIManager closes it by name.
        GetPanelLogic().SendMsg(msgId_2);
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// Parses a 0-based index from the button handlers. If that multiplier's highlight is already
    /// showing, nothing happens. Otherwise a confirm window shows the ordinal and the cost the
    /// logic gives for the current wine level and multiplier index+1. Confirming sends msgId_4 with
    /// index+1; for example, ThreeClick passes "2" and sends 3.
    /// </summary>
    private void SettingChanJiuSelectState(string indexInfo)
    {
        int index;
        if (int.TryParse(indexInfo, out index))
        {
            if (!chanJiuEffSpr[index].gameObject.activeSelf)
            {
                TipParam param = new TipParam();
                param.Text = Global.GetTip("BpShop_Tip_4", StringHelper.NumberToCharacter(index + 1), GetPanelLogic().GetSettingChanJiuCost(this.nWineLevel, index + 1));
                param.RCallBack = () =>
                {
                    GetPanelLogic().SendMsg(msgId_4, (index + 1));
                };
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
            }
        }
    }

    /// <summary>
    /// Stores the multiplier from the reply and shows only the highlight at position nMult - 1; for
    /// example, 2 lights chanJiuEffSpr[1].
    /// </summary>
    private void RefreshChanJiuSelectState(object param = null)
    {
        if (param == null)
        {
            return;
        }
        S_C_SetWineShopRefreshMult msgBody = param as S_C_SetWineShopRefreshMult;
        nMult = msgBody.nMult;
        for (int i = 0; i < chanJiuEffSpr.Count; i++)
        {
            chanJiuEffSpr[i].gameObject.AFHide();
        }
        if (msgBody.nMult - 1 < chanJiuEffSpr.Count)
        {
            chanJiuEffSpr[msgBody.nMult - 1].gameObject.AFShow();
        }
    }

    /// <summary>
    /// 刷新金钱显示
    /// </summary>
    private void RefreshGoldInfo(object param = null)
    {
        // Both values are read from the main character each time, so this handler ignores its
        // parameter and can serve any message.
        mYinZi = Global.mInterClient.mMainCharacter.mYinzi;
        huoBiNum1_lbl.text = StringHelper.GetMoneyShortNum(mYinZi);

        //帮贡
        mBangGong = Global.mInterClient.mMainCharacter.mBangGong;
        huoBiNum2_lbl.text = StringHelper.GetMoneyShortNum(mBangGong);
    }
    #endregion
    /// <summary>
    /// Fetches the shared logic from ModelManager on first use and caches it for later calls.
    /// </summary>
    private BangPaiShopPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
            panelLogic = ModelManager.Instance.Get<BangPaiShopPanelLogic>();
        return panelLogic;
    }
    #region 事件
    /// <summary>
    /// Third multiplier button, which passes index 2.
    /// </summary>
    public void ThreeClick(GameObject go)
    {
        PlaySound();
        SettingChanJiuSelectState("2");
    }
    /// <summary>
    /// 5次
    /// </summary>
    /// <param name="go"></param>
    public void TwoClick(GameObject go)
    {
        PlaySound();
        SettingChanJiuSelectState("1");
    }
    /// <summary>
    /// 1次
    /// </summary>
    /// <param name="go"></param>
    public void OneClick(GameObject go)
    {
        PlaySound();
        SettingChanJiuSelectState("0");
    }
    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="go"></param>
    public void CloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }
    /// <summary>
    /// Help信息
    /// </summary>
    /// <param name="go"></param>
    public void HelpTipClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(helpTipId);
    }
    /// <summary>
    /// 按键音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}

/// <summary>
/// 物品界面组件
/// </summary>
public class GangShopItemView : MonoBehaviour
{
    #region UI
    public UILabel num_lbl;
    public UITexture goldIconR_tex;
    public UITexture goldIconL_tex;
    public UILabel itemName_lbl;
    public UISprite bgKuang_spr;
    public UITexture icon_tex;
    public UILabel buyTimes_lbl;
    public UILabel goldNumR_lbl;
    public UISprite goldIconR_spr;
    public UILabel goldNumL_lbl;
    public UISprite goldIconL_spr;
    public GameObject buy_go;
    public UIDragScrollView dragSv;
    #endregion

    /// <summary>
    /// Filled from the GoodsNode; mHaveTime is the player's remaining buy count for this item and
    /// gates BuyClick.
    /// </summary>
    public int mItemId;
    private int mShopId;
    public int mHaveTime;
    public int nRemainNum;
    BangPaiShopPanelLogic panelLogic;

    #region 点击事件注册

    private void AddUIListeners()
    {
        UIEventListener.Get(bgKuang_spr.gameObject).onClick = ItemIconClick;
        UIEventListener.Get(buy_go).onClick = BuyClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }
    #endregion

    /// <summary>
    /// Click handlers are wired in Start, so a freshly instantiated cell gets them before its first
    /// frame.
    /// </summary>
    void Start()
    {
        AddUIListeners();
    }

    #region 界面信息刷新
    /// <summary>
    /// Links the cell's drag handler to the shop scroll view so dragging a cell scrolls the list.
    /// It also shows buy times and stock and colors the name by quality from itemdefDB, closed by
    /// the NGUI tag [-]. It then loads the icon and quality frame and sets prices. data is
    /// dereferenced at once, so it must not be null despite the default.
    /// </summary>
    public void InitShowInfo(UIScrollView uIScrollView = null, GoodsNode data = null)
    {
        dragSv.scrollView = uIScrollView;
        buyTimes_lbl.text = Global.GetTip("BpShop_Tip_2", data.nPlyCanBuyTimes);
        mHaveTime = data.nPlyCanBuyTimes;
        mItemId = data.nItemID;
        nRemainNum = data.nRemainNum;
        num_lbl.text = nRemainNum.ToString();
        itemdefDB item = JsonDB.Get_itemdefDB(mItemId);
        string colorStr = ColorFormatHelper.GetHexColorByQuality(item._quality);
        itemName_lbl.text = colorStr + item._name + "[-]";
        // Indexes InterClient.mItemDesp2 directly, so the item id must already be present there.
        InterMsg.InterItemDef interMsg = InterClient.mItemDesp2[mItemId];
        UITextureParam texParam1 = new UITextureParam(icon_tex.gameObject);
        texParam1.texturePath = AssetsManager.data_GoodIconPath + interMsg._DB._icon_id;
        texParam1.texture = icon_tex;
        UITextureManager.Instance.LoadTexture(texParam1);
        bgKuang_spr.spriteName = EquipUtil.GetQualityBgSprName(interMsg._DB._quality);
        SettingGoldInfo();
    }

    /// <summary>
    /// 剩余次数刷新
    /// </summary>
    /// <param name="data"></param>
    public void RefreshShowInfo(GoodsNode data = null)
    {
        buyTimes_lbl.text = Global.GetTip("BpShop_Tip_2", data.nPlyCanBuyTimes);
        mHaveTime = data.nPlyCanBuyTimes;
        nRemainNum = data.nRemainNum;
        num_lbl.text = nRemainNum.ToString();
    }

    /// <summary>
    /// 界面刷新
    /// </summary>
    /// <param name="remainNum"></param>
    public void RefreshShowInfo(int remainNum = 0)
    {
        nRemainNum = remainNum;
        num_lbl.text = nRemainNum.ToString();
    }

    /// <summary>
    /// Reads _buyConsume as two icon;amount pairs joined by '|', with the left pair first. For
    /// "a;100|b;20", the left slot shows icon a with 100 and the right slot icon b with 20. Each
    /// icon comes from the sprite atlas when it holds that name; otherwise it is loaded as a
    /// texture from the goods icon path, and the unused widget is hidden. Fewer than two pairs
    /// leave both slots as they were, and a missing shop row clears them.
    /// </summary>
    private void SettingGoldInfo()
    {
        guild_wine_shop_refreshDB guildWineShopDB = GetPanelLogic().Get_GuildWineShopItemData(mItemId);
        if (guildWineShopDB != null)
        {
            string[] goldInfo = guildWineShopDB._buyConsume.Split('|');
            if (goldInfo.Length >= 2)
            {
                //黄的代表物品价格，红的代表元宝购买价格
                string[] goldTypeInfo1 = goldInfo[0].Split(';');
                string goldIconIdOne = goldTypeInfo1[0];
                string goldNumOne = goldTypeInfo1[1];
                if (goldIconL_spr.atlas != null && goldIconL_spr.atlas.GetSprite(goldIconIdOne) != null)
                {
                    goldIconL_spr.spriteName = goldIconIdOne;
                    goldIconL_spr.gameObject.AFShow();
                    goldIconL_tex.gameObject.AFHide();
                }
                else
                {
                    UITextureParam texParam1 = new UITextureParam(goldIconL_tex.gameObject);
                    texParam1.texturePath = AssetsManager.data_GoodIconPath + goldIconIdOne;
                    texParam1.texture = goldIconL_tex;
                    UITextureManager.Instance.LoadTexture(texParam1);
                    goldIconL_tex.gameObject.AFShow();
                    goldIconL_spr.gameObject.AFHide();
                    goldIconL_spr.spriteName = "";
                }
                goldNumL_lbl.text = goldNumOne;
                string[] goldTypeInfo2 = goldInfo[1].Split(';');
                string goldIconIdTwo = goldTypeInfo2[0];
                string goldNumTwo = goldTypeInfo2[1];
                if (goldIconR_spr.atlas != null && goldIconR_spr.atlas.GetSprite(goldIconIdTwo) != null)
                {
                    goldIconR_spr.spriteName = goldIconIdTwo;
                    goldIconR_spr.gameObject.AFShow();
                    goldIconR_tex.gameObject.AFHide();
                }
                else
                {
                    UITextureParam texParam2 = new UITextureParam(goldIconR_tex.gameObject);
                    texParam2.texturePath = AssetsManager.data_GoodIconPath + goldIconIdTwo;
                    texParam2.texture = goldIconR_tex;
                    UITextureManager.Instance.LoadTexture(texParam2);
                    goldIconR_tex.gameObject.AFShow();
                    goldIconR_spr.spriteName = "";
                    goldIconR_spr.gameObject.AFHide();
                }
                goldNumR_lbl.text = goldNumTwo;
            }
        }
        else
        {
            goldIconL_spr.spriteName = "";
            goldIconL_tex.gameObject.AFHide();
            goldNumL_lbl.text = "";
            goldIconR_spr.spriteName = "";
            goldIconR_tex.gameObject.AFHide();
            goldNumR_lbl.text = "";
        }
    }
    #endregion

    private void ItemIconClick(object param = null)
    {
        // Requests the item tip for this item id through a dictionary keyed "typeid".
        Dictionary<string, object> info = new Dictionary<string, object> { };
        info.Add("typeid", mItemId);
        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", info);
    }

    /// <summary>
    /// 显示购买界面
    /// </summary>
    public void ShowBuyPanel()
    {
        // The payload is the string itemId_shopId_haveTime; for example, 1001, 5 and 2 give
        // "1001_5_2".
        string mgs = mItemId + "_" + mShopId + "_" + mHaveTime;
        MsgDispatch.SendMsg(LocalMsgType.BUYSELLITEM, mgs, true);
    }

    private BangPaiShopPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
            panelLogic = ModelManager.Instance.Get<BangPaiShopPanelLogic>();
        return panelLogic;
    }
    /// <summary>
    /// Shows an alert and stops when no buys remain. Otherwise it sends this cell itself as the
    /// BUYSELLITEM payload, unlike the string ShowBuyPanel sends.
    /// </summary>
    public void BuyClick(GameObject go)
    {
        PlaySound();
        if (mHaveTime <= 0)
        {
            Global.Alert(Global.GetTip("M_D_H_I_L_10796"));
            return;
        }
        MsgDispatch.SendMsg(LocalMsgType.BUYSELLITEM, this, true);
    }
    /// <summary>
    /// 按键音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
