/*
 * Drives an NGUI shop panel with three levels: a left menu picks a shop type, a row of tag views
 * picks one shop of that type, and a grid of item views shows that shop's goods. Init reads the
 * opening parameter and then builds the tags, either through LeftMenuButtonEvents or through
 * SetSuiShenAndGodPower. RefreshMiddleUpMenuBtnInfo listens for the upMenuBtn message carrying a
 * tag view and routes by curShopType to SetNormalUI, SetPUI or SetGodPowerUI. Normal and personal
 * shops request their goods with Global.SendLuaMsg and the replies arrive in CommonLuaMsg, while
 * god power shops are built from config and their counts come in later through
 * UpdateShopPanelData. SetGodPowerUI, CommonLuaMsg and RefreshPanel rebuild the static
 * middleItemDataList and call CreateShopItem, which makes grid child i show row i; later per-row
 * updates depend on that alignment.
 */
using LogicLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// A CustomBehavior component: Awake subscribes it to UI clicks and dispatcher messages, Init
/// chooses the first view, and OnDestroy removes the dispatcher subscriptions.
/// </summary>
public class ShopNewPanelView : CustomBehavior
{
    /// <summary>
    /// Rows for the goods currently shown, where row i belongs to grid child i. Each full refresh
    /// assigns a new list instead of clearing this one, so code still holding the old list keeps
    /// the old rows.
    /// </summary>
    public static List<ShopMiddleItemData> middleItemDataList = new List<ShopMiddleItemData>();

    public GameObject rightClick_go;
    public GameObject leftClick_go;
    public UILabel refreshPriceNum_lbl;
    public UISprite refreshPriceIcon_spr;
    public UITexture refreshPriceIcon_tex;
    public Transform boxEff_tf;
    public GameObject refreshUI_go;
    public UITexture priceIcon2_tex;
    public UITexture priceIcon1_tex;
    public GameObject shopMoney_go;
    public UISprite priceIcon1_spr;
    public GameObject cardShop_go;
    public GameObject refresh_go;
    public UILabel priceNum2_lbl;
    public UISprite priceIcon2_spr;
    public UILabel priceNum1_lbl;
    public UILabel refreshTime_lbl;
    public Transform moneyParent_tf;
    public GameObject get_go;
    public Transform selectBg_tf;
    public GameObject godPowerShop_go;
    public UISprite godPowerBtnRp_spr;
    public UIGrid leftBtn_grid;
    public UISprite shopBtnRp_spr;
    public UISprite exchangeBtnRp_spr;
    public UISprite suiShenBtnRp_spr;
    public Transform moneyInfo_tf;
    public Transform effectParent_tf;
    public UITexture rightGoldIcon_tex;
    public GameObject exchangeShop_go;
    public GameObject tipInfo_go;
    public UISprite rightGoldIcon_spr;
    public UILabel rightCostGold_lbl;
    public UILabel chongZhiBtn_lbl;
    public GameObject close_go;
    public GameObject shop_go;
    public GameObject suiShenShop_go;
    public GameObject chongZhi_go;
    public UIScrollView middleUpMenu_sv;
    public UIGrid middleUpMenu_grid;
    public UIScrollView middleItem_sv;
    public UIGrid middleItem_grid;
    /// <summary>
    /// Indexed by (int)ShopType - 1 in ResetLeftMenuBtnState, so the button order has to follow the
    /// enum order.
    /// </summary>
    public List<UIButton> leftMenuBtns;
    /// <summary>
    /// Parallel to leftMenuBtns. Buttons whose index has no entry here keep their current
    /// visibility.
    /// </summary>
    public List<int> leftMenuBtnOpenUID;
    public UIScrollBar middleUpMenuBar;
    public UIScrollBar middleItemBar;
    public GameObject middleUpMenuItem;
    public GameObject shopMiddleItem;
    public GameObject moneyInfoPre;
    public NGUIInfiniteScroll scroll;
    public string leftSelectedSprName;
    public string leftUnSelectedSprName;
    public const string systemName = "shop";
    public const string panelName = "shopnewpanel";
    /// <summary>
    /// Dispatcher message name handled by RefreshMiddleUpMenuBtnInfo; its payload is expected to be
    /// a ShopUpMenuItemView.
    /// </summary>
    public const string upMenuBtn = "UpMenuInfo";
    public const string refreshPanelInfo = "RefrePanelInfo";
    /// <summary>
    /// Dispatcher message name handled by RefreshSelectItemId; the payload's text form is parsed as
    /// an item id.
    /// </summary>
    public const string selectShopItemId = "selectShopItemId";
    public const string uIEffect_1 = "shangcheng_beijing_effect";
    public const string uIEffect_2 = "shangcheng_chongzhi_effect";
    public const string uIEffect_3 = "shangcheng_saoguang_effect";
    /// <summary>
    /// -1 means no shop is chosen yet, and InitPanelShowInfo then takes the first tag that it
    /// shows.
    /// </summary>
    public int curShopId;
    /// <summary>
    /// Item views keyed by shop item key. It is filled by ShowShopItem and cleared at the start of
    /// each full message in CreatShopItem or CreateItem.
    /// </summary>
    private Dictionary<int, ShopMiddleItemView> mMallItemDic;
    /// <summary>
    /// Every view that ShowShopItem creates; SetNormalUI and HideOtherShopItems hide entries from
    /// here.
    /// </summary>
    private List<ShopMiddleItemView> TempList;
    /// <summary>
    /// Shop id to (shop_itemDB id to row), built once in LoadItemJson. A shop with no key here is
    /// treated as not open by SetNormalUI.
    /// </summary>
    private Dictionary<int, Dictionary<int, shop_itemDB>> ItemJsonDic;
    /// <summary>
    /// Pool of item objects indexed by position in the server list, so a skipped entry leaves its
    /// slot unused and it is not compacted.
    /// </summary>
    private List<GameObject> allShopObj;
    /// <summary>
    /// Parsed from resetmoney in the item list messages.
    /// </summary>
    private int resetmoney;
    /// <summary>
    /// Currency shown in the top-right area; set from the shop row in SetNowShopJsonData or fixed
    /// in GodPowerClick, and read by SetMoneyId.
    /// </summary>
    private int moneyid;
    /// <summary>
    /// -1 until a selectShopItemId message carries a parsable id.
    /// </summary>
    private int shopItemId;
    private ShopType curShopType;
    private ShopNewPanelLogic panelLogic;
    private int defaultShopType;
    /// <summary>
    /// Last full item list received in talk 0 of CommonLuaMsg.
    /// </summary>
    private shopsystem.shopitem msg1;
    /// <summary>
    /// Shop type to the system UIDs of every shop row of that type, filled in InitUIDDic.
    /// </summary>
    private Dictionary<ShopType, List<int>> shopUIDDic;
    private int initUID;
    /// <summary>
    /// Item to scroll into view. It is set from Init's "Data" string and reset to 0 once a focus
    /// target has been found.
    /// </summary>
    private int initItemId;
    /// <summary>
    /// Shop requested by the caller. It stays set until a tag builder consumes it by resetting it
    /// to 0.
    /// </summary>
    private int initShopId;
    /// <summary>
    /// Batch size for WaitCreatShopItem: entries created per step before the next short wait.
    /// </summary>
    private int creatNum;
    private List<shopsystem.itemInfo> allItemInfos;
    /// <summary>
    /// Handle of the running WaitCreatShopItem batch, used to stop it before chaining the next one.
    /// </summary>
    private Coroutine creatItem;
    /// <summary>
    /// Tag last delivered through the upMenuBtn message. Personal shop code reads its
    /// PersonalShopDB for the currency ids and the shop type check.
    /// </summary>
    private ShopUpMenuItemView curSelectTagView;
    /// <summary>
    /// Countdown coroutine for the personal shop refresh label; it is stopped before a new one
    /// starts and when a normal shop is shown.
    /// </summary>
    private Coroutine countTimeCor;
    /// <summary>
    /// God power goods grouped by shop id; LoadJsonDB fills it only once.
    /// </summary>
    private Dictionary<int, List<GodPowerShopDB>> shopDBDic;

    /// <summary>
    /// Handles four parameter shapes. null opens the normal shop. A boxed int such as 3 opens shop
    /// 3 under the type that the panel logic reports for it. A dictionary with "Data" = "1001_3"
    /// scrolls to item 1001 in shop 3. A dictionary without "Data" goes to SetSuiShenAndGodPower.
    /// Any other shape falls through to the normal shop.
    /// </summary>
    public override void Init(object param)
    {
        // Cleared first so that a value left from an earlier Init cannot select a tag this time.
        initShopId = 0;
        ShopType type = ShopType.Shop;
        if (param == null)
        {
            LeftMenuButtonEvents(ShopType.Shop);
            return;
        }
        // Exact runtime type checks, so a long or a subclass of the dictionary type matches
        // neither branch and opens the default Shop type.
        if (param.GetType() == typeof(int))
        {
            initShopId = (int)param;
            curShopId = initShopId;
            type = GetPanelLogic().GetItemShopType(curShopId);
        }
        else if (param.GetType() == typeof(Dictionary<string, object>))
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            if (!dic.ContainsKey("Data"))
            {
                SetSuiShenAndGodPower(dic);
                return;
            }
            if (dic["Data"].GetType() == typeof(string))
            {
                // String.Split always returns at least one element, so parts[0] is always present.
                // A string without '_' sets only the item id and leaves the type as Shop.
                string[] parts = (dic["Data"] as string).Split('_');
                if (parts.Length != 0)
                {
                    initItemId = StringExpand.AFToInt(parts[0], 0);
                }
                if (parts.Length > 1)
                {
                    initShopId = StringExpand.AFToInt(parts[1], 0);
                    curShopId = initShopId;
                    type = GetPanelLogic().GetItemShopType(curShopId);
                }
            }
        }
        // Resets curShopId to -1 and builds the tags; the initShopId set above decides which tag
        // gets selected.
        LeftMenuButtonEvents(type);
    }

    /// <summary>
    /// Field defaults: curShopId and shopItemId start at -1 as "none", and batches hold 4 entries.
    /// </summary>
    public ShopNewPanelView()
    {
        leftMenuBtns = new List<UIButton>();
        curShopId = -1;
        mMallItemDic = new Dictionary<int, ShopMiddleItemView>();
        TempList = new List<ShopMiddleItemView>();
        ItemJsonDic = new Dictionary<int, Dictionary<int, shop_itemDB>>();
        allShopObj = new List<GameObject>();
        shopItemId = -1;
        shopUIDDic = new Dictionary<ShopType, List<int>>();
        creatNum = 4;
        allItemInfos = new List<shopsystem.itemInfo>();
        shopDBDic = new Dictionary<int, List<GodPowerShopDB>>();
    }

    /// <summary>
    /// Passes curShopId to every tag, active or hidden, so that each tag can update its selected
    /// look, then marks the item grid for repositioning on its next update.
    /// </summary>
    private void SetTagUI()
    {
        Transform tagParent = middleUpMenu_grid.transform;
        for (int i = 0; i < tagParent.childCount; i++)
        {
            tagParent.GetChild(i).GetComponent<ShopUpMenuItemView>().SettingSelfState(curShopId);
        }
        middleItem_grid.repositionNow = true;
    }

    /// <summary>
    /// Entry point for the normal, exchange and score shop types. It stops the personal shop
    /// countdown, which would otherwise keep writing refreshTime_lbl, and swaps the card area for
    /// the currency area.
    /// </summary>
    private void SetNormalUI()
    {
        if (countTimeCor != null)
        {
            StopCoroutine(countTimeCor);
        }
        GameObjectExpand.AFHide(cardShop_go);
        GameObjectExpand.AFShow(shopMoney_go);
        // Only shops with shop_itemDB rows are requested from the server. Skipping the request for
        // shops without rows also keeps CommonLuaMsg's ItemJsonDic[curShopId] lookups limited to
        // shops that exist there.
        if (ItemJsonDic.ContainsKey(curShopId))
        {
            // Order matters: the button label and currency id come from config before SendMsg asks
            // the server for the list, which then arrives in CommonLuaMsg talk 0.
            RefreshChongZhiBtnLable();
            SetNowShopJsonData();
            SendMsg();
        }
        else
        {
            // No rows: views recorded in TempList are hidden and the player sees the
            // Function_OpenTip alert instead.
            for (int i = 0; i < TempList.Count; i++)
            {
                GameObjectExpand.AFHide(TempList[i].gameObject);
            }
            Global.Alert(Global.GetTip("Function_OpenTip"), false);
        }
        SetTagUI();
        SettingTipInfoBtnState();
    }

    /// <summary>
    /// Shows the player's bag counts of the selected personal shop's show currency and refresh
    /// currency. Without a selected tag, nothing changes.
    /// </summary>
    private void SetPShopMoneyIcon()
    {
        if (curSelectTagView == null)
        {
            return;
        }
        int showCostId = curSelectTagView.PersonalShopDB._show_cost_id;
        int showCount = InterMsg.InterItemDef.GetItemNumInBag(showCostId);
        Global.SetPrice(showCostId.ToString(), showCount.ToString(), priceIcon1_spr, priceIcon1_tex, priceNum1_lbl);
        int refreshCostId = curSelectTagView.PersonalShopDB._refresh_cost_id;
        int refreshCount = InterMsg.InterItemDef.GetItemNumInBag(refreshCostId);
        Global.SetPrice(refreshCostId.ToString(), refreshCount.ToString(), priceIcon2_spr, priceIcon2_tex, priceNum2_lbl);
    }

    /// <summary>
    /// Personal shop path: the goods come only from the server. Request 201 is the same one that
    /// ReqPanelData sends, and talk 21 in CommonLuaMsg passes the reply on to RefreshPanel.
    /// </summary>
    private void SetPUI()
    {
        SetTagUI();
        SetPShopMoneyIcon();
        GameObjectExpand.AFShow(cardShop_go);
        GameObjectExpand.AFHide(shopMoney_go);
        shopsystem.c_s_pShop_get_base_data request = new shopsystem.c_s_pShop_get_base_data();
        request.shopType = curShopId;
        Global.SendLuaMsg<shopsystem.c_s_pShop_get_base_data>(systemName, 201, request);
    }

    /// <summary>
    /// God power path: the rows are built from config with no buy counts so that the grid fills at
    /// once, and request 106 then asks for the counts. UpdateShopPanelData, which takes the
    /// S_C_GodPowerShopPanel data, writes them into these rows.
    /// </summary>
    private void SetGodPowerUI()
    {
        SetTagUI();
        GameObjectExpand.AFHide(cardShop_go);
        GameObjectExpand.AFShow(shopMoney_go);
        // When the shop has no config goods, the list and grid keep their previous contents; the
        // request is still sent.
        if (shopDBDic.ContainsKey(curShopId))
        {
            middleItemDataList = new List<ShopMiddleItemData>();
            List<GodPowerShopDB> goodsList = shopDBDic[curShopId];
            for (int i = 0; i < goodsList.Count; i++)
            {
                GodPowerShopDB goods = goodsList[i];
                ShopMiddleItemData data = new ShopMiddleItemData();
                data.shopId = curShopId;
                data.shopType = curShopType;
                data.itemId = goods._itemId;
                data.itemKey = goods._goodsId;
                middleItemDataList.Add(data);
            }
            CreateShopItem();
        }
        GodPowerEquip.C_S_GodPowerShopPanel request = new GodPowerEquip.C_S_GodPowerShopPanel();
        request.nShopId = curShopId;
        Global.SendLuaMsg<GodPowerEquip.C_S_GodPowerShopPanel>("GodPowerEquip", 106, request);
    }

    /// <summary>
    /// Lays out middleItemDataList in the grid. Existing children are reused by index, missing ones
    /// are added from the shopMiddleItem prefab, and surplus ones are hidden, so child i always
    /// shows row i. The focus starts on the first item and moves to the item whose id equals
    /// initItemId; if several match, the last one wins.
    /// </summary>
    private void CreateShopItem()
    {
        Transform gridTf = middleItem_grid.transform;
        Transform focusTf = null;
        for (int i = 0; i < middleItemDataList.Count; i++)
        {
            ShopMiddleItemView itemView;
            if (gridTf.childCount > i)
            {
                itemView = gridTf.GetChild(i).GetComponent<ShopMiddleItemView>();
                GameObjectExpand.AFShow(gridTf.GetChild(i).gameObject);
            }
            else
            {
                itemView = Global.AddWidget<ShopMiddleItemView>(gridTf, shopMiddleItem);
            }
            if (i == 0)
            {
                focusTf = itemView.transform;
            }
            if (itemView.GetItemID == initItemId)
            {
                focusTf = itemView.transform;
            }
            // Passes the row index; later updates in UpdateShopPanelData, ResultSuiShen and
            // RefreshMiddleItemShow use the same index to reach this child.
            itemView.DataConfig(i);
        }
        // Example: 10 children and 6 rows hide children 6 to 9. Hidden children stay in the grid
        // and can be reused later.
        for (int i = middleItemDataList.Count; i < gridTf.childCount; i++)
        {
            GameObjectExpand.AFHide(gridTf.GetChild(i).gameObject);
        }
        middleItem_grid.Reposition();
        // focusTf is null only for an empty list. Otherwise initItemId is consumed here even when
        // no item matched it, and the horizontal scroll bar moves to the focused item.
        if (focusTf != null)
        {
            initItemId = 0;
            middleItem_sv.horizontalScrollBar.value = Global.GetScrollBarValue(middleItem_grid, middleItem_sv, focusTf);
            middleItem_sv.UpdatePosition();
        }
        // When the shop icon guide step is active, its targets are registered only after the grid
        // has children.
        if (ModelManager.Instance.Get<GuideManagerLogic>().CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.ShopPanelIcon))
        {
            InitGuide();
        }
    }

    /// <summary>
    /// Maps a shop type to its UI path. None, Shop, Change, Score and any value not listed here use
    /// the normal path.
    /// </summary>
    private void SetUI(ShopType type)
    {
        switch (type)
        {
            case ShopType.None:
            case ShopType.Shop:
            case ShopType.Change:
            case ShopType.Score:
                SetNormalUI();
                break;
            case ShopType.pShop:
                SetPUI();
                break;
            case ShopType.GodPower:
                SetGodPowerUI();
                break;
            default:
                SetNormalUI();
                break;
        }
    }

    /// <summary>
    /// Called through the upMenuBtn message. A payload that is not a ShopUpMenuItemView gives null
    /// and is ignored. The tag's shop id is used with the current left menu type, not with a type
    /// read from the tag.
    /// </summary>
    private void RefreshMiddleUpMenuBtnInfo(object param)
    {
        curSelectTagView = param as ShopUpMenuItemView;
        if (curSelectTagView != null)
        {
            curShopId = curSelectTagView.shopId;
            SetUI(curShopType);
        }
    }

    /// <summary>
    /// Parses the text form of the payload, so a boxed 42 and the string "42" both give 42.
    /// Non-numeric text leaves shopItemId unchanged.
    /// </summary>
    private void RefreshSelectItemId(object param)
    {
        int itemId;
        if (int.TryParse(param.ToString(), out itemId))
        {
            shopItemId = itemId;
        }
    }

    /// <summary>
    /// onClick is assigned rather than added to, so calling this again replaces the handlers
    /// instead of stacking them.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(shop_go).onClick = ShopClick;
        UIEventListener.Get(exchangeShop_go).onClick = ExchangeShopClick;
        UIEventListener.Get(suiShenShop_go).onClick = SuiShenShopClick;
        UIEventListener.Get(chongZhi_go).onClick = ChongZhiClick;
        UIEventListener.Get(tipInfo_go).onClick = TipInfoClick;
        UIEventListener.Get(godPowerShop_go).onClick = GodPowerShopClick;
        UIEventListener.Get(refresh_go).onClick = RefreshClick;
        UIEventListener.Get(get_go).onClick = GetClick;
        UIEventListener.Get(leftClick_go).onClick = LeftClick;
        UIEventListener.Get(rightClick_go).onClick = RightClick;
    }

    /// <summary>
    /// Message 219 carries Lua protocol replies for CommonLuaMsg, both numeric ids 175 and 1000003
    /// refresh the currency display through SetMoneyId, and the red point and bag slot messages
    /// both refresh the exchange button's red point.
    /// </summary>
    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener(219, new Action<object>(CommonLuaMsg));
        AllaNor.MsgDispatch.AddListener(175, new Action<object>(SetMoneyId));
        AllaNor.MsgDispatch.AddListener(1000003, new Action<object>(SetMoneyId));
        AllaNor.MsgDispatch.AddListener(upMenuBtn, new Action<object>(RefreshMiddleUpMenuBtnInfo));
        AllaNor.MsgDispatch.AddListener(selectShopItemId, new Action<object>(RefreshSelectItemId));
        AllaNor.MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(OnUpdateRedPointTip));
        AllaNor.MsgDispatch.AddListener(LocalMsgType.BAGSLOTCHANGE, new Action<object>(OnUpdateRedPointTip));
        AllaNor.MsgDispatch.AddListener("GodPowerEquipPanelLogic_UpdateShopPanelData", new Action<object>(UpdateShopPanelData));
        AllaNor.MsgDispatch.AddListener("ShopGuide", new Action<object>(ShopGuide));
    }

    /// <summary>
    /// Has to mirror AddListeners one for one. It runs from OnDestroy so that the dispatcher does
    /// not call back into a destroyed panel.
    /// </summary>
    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(219, new Action<object>(CommonLuaMsg));
        AllaNor.MsgDispatch.RemoveListener(175, new Action<object>(SetMoneyId));
        AllaNor.MsgDispatch.RemoveListener(1000003, new Action<object>(SetMoneyId));
        AllaNor.MsgDispatch.RemoveListener(upMenuBtn, new Action<object>(RefreshMiddleUpMenuBtnInfo));
        AllaNor.MsgDispatch.RemoveListener(selectShopItemId, new Action<object>(RefreshSelectItemId));
        AllaNor.MsgDispatch.RemoveListener("ShopGuide", new Action<object>(ShopGuide));
        AllaNor.MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(OnUpdateRedPointTip));
        AllaNor.MsgDispatch.RemoveListener(LocalMsgType.BAGSLOTCHANGE, new Action<object>(OnUpdateRedPointTip));
        AllaNor.MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_UpdateShopPanelData", new Action<object>(UpdateShopPanelData));
    }

    /// <summary>
    /// The order matters: ItemJsonDic and shopUIDDic are filled here, before any shop view reads
    /// them, and the red point gets its first state without waiting for a message.
    /// </summary>
    private void Awake()
    {
        ShowMoneyInfo();
        LoadItemJson();
        AddUIListeners();
        AddListeners();
        InitUIDDic();
        OnUpdateRedPointTip(null);
    }

    private void Start()
    {
        // Loads the two UI effects under their anchor transforms; LoadEffect does nothing for a
        // missing anchor.
        LoadEffect(uIEffect_1, effectParent_tf);
        LoadEffect(uIEffect_2, boxEff_tf);
    }

    private void OnDestroy()
    {
        RemoveListeners();
        AllaNor.MsgDispatch.SendMsg("ArenaPanel_SettingModeShow", 1, false);
    }

    /// <summary>
    /// Reads an optional "ShopType", which must unbox to ShopType and defaults to Shop, and an
    /// optional boxed int "tagType" as the shop to select. Only pShop and GodPower build a view;
    /// any other type leaves the panel unchanged.
    /// </summary>
    private void SetSuiShenAndGodPower(Dictionary<string, object> dic)
    {
        ShopType type = ShopType.Shop;
        if (dic.ContainsKey("ShopType"))
        {
            type = (ShopType)dic["ShopType"];
        }
        if (dic.ContainsKey("tagType"))
        {
            initShopId = (int)dic["tagType"];
            curShopId = initShopId;
        }
        switch (type)
        {
            case ShopType.pShop:
                SuiShenClick();
                break;
            case ShopType.GodPower:
                GodPowerClick();
                break;
        }
    }

    /// <summary>
    /// Matches each goods id in the reply against the item key of every grid child, hidden ones
    /// included, and writes the remaining and total buy counts into the row with the same index as
    /// the matching child. Example: goods 7 found at child 2 updates middleItemDataList[2] and
    /// refreshes child 2. Goods that match no child are skipped.
    /// </summary>
    private void UpdateShopPanelData(object param)
    {
        GodPowerEquip.S_C_GodPowerShopPanel panelData = (GodPowerEquip.S_C_GodPowerShopPanel)param;
        Transform gridTf = middleItem_grid.transform;
        for (int i = 0; i < panelData.shopList.Count; i++)
        {
            for (int j = 0; j < gridTf.childCount; j++)
            {
                ShopMiddleItemView itemView = gridTf.GetChild(j).GetComponent<ShopMiddleItemView>();
                if (itemView.GetShopItemKey == panelData.shopList[i].nGoodsId)
                {
                    middleItemDataList[j].haveTimes = panelData.shopList[i].nRemainBuyCount;
                    middleItemDataList[j].sumTimes = panelData.shopList[i].nTotalBuyCount;
                    if (itemView != null)
                    {
                        itemView.DataConfig(j);
                    }
                    // Stops at the first matching child, so a goods id shown twice updates only
                    // the first one.
                    break;
                }
            }
        }
    }

    private void CheckLeftMenuBtnIsOpen()
    {
        godPowerShop_go.SetActive(SystemOpenUtil.CheckUIDOpen("2215"));
        leftBtn_grid.repositionNow = true;
    }

    /// <summary>
    /// Only the exchange button's red point is refreshed here, from red point id 1033; the payload
    /// is ignored.
    /// </summary>
    private void OnUpdateRedPointTip(object param = null)
    {
        exchangeBtnRp_spr.gameObject.SetActive(RedPointTipsData.HasRedPoint(1033));
    }

    /// <summary>
    /// Groups the system UID of every shop row by its type; two rows with the same UID both add it.
    /// </summary>
    private void InitUIDDic()
    {
        foreach (shopDB db in JsonDB.shopDBDict.Values)
        {
            ShopType type = (ShopType)db._type;
            if (shopUIDDic.ContainsKey(type))
            {
                shopUIDDic[type].Add(db._systemUID);
            }
            else
            {
                List<int> uidList = new List<int>();
                uidList.Add(db._systemUID);
                shopUIDDic.Add(type, uidList);
            }
        }
    }

    /// <summary>
    /// Unity's Instantiate adds a "(Clone)" suffix to the name, so the prefab's name is copied
    /// back. SetParent with false keeps the prefab's local position and scale under the new parent.
    /// </summary>
    private void ShowMoneyInfo()
    {
        GameObject moneyInfo = UnityEngine.Object.Instantiate<GameObject>(moneyInfoPre);
        moneyInfo.name = moneyInfoPre.name;
        moneyInfo.transform.SetParent(moneyParent_tf, false);
    }

    /// <summary>
    /// Builds the tags for curShopType from the shop table, keeping only rows whose shop matches
    /// the type and whose system UID is open. Tag views are reused by position and surplus ones
    /// hidden. The selected shop is initShopId if one was given, otherwise the first tag shown. If
    /// the requested shop has no visible tag, curShopId keeps that id and no tag is clicked.
    /// </summary>
    private void InitPanelShowInfo()
    {
        Transform tagParent = middleUpMenu_grid.transform;
        int childCount = tagParent.childCount;
        // initShopId is consumed here even when no tag matches it.
        if (initShopId > 0)
        {
            curShopId = initShopId;
            initShopId = 0;
        }
        int shownCount = 0;
        ShopUpMenuItemView selectView = null;
        foreach (shopDB db in JsonDB.shopDBDict.Values)
        {
            if (!GetPanelLogic().GetShopType(db._shopid, curShopType) || !CheckUIDOpen(db._systemUID))
            {
                continue;
            }
            ShopUpMenuItemView tagView;
            if (shownCount < childCount)
            {
                tagView = tagParent.GetChild(shownCount).GetComponent<ShopUpMenuItemView>();
                GameObjectExpand.AFShow(tagView.gameObject);
            }
            else
            {
                tagView = Global.AddWidget<ShopUpMenuItemView>(tagParent, middleUpMenuItem);
            }
            tagView.name = middleUpMenuItem.name;
            tagView.InitInfo(db, middleUpMenu_sv);
            // curShopId is -1 only when no shop was requested, so the first tag that passes the
            // filters becomes the selection.
            if (curShopId < 0)
            {
                curShopId = db._shopid;
                selectView = tagView;
            }
            else if (curShopId == db._shopid)
            {
                selectView = tagView;
            }
            shownCount++;
        }
        for (int i = shownCount; i < childCount; i++)
        {
            GameObjectExpand.AFHide(tagParent.GetChild(i).gameObject);
        }
        middleUpMenu_grid.repositionNow = true;
        if (selectView != null)
        {
            selectView.SettingSelfState(curShopId);
            // Selects the tag as a click would, with a null sender.
            selectView.UpMenuItemSprClick(null);
        }
        // Loads the currency and requests the goods for curShopId directly, also when no tag was
        // selected.
        SetNowShopJsonData();
        SendMsg();
        RefreshChongZhiBtnLable();
        // Deferred by 0.02 seconds because the repositionNow flag set above only takes effect
        // during a later grid update.
        Invoke("ResetUpMenuBar", 0.02f);
        SettingTipInfoBtnState();
    }

    private void ResetUpMenuBar()
    {
        middleUpMenuBar.value = 0f;
        middleUpMenu_sv.ResetPosition();
    }

    private void ResetMiddleItemBar()
    {
        middleItemBar.value = 0f;
    }

    /// <summary>
    /// Moves the shared highlight under button selectMenuBtnId and shows or hides each button by
    /// its open UID. An index outside the list, such as -1 for an enum value of 0, moves the
    /// highlight nowhere.
    /// </summary>
    private void ResetLeftMenuBtnState(int selectMenuBtnId)
    {
        for (int i = 0; i < leftMenuBtns.Count; i++)
        {
            GameObject btn = leftMenuBtns[i].gameObject;
            if (i == selectMenuBtnId)
            {
                selectBg_tf.SetParent(btn.transform);
                TransformExpand.AFReset(selectBg_tf);
            }
            if (i < leftMenuBtnOpenUID.Count)
            {
                if (CheckUIDOpen(leftMenuBtnOpenUID[i]))
                {
                    GameObjectExpand.AFShow(btn);
                }
                else
                {
                    GameObjectExpand.AFHide(btn);
                }
            }
        }
        leftBtn_grid.repositionNow = true;
    }

    /// <summary>
    /// Opens the help entry of the current shop. Without a shop row, help id 0 is still sent.
    /// </summary>
    private void ShowDespPanel(object param)
    {
        int helpId = 0;
        shopDB db = JsonDB.Get_shopDB(curShopId);
        if (db != null)
        {
            helpId = db._helpID;
        }
        GetPanelLogic().MyDebugLog("HelpId==" + helpId + "==ShopId==" + curShopId + "==despid-->" + helpId);
        AllaNor.MsgDispatch.SendMsg("PubHelp_ShowHelp", helpId, true);
    }

    private void OpenTips()
    {
        MakeSure();
    }

    /// <summary>
    /// Sends buy request 102 for the whole current shop, with no item id; reached from
    /// ChongZhiClick when the button mode is "2".
    /// </summary>
    private void MakeSure()
    {
        shopsystem.C2S_ReqBuyItem request = new shopsystem.C2S_ReqBuyItem();
        request.nshopid = curShopId;
        Global.SendLuaMsg<shopsystem.C2S_ReqBuyItem>(systemName, 102, request);
    }

    /// <summary>
    /// The button's label is the first ';' field of the shop row's _buttonEvent; the remaining
    /// fields are read by ChongZhiClick. Without a row, the label keeps its old text.
    /// </summary>
    private void RefreshChongZhiBtnLable()
    {
        shopDB db = JsonDB.Get_shopDB(curShopId);
        if (db != null)
        {
            chongZhiBtn_lbl.text = db._buttonEvent.Split(';')[0];
        }
    }

    /// <summary>
    /// Every left menu switch to a type served by the shop table goes through here. curShopId is
    /// reset to -1 so that InitPanelShowInfo picks initShopId or the first visible tag.
    /// </summary>
    private void LeftMenuButtonEvents(ShopType type)
    {
        curShopId = -1;
        curShopType = type;
        ResetLeftMenuBtnState((int)type - 1);
        InitPanelShowInfo();
    }

    private bool CheckUIDOpen(int uid)
    {
        return SystemOpenUtil.CheckUIDOpen(uid.ToString());
    }

    /// <summary>
    /// Fetched once from ModelManager and cached for later calls.
    /// </summary>
    private ShopNewPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<ShopNewPanelLogic>();
        }
        return panelLogic;
    }

    /// <summary>
    /// Shows the help button only when the shop row has a help id above 0; without a row, the
    /// button keeps its state.
    /// </summary>
    private void SettingTipInfoBtnState()
    {
        shopDB db = JsonDB.Get_shopDB(curShopId);
        if (db == null)
        {
            return;
        }
        if (db._helpID <= 0)
        {
            GameObjectExpand.AFHide(tipInfo_go);
        }
        else
        {
            GameObjectExpand.AFShow(tipInfo_go);
        }
    }

    /// <summary>
    /// The effect is centred on the anchor's UISprite, and the load callback does nothing.
    /// </summary>
    private void LoadEffect(string effectName = "", Transform effTran = null)
    {
        if (effTran == null)
        {
            return;
        }
        UIEffectParam effectParam = new UIEffectParam();
        effectParam.effectName = effectName;
        effectParam.uiCenterSprite = effTran.GetComponent<UISprite>();
        effectParam.parentTf = effTran;
        effectParam.loadDoneAction = go => { };
        UIEffectManager.Instance.LoadUIEffect(effectParam, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    /// <summary>
    /// Expects a dictionary with boxed int "windowid" and "talkid" and a Stream under "msg". Only
    /// window 101 is handled. Talk 0 rebuilds the goods list, talk 1 updates counts in place, talk
    /// 21 is personal shop base data and talk 22 is a personal shop buy result; other talk ids are
    /// ignored.
    /// </summary>
    private void CommonLuaMsg(object param)
    {
        Dictionary<object, object> dic = (Dictionary<object, object>)param;
        int windowId = (int)dic["windowid"];
        int talkId = (int)dic["talkid"];
        System.IO.Stream stream = (System.IO.Stream)dic["msg"];
        if (windowId != 101)
        {
            return;
        }
        switch (talkId)
        {
            case 0:
                if (stream == null)
                {
                    return;
                }
                msg1 = Global.ProtoDeserialize<shopsystem.shopitem>(stream);
                if (msg1 == null)
                {
                    return;
                }
                // A fresh list, so talk 0 replaces everything shown. Entries whose item key has no
                // config row in the current shop are dropped, and if the panel logic rejects the
                // shop for curShopType, every entry is dropped and the grid empties.
                middleItemDataList = new List<ShopMiddleItemData>();
                for (int i = 0; i < msg1.listInfo.Count; i++)
                {
                    shopsystem.itemInfo info = msg1.listInfo[i];
                    if (!ItemJsonDic[curShopId].ContainsKey(info.itemkey) || !GetPanelLogic().GetShopType(curShopId, curShopType))
                    {
                        continue;
                    }
                    shop_itemDB itemDB = JsonDB.Get_shop_itemDB(info.itemkey);
                    if (itemDB != null)
                    {
                        ShopMiddleItemData data = new ShopMiddleItemData();
                        data.shopId = curShopId;
                        data.shopType = curShopType;
                        data.itemId = itemDB._itemid;
                        data.itemKey = info.itemkey;
                        data.haveTimes = info.countleft;
                        data.sumTimes = info.countright;
                        middleItemDataList.Add(data);
                    }
                }
                CreateShopItem();
                break;
            case 1:
                if (stream == null)
                {
                    return;
                }
                shopsystem.shopitem updateMsg = Global.ProtoDeserialize<shopsystem.shopitem>(stream);
                if (updateMsg == null)
                {
                    return;
                }
                // Talk 1 does not add or remove rows. For each entry, the row with the same item
                // key gets its counts, keys that are not shown are ignored, and the visible items
                // then refresh in place.
                SetShopInfo(updateMsg.shopinfo);
                // The value goes through its string form before parsing.
                resetmoney = AFUtil.ParseInt(updateMsg.resetmoney.ToString(), 0);
                for (int i = 0; i < updateMsg.listInfo.Count; i++)
                {
                    int itemKey = updateMsg.listInfo[i].itemkey;
                    for (int j = 0; j < middleItemDataList.Count; j++)
                    {
                        if (middleItemDataList[j].itemKey == itemKey)
                        {
                            middleItemDataList[j].haveTimes = updateMsg.listInfo[i].countleft;
                            middleItemDataList[j].sumTimes = updateMsg.listInfo[i].countright;
                            break;
                        }
                    }
                }
                RefreshMiddleItemShow();
                break;
            case 21:
                RefreshPanel(Global.ProtoDeserialize<shopsystem.s_c_pShop_base_data>(stream));
                break;
            case 22:
                ResultSuiShen(Global.ProtoDeserialize<shopsystem.s_c_pShop_buy>(stream));
                break;
        }
    }

    /// <summary>
    /// Ignores results for any shop other than the current one. Otherwise the first row with the
    /// bought item's key gets the new state values, and its grid child, found at the same index,
    /// reloads from that row.
    /// </summary>
    private void ResultSuiShen(shopsystem.s_c_pShop_buy result)
    {
        if (curShopId != result.shopType)
        {
            return;
        }
        for (int i = 0; i < middleItemDataList.Count; i++)
        {
            if (middleItemDataList[i].itemKey == result.item.itemIndex)
            {
                middleItemDataList[i].nState = result.item.state;
                middleItemDataList[i].extState = result.item.extState;
                ShopMiddleItemView itemView = middleItem_grid.transform.GetChild(i).GetComponent<ShopMiddleItemView>();
                if (itemView != null)
                {
                    itemView.DataConfig(i);
                }
                return;
            }
        }
    }

    /// <summary>
    /// Waits one frame, then shows the remaining time through the P&amp;S_S_S_P&amp;1 tip and
    /// counts down once per WaitForSeconds_1 wait. Example: time = 3 shows 3, 2, 1 and 0 before
    /// requesting fresh panel data, whose reply starts a new countdown through RefreshPanel.
    /// </summary>
    private IEnumerator CountTime(int time)
    {
        yield return null;
        while (time >= 0)
        {
            refreshTime_lbl.text = Global.GetTip("P&S_S_S_P&1", new object[] { TimeFormatHelper.ConvertTime(time, false, false) });
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time--;
        }
        ReqPanelData();
    }

    /// <summary>
    /// Same request as SetPUI: personal shop base data for curShopId, answered in talk 21.
    /// </summary>
    private void ReqPanelData()
    {
        shopsystem.c_s_pShop_get_base_data request = new shopsystem.c_s_pShop_get_base_data();
        request.shopType = curShopId;
        Global.SendLuaMsg<shopsystem.c_s_pShop_get_base_data>(systemName, 201, request);
    }

    /// <summary>
    /// Applies the personal shop base data. Invalid input empties the row list but leaves the grid
    /// as it was. A refresh cost of -1 hides the refresh area. A reply for another shop type is
    /// dropped after the list has been cleared. The countdown restarts from nextRefreshTm, and if
    /// the show currency is not a defined item, no goods are listed.
    /// </summary>
    private void RefreshPanel(shopsystem.s_c_pShop_base_data panelData)
    {
        if (panelData == null || curSelectTagView == null || curSelectTagView.PersonalShopDB == null)
        {
            middleItemDataList = new List<ShopMiddleItemData>();
            return;
        }
        if (panelData.refreshCostNum == -1)
        {
            GameObjectExpand.AFHide(refreshUI_go);
        }
        else
        {
            GameObjectExpand.AFShow(refreshUI_go);
            // A tag with its personal shop row is known to be selected here, as checked above.
            string refreshCostId = curSelectTagView.PersonalShopDB._refresh_cost_id.ToString();
            Global.SetPrice(refreshCostId, panelData.refreshCostNum.ToString(), refreshPriceIcon_spr, refreshPriceIcon_tex, refreshPriceNum_lbl);
        }
        middleItemDataList = new List<ShopMiddleItemData>();
        if (curSelectTagView == null || curSelectTagView.PersonalShopDB == null || panelData == null || panelData.shopType != curSelectTagView.PersonalShopDB._shop_type)
        {
            return;
        }
        if (countTimeCor != null)
        {
            StopCoroutine(countTimeCor);
        }
        // A refresh time of 0 or less means no countdown, so the label is emptied.
        if (panelData.nextRefreshTm > 0)
        {
            countTimeCor = StartCoroutine(CountTime(panelData.nextRefreshTm));
        }
        else
        {
            refreshTime_lbl.text = "";
        }
        if (JsonDB.Get_itemdefDB(curSelectTagView.PersonalShopDB._show_cost_id) == null)
        {
            return;
        }
        // Rows follow the server's order, and each item id comes from the personal shop item table
        // by item index.
        for (int i = 0; i < panelData.itemList.Count; i++)
        {
            personal_shop_itemDB itemDB = JsonDB.Get_personal_shop_itemDB(panelData.itemList[i].itemIndex);
            ShopMiddleItemData data = new ShopMiddleItemData();
            data.shopId = curShopId;
            data.shopType = curShopType;
            data.itemId = itemDB._item_id;
            data.itemKey = panelData.itemList[i].itemIndex;
            data.nState = panelData.itemList[i].state;
            data.extState = panelData.itemList[i].extState;
            middleItemDataList.Add(data);
        }
        CreateShopItem();
    }

    /// <summary>
    /// Builds the personal shop tags from the personal shop base table in ascending key order and
    /// keeps only rows with _show_tag equal to 1. With no requested shop, the first tag shown is
    /// selected. Otherwise the tag whose shop type equals initShopId is selected and initShopId is
    /// consumed. A request that matches no tag selects nothing and stays pending.
    /// </summary>
    private void CreateTag()
    {
        List<int> shopTypes = JsonDB.personal_shop_baseDBDict.Keys.ToList();
        shopTypes.Sort();
        Transform tagParent = middleUpMenu_grid.transform;
        ShopUpMenuItemView selectView = null;
        int shownCount = 0;
        for (int i = 0; i < shopTypes.Count; i++)
        {
            personal_shop_baseDB baseDB = JsonDB.Get_personal_shop_baseDB(shopTypes[i]);
            if (baseDB == null || baseDB._show_tag != 1)
            {
                continue;
            }
            ShopUpMenuItemView tagView;
            if (shownCount < tagParent.childCount)
            {
                tagView = tagParent.GetChild(shownCount).GetComponent<ShopUpMenuItemView>();
                GameObjectExpand.AFShow(tagView.gameObject);
            }
            else
            {
                tagView = Global.AddWidget<ShopUpMenuItemView>(tagParent, middleUpMenuItem);
            }
            tagView.name = middleUpMenuItem.name;
            tagView.InitData(baseDB);
            if (initShopId <= 0)
            {
                if (shownCount == 0)
                {
                    selectView = tagView;
                }
            }
            else if (initShopId == baseDB._shop_type)
            {
                selectView = tagView;
                initShopId = 0;
            }
            shownCount++;
        }
        for (int i = shownCount; i < tagParent.childCount; i++)
        {
            GameObjectExpand.AFHide(tagParent.GetChild(i).gameObject);
        }
        // Repositions at once rather than on the next update, so the tag positions are right
        // before the click below.
        middleUpMenu_grid.Reposition();
        if (selectView != null)
        {
            selectView.UpMenuItemSprClick(null);
        }
    }

    /// <summary>
    /// Refreshes the first middleItemDataList.Count grid children in place; the rows and children
    /// are assumed to be aligned by index.
    /// </summary>
    private void RefreshMiddleItemShow()
    {
        for (int i = 0; i < middleItemDataList.Count; i++)
        {
            middleItem_grid.transform.GetChild(i).gameObject.GetComponent<ShopMiddleItemView>().UpdateItemInfo();
        }
    }

    private void SetShopInfo(shopsystem.shopInfo info)
    {
    }

    /// <summary>
    /// Shows the icon and amount of moneyid. The atlas sprite is used when the atlas has it;
    /// otherwise a texture is loaded from the good icon path and the sprite name is cleared. The
    /// amount comes from the currency table, or from the item count when moneyid is not a currency.
    /// The payload is ignored, so any listened message just redraws.
    /// </summary>
    private void SetMoneyId(object param = null)
    {
        string spriteName = Global.GetMoneyTypeSpriteName(moneyid);
        if (rightGoldIcon_spr.atlas != null && rightGoldIcon_spr.atlas.GetSprite(spriteName) != null)
        {
            rightGoldIcon_spr.spriteName = spriteName;
            GameObjectExpand.AFHide(rightGoldIcon_tex.gameObject);
        }
        else
        {
            UITextureParam textureParam = new UITextureParam(rightGoldIcon_tex.gameObject);
            textureParam.texturePath = AssetsManager.data_GoodIconPath + spriteName;
            textureParam.texture = rightGoldIcon_tex;
            UITextureManager.Instance.LoadTexture(textureParam, true);
            GameObjectExpand.AFShow(rightGoldIcon_tex.gameObject);
            rightGoldIcon_spr.spriteName = "";
        }
        int moneyNum = 0;
        if (Global.mInterClient.CurrencyNumDic.TryGetValue(moneyid, out moneyNum))
        {
            rightCostGold_lbl.text = StringHelper.GetMoneyShortNum(moneyNum, 0L);
        }
        else
        {
            rightCostGold_lbl.text = StringHelper.GetMoneyShortNum(ItemUtil.CountItemNumber(moneyid), 0L);
        }
        // Also refreshes the personal shop's show currency count, which uses a different item id.
        SetPShopMoney();
    }

    private void SetPShopMoney()
    {
        if (curSelectTagView != null && curSelectTagView.PersonalShopDB != null)
        {
            priceNum1_lbl.text = InterMsg.InterItemDef.GetItemNumInBag(curSelectTagView.PersonalShopDB._show_cost_id).ToString();
        }
    }

    /// <summary>
    /// Takes the money id of the first shop row whose _shopid equals curShopId. With no match,
    /// moneyid keeps its previous value, and the display is redrawn either way.
    /// </summary>
    private void SetNowShopJsonData()
    {
        foreach (KeyValuePair<int, shopDB> pair in JsonDB.shopDBDict)
        {
            if (pair.Value._shopid == curShopId)
            {
                moneyid = pair.Value._moneyid;
                break;
            }
        }
        SetMoneyId(null);
    }

    /// <summary>
    /// Groups every shop item row under its shop id. Two rows with the same _id in one shop make
    /// Dictionary.Add throw an ArgumentException.
    /// </summary>
    private void LoadItemJson()
    {
        ItemJsonDic = new Dictionary<int, Dictionary<int, shop_itemDB>>();
        foreach (shop_itemDB itemDB in JsonDB.shop_itemDBDict.Values)
        {
            if (!ItemJsonDic.ContainsKey(itemDB._shopid))
            {
                ItemJsonDic.Add(itemDB._shopid, new Dictionary<int, shop_itemDB>());
            }
            ItemJsonDic[itemDB._shopid].Add(itemDB._id, itemDB);
        }
    }

    /// <summary>
    /// Starts batched creation of the item views with creatNum entries per step.
    /// </summary>
    private void CreatShopItemNew(shopsystem.shopitem msg = null)
    {
        creatItem = StartCoroutine(WaitCreatShopItem(msg, 0, creatNum));
    }

    /// <summary>
    /// Creates one batch, waits 0.02 seconds, moves the window forward by creatNum, clamps its end
    /// to the list length and chains a new coroutine while entries remain. Example with 10 entries
    /// and batches of 4: indexes 0 to 3, then 4 to 7, then 8 and 9, after which startIndex 12 ends
    /// the chain.
    /// </summary>
    private IEnumerator WaitCreatShopItem(shopsystem.shopitem msg = null, int startIndex = 0, int endIndex = 4)
    {
        if (startIndex < msg.listInfo.Count)
        {
            CreatShopItem(msg, startIndex, endIndex);
        }
        yield return new WaitForSeconds(0.02f);
        startIndex += creatNum;
        endIndex += creatNum;
        if (endIndex > msg.listInfo.Count)
        {
            endIndex = msg.listInfo.Count;
        }
        if (creatItem != null)
        {
            StopCoroutine(creatItem);
        }
        if (startIndex < msg.listInfo.Count)
        {
            creatItem = StartCoroutine(WaitCreatShopItem(msg, startIndex, endIndex));
        }
    }

    /// <summary>
    /// The first batch, startIndex 0, resets the key map and records the list and resetmoney; later
    /// batches add to that state. Entries outside the current shop's config or type are skipped,
    /// and views of other shops are hidden after every batch.
    /// </summary>
    private void CreatShopItem(shopsystem.shopitem msg = null, int startIndex = 0, int endIndex = 8)
    {
        Transform focusTf = null;
        if (startIndex == 0)
        {
            allItemInfos = msg.listInfo;
            mMallItemDic.Clear();
            resetmoney = AFUtil.ParseInt(msg.resetmoney.ToString(), 0);
        }
        for (int index = startIndex; index < endIndex; index++)
        {
            shopsystem.itemInfo info = msg.listInfo[index];
            if (!ItemJsonDic[curShopId].ContainsKey(info.itemkey) || !GetPanelLogic().GetShopType(curShopId, curShopType))
            {
                continue;
            }
            ShowShopItem(info, index, false, ref focusTf);
        }
        HideOtherShopItems(focusTf);
    }

    /// <summary>
    /// Creates every entry in a single pass, unlike the batched version, and logs each entry's buy
    /// limits.
    /// </summary>
    private void CreateItem(shopsystem.shopitem msg = null)
    {
        mMallItemDic.Clear();
        resetmoney = AFUtil.ParseInt(msg.resetmoney.ToString(), 0);
        Transform focusTf = null;
        for (int index = 0; index < msg.listInfo.Count; index++)
        {
            shopsystem.itemInfo info = msg.listInfo[index];
            if (!ItemJsonDic[curShopId].ContainsKey(info.itemkey) || !GetPanelLogic().GetShopType(curShopId, curShopType))
            {
                continue;
            }
            ShowShopItem(info, index, true, ref focusTf);
        }
        HideOtherShopItems(focusTf);
    }

    /// <summary>
    /// Shows one server entry. A key that already has a view reuses that view. Otherwise the pool
    /// object at the entry's list position is reused, or a new one is made from the prefab, and
    /// then registered under its key and in TempList. Both paths load the same config row and
    /// server counts. The first entry whose item id equals a positive initItemId becomes the focus
    /// target.
    /// </summary>
    private void ShowShopItem(shopsystem.itemInfo info, int index, bool logLimit, ref Transform focusTf)
    {
        int itemKey = info.itemkey;
        int countLeft = info.countleft;
        int countRight = info.countright;
        if (logLimit)
        {
            GetPanelLogic().MyDebugLog("限购次数==" + countRight + "==" + countLeft);
        }
        shop_itemDB itemDB = JsonDB.Get_shop_itemDB(itemKey);
        if (itemDB == null)
        {
            return;
        }
        // Returns early when the key has no shop_itemDB row, so such entries never get a view.
        GetPanelLogic().MyDebugLog("Key==" + itemKey + "==ItemID==" + itemDB._itemid + "==ShopID==" + itemDB._shopid + "==名称==" + itemDB._name);
        int itemId = itemDB._itemid;
        ShopMiddleItemView itemView;
        if (!mMallItemDic.ContainsKey(itemKey))
        {
            GameObject itemObj;
            if (index < allShopObj.Count)
            {
                itemObj = allShopObj[index];
                GameObjectExpand.AFShow(itemObj);
            }
            else
            {
                itemObj = UnityEngine.Object.Instantiate<GameObject>(shopMiddleItem);
                allShopObj.Add(itemObj);
            }
            itemObj.name = shopMiddleItem.name;
            itemObj.transform.SetParent(middleItem_grid.transform, false);
            itemView = itemObj.transform.GetComponent<ShopMiddleItemView>();
            itemView.InitInfo(middleItem_sv, curShopId, itemId, itemKey, countLeft, countRight);
            itemView.SetJsonData(ItemJsonDic[curShopId][itemKey], this, curShopType);
            itemView.SetSeverData(countLeft, itemKey, countRight);
            TempList.Add(itemView);
            mMallItemDic.Add(itemKey, itemView);
        }
        else
        {
            itemView = mMallItemDic[itemKey];
            itemView.InitInfo(middleItem_sv, curShopId, itemId, itemKey, countLeft, countRight);
            itemView.SetJsonData(ItemJsonDic[curShopId][itemKey], this, curShopType);
            itemView.SetSeverData(countLeft, itemKey, countRight);
            GameObjectExpand.AFShow(itemView.gameObject);
        }
        middleItem_grid.repositionNow = true;
        if (focusTf == null && initItemId > 0 && initItemId == itemId)
        {
            focusTf = mMallItemDic[itemKey].transform;
        }
    }

    /// <summary>
    /// Hides every view, in the key map or in TempList, that belongs to another shop. Views of the
    /// current shop that are not in the latest list are left as they are. A found focus consumes
    /// initItemId and moves the vertical scroll bar to it.
    /// </summary>
    private void HideOtherShopItems(Transform focusTf)
    {
        foreach (ShopMiddleItemView itemView in mMallItemDic.Values)
        {
            if (itemView.GetItemShopID != curShopId)
            {
                itemView.SettingHideState();
                GameObjectExpand.AFHide(itemView.gameObject);
            }
        }
        for (int i = 0; i < TempList.Count; i++)
        {
            if (TempList[i].GetItemShopID != curShopId)
            {
                TempList[i].SettingHideState();
                GameObjectExpand.AFHide(TempList[i].gameObject);
            }
        }
        middleItem_grid.repositionNow = true;
        if (initItemId > 0 && focusTf != null)
        {
            initItemId = 0;
            middleItem_sv.verticalScrollBar.value = Global.GetScrollBarValue(middleItem_grid, middleItem_sv, focusTf);
            middleItem_sv.UpdatePosition();
        }
    }

    /// <summary>
    /// Request 100 for the goods of curShopId; talk 0 in CommonLuaMsg handles a full list reply.
    /// </summary>
    private void SendMsg()
    {
        shopsystem.C2S_ReqBuyItem request = new shopsystem.C2S_ReqBuyItem();
        request.nshopid = curShopId;
        Global.SendLuaMsg<shopsystem.C2S_ReqBuyItem>(systemName, 100, request);
    }

    /// <summary>
    /// Runs only while the map is empty, so the god power config is grouped once per panel.
    /// </summary>
    private void LoadJsonDB()
    {
        if (shopDBDic.Count > 0)
        {
            return;
        }
        foreach (GodPowerShopDB goods in JsonDB.GodPowerShopDBDict.Values)
        {
            if (shopDBDic.ContainsKey(goods._shopId))
            {
                shopDBDic[goods._shopId].Add(goods);
            }
            else
            {
                List<GodPowerShopDB> goodsList = new List<GodPowerShopDB>();
                goodsList.Add(goods);
                shopDBDic.Add(goods._shopId, goodsList);
            }
        }
    }

    /// <summary>
    /// _shopOpen holds entries such as "5;1;abc|6;2;def". Field 0 is the shop id, field 1 is an int
    /// and field 2 a string passed to InitGodPowerInfo. Without a requested shop, the first entry's
    /// id becomes initShopId. Tags are then laid out for each config shop id in ascending order,
    /// and the tag matching initShopId is selected and consumes it.
    /// </summary>
    private void CreateTagItem()
    {
        string[] shopOpenList = JsonDB.Get_GodPowerEquipPublicDB(1)._shopOpen.Split('|');
        Dictionary<int, string[]> shopOpenDic = new Dictionary<int, string[]>();
        for (int i = 0; i < shopOpenList.Length; i++)
        {
            string[] fields = shopOpenList[i].Split(';');
            int shopId = StringExpand.AFToInt(fields[0], 0);
            // A shop id listed twice in _shopOpen makes Dictionary.Add throw an ArgumentException.
            shopOpenDic.Add(shopId, fields);
            if (initShopId <= 0)
            {
                initShopId = shopId;
            }
        }
        List<int> shopIds = shopDBDic.Keys.ToList();
        shopIds.Sort();
        Transform tagParent = middleUpMenu_grid.transform;
        ShopUpMenuItemView selectView = null;
        for (int i = 0; i < shopIds.Count; i++)
        {
            ShopUpMenuItemView tagView;
            if (i < tagParent.childCount)
            {
                tagView = tagParent.GetChild(i).GetComponent<ShopUpMenuItemView>();
                GameObjectExpand.AFShow(tagView.gameObject);
            }
            else
            {
                tagView = Global.AddWidget<ShopUpMenuItemView>(tagParent, middleUpMenuItem);
            }
            int shopId = shopIds[i];
            if (!shopOpenDic.ContainsKey(shopId))
            {
                continue;
            }
            tagView.name = middleUpMenuItem.name;
            tagView.InitGodPowerInfo(shopId, StringExpand.AFToInt(shopOpenDic[shopId][1], 0), shopOpenDic[shopId][2]);
            if (initShopId <= 0)
            {
                if (i == 0)
                {
                    selectView = tagView;
                }
            }
            else if (initShopId == shopId)
            {
                selectView = tagView;
                initShopId = 0;
            }
        }
        for (int i = shopIds.Count; i < tagParent.childCount; i++)
        {
            GameObjectExpand.AFHide(tagParent.GetChild(i).gameObject);
        }
        middleUpMenu_grid.Reposition();
        if (selectView != null)
        {
            selectView.UpMenuItemSprClick(null);
        }
    }

    private void LoadShopJson(int init_shopid = 0)
    {
    }

    private void ClickTagItem(object param)
    {
    }

    /// <summary>
    /// Opens system panel 1108 with the parameter 2.
    /// </summary>
    public void GoChongZhi()
    {
        SystemOpenUtil.OpenPanel(1108, 2, false, null, 0);
    }

    /// <summary>
    /// When item 19011 is not in the item table, this logs and stops without tips. Otherwise it
    /// checks the source field and opens the item's tips.
    /// </summary>
    public void AddYinliang()
    {
        InterMsg.InterItemDef itemDef = null;
        if (!InterClient.mItemDesp2.TryGetValue(19011, out itemDef))
        {
            GetPanelLogic().MyDebugError("不存在物品id：19011");
            return;
        }
        CheckItemSourceFormat(itemDef, "19011物品来源格式错误");
        ShowItemTips(19011);
    }

    /// <summary>
    /// Unlike AddYinliang, this opens the tips for 19009 even when the item is missing and only the
    /// check is skipped.
    /// </summary>
    public void AddYuanbao()
    {
        InterMsg.InterItemDef itemDef = null;
        if (InterClient.mItemDesp2.TryGetValue(19009, out itemDef))
        {
            CheckItemSourceFormat(itemDef, "19009物品来源格式错误");
        }
        else
        {
            GetPanelLogic().MyDebugError("不存在物品id：19009");
        }
        ShowItemTips(19009);
    }

    /// <summary>
    /// _button_name holds one or more source ids separated by '|', each optionally followed by '#'
    /// and more text, and only the part before '#' has to parse as an int. Example: "12#3|45"
    /// checks "12" and "45". Each failing part logs errorText once. With a single entry, the
    /// stripped value is written back to the item definition, so "12#3" becomes "12".
    /// </summary>
    private void CheckItemSourceFormat(InterMsg.InterItemDef itemDef, string errorText)
    {
        int sourceId;
        if (itemDef._DB._button_name.Contains("|"))
        {
            string[] sources = itemDef._DB._button_name.Split('|');
            for (int i = 0; i < sources.Length; i++)
            {
                if (sources[i].Contains("#"))
                {
                    sources[i] = sources[i].Split('#')[0];
                }
                if (!int.TryParse(sources[i], out sourceId))
                {
                    GetPanelLogic().MyDebugError(errorText);
                }
            }
        }
        else
        {
            if (itemDef._DB._button_name.Contains("#"))
            {
                itemDef._DB._button_name = itemDef._DB._button_name.Split('#')[0];
            }
            if (!int.TryParse(itemDef._DB._button_name, out sourceId))
            {
                GetPanelLogic().MyDebugError(errorText);
            }
        }
    }

    private void ShowItemTips(int typeId)
    {
        Dictionary<string, object> tipsParam = new Dictionary<string, object>();
        tipsParam.Add("typeid", typeId);
        AllaNor.MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", tipsParam, true);
    }

    /// <summary>
    /// Scrolls the item list 500 units in the Up direction; LeftClick scrolls Down.
    /// </summary>
    public void RightClick(GameObject go)
    {
        Global.SetScroll(middleItem_sv, UtilScrollDic.Up, 500f);
    }

    public void LeftClick(GameObject go)
    {
        Global.SetScroll(middleItem_sv, UtilScrollDic.Down, 500f);
    }

    /// <summary>
    /// Opens the personal shop type unless it is already showing. curShopId is not reset, so
    /// CreateTag selects by initShopId or takes the first tag, and the help button stays hidden
    /// because personal shops have no help entry here.
    /// </summary>
    private void SuiShenClick()
    {
        ShopType type = ShopType.pShop;
        if (curShopType == type)
        {
            return;
        }
        curShopType = type;
        CreateTag();
        chongZhiBtn_lbl.text = Global.GetTip("T_L_P_P_2");
        ResetLeftMenuBtnState((int)type - 1);
        GameObjectExpand.AFHide(tipInfo_go);
    }

    /// <summary>
    /// Config loading and the currency switch to 19033 run before the early return, so the currency
    /// is redrawn even when the god power type is already showing.
    /// </summary>
    private void GodPowerClick()
    {
        LoadJsonDB();
        moneyid = 19033;
        SetMoneyId(null);
        ShopType type = ShopType.GodPower;
        if (curShopType == type)
        {
            return;
        }
        curShopType = type;
        CreateTagItem();
        ResetLeftMenuBtnState((int)type - 1);
        chongZhiBtn_lbl.text = Global.GetTip("T_L_P_P_2");
    }

    /// <summary>
    /// Asks the server to refresh the current personal shop with request 203.
    /// </summary>
    public void RefreshClick(GameObject go)
    {
        LoggerHelper.Debug("商城==刷新...", null, false);
        shopsystem.c_s_pShop_refresh request = new shopsystem.c_s_pShop_refresh();
        request.shopType = curShopId;
        Global.SendLuaMsg<shopsystem.c_s_pShop_refresh>(systemName, 203, request);
        PlaySound();
    }

    public void GetClick(GameObject go)
    {
        SystemOpenUtil.OpenPanel(221606, null, false, null, 0);
        PlaySound();
    }

    public void GodPowerShopClick(GameObject go)
    {
        PlaySound();
        SystemOpenUtil.OpenPanel(2215, null, false, null, 0);
    }

    /// <summary>
    /// Rebuilds only when the type changes, then moves the item list back to its start.
    /// </summary>
    public void ExchangeShopClick(GameObject go)
    {
        PlaySound();
        if (curShopType != ShopType.Change)
        {
            LeftMenuButtonEvents(ShopType.Change);
            middleItem_sv.ResetPosition();
        }
    }

    public void TipInfoClick(GameObject go)
    {
        PlaySound();
        ShowDespPanel(null);
    }

    public void CloseClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Close(panelName);
    }

    public void ShopClick(GameObject go)
    {
        PlaySound();
        if (curShopType != ShopType.Shop)
        {
            LeftMenuButtonEvents(ShopType.Shop);
            middleItem_sv.ResetPosition();
        }
    }

    public void SuiShenShopClick(GameObject go = null)
    {
        PlaySound();
        SuiShenClick();
    }

    /// <summary>
    /// Reads _buttonEvent as "label;mode;panel;param". Mode "1" opens the panel: "Go;1;500;3" opens
    /// panel 500 with 3, "Go;1;500" opens it with null, and "Go;1" does nothing. Mode "2" sends buy
    /// request 102. Without a shop row or with fewer than two fields, nothing happens.
    /// </summary>
    public void ChongZhiClick(GameObject go)
    {
        PlaySound();
        shopDB db = JsonDB.Get_shopDB(curShopId);
        if (db == null)
        {
            return;
        }
        string[] buttonEvent = db._buttonEvent.Split(';');
        if (buttonEvent.Length <= 1)
        {
            return;
        }
        if (buttonEvent[1].Equals("1"))
        {
            object openParam = null;
            if (buttonEvent.Length > 3)
            {
                openParam = StringExpand.AFToInt(buttonEvent[3], 0);
            }
            if (buttonEvent.Length > 2)
            {
                SystemOpenUtil.OpenPanel(StringExpand.AFToInt(buttonEvent[2], 0), openParam, false, null, 0);
            }
        }
        else if (buttonEvent[1].Equals("2"))
        {
            OpenTips();
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Reached through the ShopGuide message, whose payload is ignored.
    /// </summary>
    public void ShopGuide(object param)
    {
        InitGuide();
    }

    /// <summary>
    /// Registers the targets of the active shop guide steps and then advances the guide. The icon
    /// step needs at least one grid child and clicks child 0 as its action. The buy button step
    /// targets the close button, and its action closes the panel and ends the guide.
    /// </summary>
    public void InitGuide()
    {
        GuideManagerLogic guideLogic = ModelManager.Instance.Get<GuideManagerLogic>();
        bool iconGuide = guideLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.ShopPanelIcon);
        bool buyBtnGuide = guideLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.ShopPanelBuyBtn);
        if (!iconGuide && !buyBtnGuide)
        {
            return;
        }
        if (guideLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.ShopPanelIcon) && middleItem_grid.transform.childCount > 0)
        {
            guideLogic.AddGuideAllBtnDic(122702, middleItem_grid.transform.GetChild(0), () =>
            {
                middleItem_grid.transform.GetChild(0).GetComponent<ShopMiddleItemView>().BgClick(null);
            }, false);
        }
        if (guideLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.ShopPanelBuyBtn))
        {
            guideLogic.AddGuideAllBtnDic(122704, close_go.transform, () =>
            {
                CloseClick(null);
                guideLogic.EndGuide(2, 0, false);
            }, false);
        }
        guideLogic.DoNextGuideStep();
    }
}
