/*
 * One row of a scrolling shop list that shows a single item for sale and starts its purchase flow.
 * The list calls DataConfig with a row index; the row reads its entry from
 * ShopNewPanelView.middleItemDataList, clears leftover state with ResetUI, then SetChangeUI picks
 * a layout and a data source by shop type. Shop and Change rows look up a shop_itemDB record
 * through the panel logic in UpdateInitInfo, personal-shop rows read the personal shop table, and
 * GodPower rows read GodPowerShopDB. Rows are reused, so the cached record, the purchase counts
 * and the item icon view carry over between indexes until they are overwritten. Clicks on the
 * button or the background go through OnClickBuyItem to the buy flow for the current type, and
 * Update toggles a loaded effect every few seconds while the limit marker is active.
 */
using System.Collections.Generic;
using InterMsg;
using MessageLibrary;
using UnityEngine;
using XLua;
using AllaNor;

[Hotfix]
public class ShopMiddleItemView : NGUIScrollItemBase
{
    public UILabel vipLevel_lbl;
    public GameObject rP_go;
    public UILabel buyNum_lbl;
    public UILabel buyBtn_lbl;
    public GameObject hasGet_go;
    public GameObject moneyIcon_go;
    public GameObject bg_go;
    public Transform effectParent_tf;
    /// <summary>
    /// The currency icon is drawn in one of two ways: by the sprite below when its atlas has a
    /// sprite named after the currency id, otherwise by this texture loaded from the goods icon
    /// path. The code hides whichever one is not in use.
    /// </summary>
    public UITexture goldIcon_tex;
    public GameObject xianBuy_go;
    public UISprite goldIcon_spr;

    /// <summary>
    /// Returns mItemId. Depending on the shop type it is set by InitInfo, UpdateInitInfo,
    /// SetGodPowerInfoUI or SetJsonData.
    /// </summary>
    public int GetItemID
    {
        get
        {
            return mItemId;
        }
    }

    public int GetItemShopID
    {
        get
        {
            return mShopId;
        }
    }

    public int GetShopItemKey
    {
        get
        {
            return mShopItemKey;
        }
    }

    /// <summary>
    /// The button and the background both lead to the same purchase flow. Assigning with = replaces
    /// any earlier handler, so a repeated call does not stack handlers.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(buy_go).onClick = BuyClick;
        UIEventListener.Get(bg_go).onClick = BgClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    // Use this for initialization
    private void Start()
    {
        AddUIListeners();
    }

    /// <summary>
    /// Seconds counted while the effect and the limit marker are both visible; the effect is
    /// toggled each time the count reaches effTimeDistance.
    /// </summary>
    private float effTimer = 0f;
    private readonly float effTimeDistance = 3f;
    /// <summary>
    /// Stays null until the asynchronous load callback in LoadEffect runs. effIsLoad is set as soon
    /// as the load is requested, which stops a second request in that gap.
    /// </summary>
    private GameObject effectObj = null;
    private bool effIsLoad = false;

    // Update is called once per frame
    private void Update()
    {
        // At about 60 frames per second (deltaTime 0.016), the count reaches 3 after roughly 188
        // frames. SettingEffectState then runs and the count restarts from zero.
        if (effectObj != null && xianBuy_go.activeSelf)
        {
            effTimer += Time.deltaTime;
            if (effTimer >= effTimeDistance)
            {
                effTimer = 0;
                SettingEffectState();
            }
        }
        else if (effTimer != 0)
        {
            effTimer = 0;
            if (effectObj != null)
            {
                effectObj.AFShow();
            }
        }
    }

    private void OnDisable()
    {
        // A row that is enabled again begins a full new cycle instead of continuing a partial one.
        effTimer = 0;
    }

    /// <summary>
    /// A record counts as discounted when its original price differs from its price. Only then is
    /// the original-price label shown. Example: original 100 and price 80 shows the label and moves
    /// the icon to x 26, keeping its y. Equal prices hide the label and set both coordinates, with
    /// a separate position for Change shops.
    /// </summary>
    private void SetUIShowOrHide()
    {
        var canBuy = mJson._originalprice != mJson._price;
        yuanPrice_lbl.gameObject.SetActive(canBuy);
        if (canBuy)
        {
            moneyIcon_go.transform.AFSetX(26);
        }
        else if (curShopType == LogicLibrary.ShopType.Change)
        {
            moneyIcon_go.transform.AFSetXY(11, -45);
        }
        else
        {
            moneyIcon_go.transform.AFSetXY(11, -55);
        }
    }

    /// <summary>
    /// Fills the row from explicit arguments. mJson is dereferenced without a null check, so
    /// shopItemKey must exist in the panel logic's table. Unlike UpdateInitInfo, it does not call
    /// SetUIShowOrHide or SetSeverData.
    /// </summary>
    public void InitInfo(UIScrollView uIScrollView, int shopId, int shopItemId, int shopItemKey, int havetime = 0,
        int sumTime = 0)
    {
        effTimer = 0;
        if (effectObj == null && !effIsLoad)
        {
            effIsLoad = true;
            // The effect name and parent are fixed. The effect loads at most once per row
            // instance, even across reuse.
            LoadEffect("shangcheng_saoguang_effect", effectParent_tf);
        }
        // Lets a drag that starts on this row scroll the list that owns it.
        gameObject.transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
        mJson = GetPanelLogic().GetShopItemDb_shopItemKey(shopItemKey);
        mItemId = mJson._itemid;
        mShopId = shopId;
        mShopItemKey = shopItemKey;
        mMoneyid = mJson._moneyid;
        mbuyTimes = mJson._buytimes;
        this.shopItemIdN = shopItemId;
        buyType = mJson._buytimes_type;
        // Prefixes the name with a color code chosen by item quality; "[-]" closes that NGUI color
        // tag.
        var hexColorByQuality = ColorFormatHelper.GetHexColorByQuality(JsonDB.Get_itemdefDB(mJson._itemid)._quality, false, true);
        itemName_lbl.text = hexColorByQuality + mJson._name + "[-]";
        if (mJson._vip_limit > 0)
        {
            VipLevel_lbl.gameObject.AFShow();
            VipLevel_lbl.text = "V" + mJson._vip_limit;
        }
        else
        {
            VipLevel_lbl.gameObject.AFHide();
        }
        yuanPrice_lbl.text = Global.GetTip("ShopPanel_PriceTip_1", mJson._originalprice);
        curPrice_lbl.text = mJson._price.ToString();
        var moneyId = this.mMoneyid.ToString();
        // Uses the atlas sprite when the atlas has a sprite named after the currency id; otherwise
        // the texture is loaded asynchronously by path.
        if (goldIcon_spr.atlas != null && goldIcon_spr.atlas.GetSprite(moneyId) != null)
        {
            goldIcon_spr.spriteName = moneyId;
            goldIcon_tex.gameObject.AFHide();
        }
        else
        {
            var param = new UITextureParam(goldIcon_tex.gameObject);
            param.texturePath = AssetsManager.data_GoodIconPath + moneyId;
            param.texture = goldIcon_tex;
            UITextureManager.Instance.LoadTexture(param);
            goldIcon_tex.gameObject.AFShow();
            // Clearing the sprite name leaves the sprite blank, so only the texture is visible.
            goldIcon_spr.spriteName = "";
        }
        mHaveTime = havetime;
        // The total passed in as sumTime replaces the table's buy count set above.
        mbuyTimes = sumTime;
        GetItemDef();
        // Zero or less means no purchase limit, so the limit marker is hidden. Change shops never
        // show the marker here, and GetItemDef hides it for them as well.
        if (mbuyTimes <= 0)
        {
            xianBuy_go.SetActive(false);
        }
        else
        {
            if (curShopType != LogicLibrary.ShopType.Change)
            {
                xianBuy_go.SetActive(true);
            }
        }
    }

    public Transform iconParent_tf;
    public UILabel VipLevel_lbl;

    /// <summary>
    /// The shop table record for this row, shared by most methods here. It stays from the previous
    /// index until InitInfo, UpdateInitInfo or SetJsonData replaces it.
    /// </summary>
    private shop_itemDB mJson;
    public int mItemId;
    public int shopItemIdN;
    public int mShopId;
    private int mShopItemKey;
    public int mMoneyid;
    public UILabel buyTimes_lbl;
    public UILabel itemName_lbl;
    public UILabel yuanPrice_lbl;
    public UILabel curPrice_lbl;
    public GameObject buy_go;

    private InterMsg.InterItemDef mInterItemDef;
    private int mTypeId = -1;
    /// <summary>
    /// Total purchase limit; the code treats zero or less as unlimited.
    /// </summary>
    public int mbuyTimes;
    /// <summary>
    /// Handled as the remaining count: with a limit set, zero blocks buying in ShowBuyPanel.
    /// </summary>
    public int mHaveTime;
    public int buyType; //buyType 的类型要跟 buytimes_type一致。
    public LogicLibrary.ShopType curShopType = LogicLibrary.ShopType.None;
    private PubItemView pubItemData;
    private int mItemKey;
    private ShopNewPanelView mTarget;
    private int Index; //记录NguiScrollItem的下标
    private ShopMiddleItemData dataItem;
    private GodPowerShopDB godPowerdb;


    /// <summary>
    /// The scroll list calls this for each index it assigns to this reused row. ResetUI must run
    /// before SetChangeUI so that each type branch starts with the shared markers hidden.
    /// </summary>
    public override void DataConfig(int index) //刷新数据
    {
        Index = index;
        dataItem = ShopNewPanelView.middleItemDataList[Index];
        var mId = dataItem.shopId; //商店Id
        var mItemId = dataItem.itemId; //物品Id
        var wItemKey = dataItem.itemKey; //索引Id
        var mHaveTimes = dataItem.haveTimes; //限时购买-已购买次数
        var mSumTimes = dataItem.sumTimes; //限时购买-总购买次数
        curShopType = dataItem.shopType;
        ResetUI();
        SetChangeUI(curShopType);
    }

#region 商店view重用

    private void SetNoneUI()
    {
    }

    /// <summary>
    /// Reads the personal shop row by item key. If none exists, the name, icon and price keep
    /// whatever an earlier use of this row left.
    /// </summary>
    private void SetPShop()
    {
        var pshop = JsonDB.Get_personal_shop_itemDB(dataItem.itemKey);
        if (pshop != null)
        {
            var itemData = JsonDB.Get_itemdefDB(pshop._item_id);
            #region 设置名字和图标

            if (itemData != null)
            {
                var HexColor = ColorFormatHelper.GetHexColorByQuality(itemData._quality, false, true);
                itemName_lbl.text = HexColor + itemData._name;
            }

            var param = new UtilItemParam();
            param.mParent = iconParent_tf;
            param.mTypeID = pshop._item_id;
            param.mZipNum = pshop._item_num;
            // The icon view is created once and refilled with Create on later uses, so reuse does
            // not pile up icons under the parent.
            if (pubItemData != null)
            {
                pubItemData.Create(param);
            }
            else
            {
                 pubItemData = Global.uiMsgReceive.CreatPubItem(param);
            }

            #endregion

            #region

            // Uses the same sprite-or-texture choice as the other shop types, keyed by the cost
            // item id.
            if (goldIcon_spr.atlas.GetSprite(pshop._buy_cost_item_id.ToString()) != null)
            {
                goldIcon_tex.gameObject.AFHide();
                goldIcon_spr.gameObject.AFShow();
                goldIcon_spr.spriteName = pshop._buy_cost_item_id.ToString();
            }
            else
            {
                goldIcon_spr.gameObject.AFHide();
                goldIcon_tex.gameObject.AFShow();

                var uiMarketSellParam = new UITextureParam(goldIcon_tex.gameObject);
                uiMarketSellParam.texture = goldIcon_tex;
                uiMarketSellParam.texturePath = AssetsManager.data_GoodIconPath + pshop._buy_cost_item_id;
                UITextureManager.Instance.LoadTexture(uiMarketSellParam);
            }

            curPrice_lbl.text = pshop._buy_cost_item_num.ToString();
            // nState 0 shows the buy button and 1 shows the bought marker. Any other value leaves
            // both as ResetUI and SetChangeUI set them.
            switch (dataItem.nState)
            {
                case 0: //显示待购买
                    buy_go.AFShow();
                    hasGet_go.AFHide();
                    break;
                case 1: //显示已购买
                    buy_go.AFHide();
                    hasGet_go.AFShow();
                    break;
            }

            #endregion
        }

        if (mbuyTimes <= 0)
        {
            xianBuy_go.SetActive(false);
        }
        else
        {
            if (curShopType != LogicLibrary.ShopType.Change)
            {
                xianBuy_go.SetActive(true);
            }
        }
        xianBuy_go.SetActive(false);
    }

    /// <summary>
    /// Recycled rows keep state from their last index. This clears the markers that only some shop
    /// types turn on, and puts the bought marker back at y -63, because the GodPower path moves it.
    /// </summary>
    private void ResetUI()
    {
        rP_go.SetActive(false);
        hasGet_go.AFHide(); //已经购买
        buyNum_lbl.gameObject.AFHide(); //购买总次数
        xianBuy_go.AFHide(); //仙级购买
        hasGet_go.transform.AFSetY(-63); //已经购买
        VipLevel_lbl.gameObject.AFHide();
    }

    /// <summary>
    /// Shop and Change share the shop_itemDB path through UpdateInitInfo. pShop and GodPower use
    /// their own tables. None and Score only log and keep the ResetUI state, and unknown values
    /// return without changing anything.
    /// </summary>
    private void SetChangeUI(LogicLibrary.ShopType shopType)
    {
        rP_go.SetActive(false);
        switch (shopType)
        {
            case LogicLibrary.ShopType.None:
                LoggerHelper.Debug("None");
                SetNoneUI();
                break;
            case LogicLibrary.ShopType.Shop:
                LoggerHelper.Debug("shop");
                buy_go.AFHide();
                bg_go.AFShow();
                moneyIcon_go.transform.AFSetY(-61);
                UpdateInitInfo(dataItem.shopId, dataItem.itemId, dataItem.itemKey, dataItem.haveTimes, dataItem.sumTimes);
                break;
            case LogicLibrary.ShopType.Change:
                LoggerHelper.Debug("Change");
                bg_go.AFHide();
                moneyIcon_go.transform.AFSetY(-45);
                // The Change layout swaps the button sprite and resizes it to the sprite's native
                // size with MakePixelPerfect. pShop below does the same with its own sprite.
                buy_go.GetComponent<UISprite>().spriteName = "btn_sc_anniu";
                buy_go.GetComponent<UISprite>().MakePixelPerfect();
                buy_go.AFShow();
                buyBtn_lbl.transform.AFSetXY(-1, -2);
                UpdateInitInfo(dataItem.shopId, dataItem.itemId, dataItem.itemKey, dataItem.haveTimes, dataItem.sumTimes);
                break;
            case LogicLibrary.ShopType.Score:
                LoggerHelper.Debug("Score");
                break;
            case LogicLibrary.ShopType.pShop:
                buy_go.GetComponent<UISprite>().spriteName = "btn_anniu_t1_1";
                buy_go.GetComponent<UISprite>().MakePixelPerfect();
                moneyIcon_go.transform.AFSetXY(11, -45);
                buyBtn_lbl.transform.AFSetXY(0, 0);
                if (yuanPrice_lbl.gameObject.activeSelf)
                {
                    yuanPrice_lbl.gameObject.AFHide();
                }
                bg_go.AFHide();
                SetPShop();
                break;
            case LogicLibrary.ShopType.GodPower:
                moneyIcon_go.transform.AFSetY(-61);
                buy_go.AFHide();
                bg_go.AFShow();
                SetGodPowerInfoUI();
                break;
            default:
                return;
        }
    }

    /// <summary>
    /// Reads the GodPower row by item key. That row is dereferenced inside the item block and again
    /// in the limit text branch, so it must exist whenever the item exists or a limit is set.
    /// </summary>
    private void SetGodPowerInfoUI()
    {
        mItemId = dataItem.itemId;
        mShopItemKey = dataItem.itemKey;
        xianBuy_go.AFHide();
        buyNum_lbl.gameObject.AFShow();
        var itemData = JsonDB.Get_itemdefDB(dataItem.itemId);
        godPowerdb = JsonDB.Get_GodPowerShopDB(dataItem.itemKey);
        if (itemData != null)
        {
            itemName_lbl.text = ColorFormatHelper.GetHexColorByQuality(itemData._quality) + itemData._name;
            var param = new UtilItemParam();
            param.mParent = iconParent_tf;
            param.mTypeID = itemData._item_id;
            // The icon count comes from the GodPower row's own count. Clicks on the icon are
            // disabled here.
            param.mZipNum = godPowerdb._count;
            param.CanClick = false;
            if (pubItemData != null)
            {
                pubItemData.Create(param);
            }
            else
            {
                 pubItemData = Global.uiMsgReceive.CreatPubItem(param);
            }
            // Shows the price as the consumed item's id and amount in the same icon and label used
            // by the other shop types.
            Global.SetPrice(godPowerdb._consumeItemId.ToString(), godPowerdb._consumeNum.ToString(), goldIcon_spr,
                goldIcon_tex, curPrice_lbl);
        }
        // A zero total means unlimited, so a fixed tip replaces the counter. When a limit exists
        // and nothing remains, the bought marker is shown and raised to y -42; ResetUI lowers it
        // again on the next reuse.
        if (dataItem.sumTimes == 0)
        {
            buyNum_lbl.text = Global.GetTip("G_P_S_I_D_4");
            hasGet_go.AFHide();
        }
        else
        {
            if (dataItem.haveTimes <= 0)
            {
                buyNum_lbl.text = "";
                hasGet_go.AFShow();
                hasGet_go.transform.AFSetY(-42); //已经购买
            }
            else
            {
                hasGet_go.AFHide();
                var key = "";
                // The limit period picks the tip key. Example: a WEEK limit with 2 remaining of 5
                // formats the WEEK tip with 2 and 5.
                switch (godPowerdb._limitBuyType)
                {
                    case (int)ShopLimitTime_Enum.DAY:
                        key = "G_P_S_I_D_1";
                        break;
                    case (int)ShopLimitTime_Enum.WEEK:
                        key = "G_P_S_I_D_2";
                        break;
                    case (int)ShopLimitTime_Enum.MONTH:
                        key = "G_P_S_I_D_3";
                        break;
                }
                buyNum_lbl.text = Global.GetTip(key, dataItem.haveTimes, dataItem.sumTimes);
            }
        }
    }

    /// <summary>
    /// Entry point for Shop and Change rows. Unlike InitInfo, a missing record skips the display
    /// block, but the counts are still stored. It ends in SetSeverData, which rebuilds the icon a
    /// second time and also sets the limit type text.
    /// </summary>
    public void UpdateInitInfo(int shopId, int shopItemId, int shopItemKey, int havetime = 0, int sumTime = 0)
    {
        if (effectObj == null && !effIsLoad)
        {
            effIsLoad = true;
            LoadEffect("shangcheng_saoguang_effect", effectParent_tf);
        }
        mJson = GetPanelLogic().GetShopItemDb_shopItemKey(shopItemKey);

        if (mJson != null)
        {
            mItemId = mJson._itemid;
            mShopId = shopId;
            mShopItemKey = shopItemKey;
            mMoneyid = mJson._moneyid;
            mbuyTimes = mJson._buytimes;
            buyType = mJson._buytimes_type;
            if (mJson._vip_limit > 0)
            {
                VipLevel_lbl.gameObject.AFShow();
                VipLevel_lbl.text = "V" + mJson._vip_limit;
            }
            else
            {
                VipLevel_lbl.gameObject.AFHide();
            }
            var hexColorByQuality = ColorFormatHelper.GetHexColorByQuality(JsonDB.Get_itemdefDB(mJson._itemid)._quality, false, true);
            itemName_lbl.text = hexColorByQuality + mJson._name + "[-]";
            SetUIShowOrHide();
            yuanPrice_lbl.text = Global.GetTip("ShopPanel_PriceTip_1", mJson._originalprice);
            curPrice_lbl.text = mJson._price.ToString();
            var moneyId = this.mMoneyid.ToString();
            if (goldIcon_spr.atlas != null && goldIcon_spr.atlas.GetSprite(moneyId) != null)
            {
                goldIcon_spr.spriteName = moneyId;
                goldIcon_tex.gameObject.AFHide();
            }
            else
            {
                var param = new UITextureParam(goldIcon_tex.gameObject);
                param.texturePath = AssetsManager.data_GoodIconPath + moneyId;
                param.texture = goldIcon_tex;
                UITextureManager.Instance.LoadTexture(param);
                goldIcon_tex.gameObject.AFShow();
                goldIcon_spr.spriteName = "";
            }
        }

        mHaveTime = havetime;
        // sumTime replaces the buy count read from the record above, the same as in InitInfo.
        mbuyTimes = sumTime;
        GetItemDef();
        if (mbuyTimes <= 0)
        {
            xianBuy_go.SetActive(false);
        }
        else
        {
            if (curShopType != LogicLibrary.ShopType.Change)
            {
                xianBuy_go.SetActive(true);
            }
        }
        SetSeverData(mHaveTime, mShopItemKey, sumTime);
    }

    /// <summary>
    /// type comes from the record's buy-times type, stored in buyType. Values 0 to 3 each pick a
    /// tip; any other value leaves the label text unchanged.
    /// </summary>
    public void SetXianBuyTxt(int type)
    {
        switch (type)
        {
            case 0:
                buyTimes_lbl.text = Global.GetTip("shopPanel_BuyType1");
                break;
            case 1:
                buyTimes_lbl.text = Global.GetTip("shopPanel_BuyType2");
                break;
            case 2:
                buyTimes_lbl.text = Global.GetTip("shopPanel_BuyType3");
                break;
            case 3:
                buyTimes_lbl.text = Global.GetTip("shopPanel_BuyType4");
                break;
        }
    }


    /// <summary>
    /// Rereads this row's list entry at the stored Index, so DataConfig must have run first.
    /// ShowBuyTimes dereferences mJson, so a record must also be loaded.
    /// </summary>
    public void UpdateItemInfo()
    {
        var info = ShopNewPanelView.middleItemDataList[Index];
        ShowBuyTimes(info.haveTimes, info.sumTimes);
    }


    /// <summary>
    /// Builds the item icon from the cached record and does nothing while mJson is null. If the
    /// client's item table has the type, the name is recolored with the equipment label color. In
    /// every branch below, the count shown on the icon is overwritten.
    /// </summary>
    private void GetItemDef()
    {
        if (mJson == null)
        {
            return;
        }
        mTypeId = mJson._itemid;
        if (InterClient.mItemDesp2.ContainsKey(mTypeId))
        {
            mInterItemDef = InterClient.mItemDesp2[mTypeId];
            if (InterClient.mItemDesp2.ContainsKey(mInterItemDef._DB._item_id))
            {
                itemName_lbl.text = EquipUtil.GetEffectLabelColor(mInterItemDef._DB._quality) +
                                    mInterItemDef._DB._name + "[-]";
            }
        }
        var param = new UtilItemParam();
        param.CanClick = true;
        param.BgClick = delegate(PubItemView pubItemViewTemp) { ItemIconClick(pubItemViewTemp); };
        param.mParent = iconParent_tf;
        param.mTypeID = mTypeId;
        // The tag is shown for type ids of 20000 and above.
        param.ShowTag = (mTypeId >= 20000);
        param.mZipNum = mJson._buypile;
        if (curShopType == LogicLibrary.ShopType.Change)
        {
            xianBuy_go.SetActive(false);
            // With a limit set, the icon always shows the limit next to the compared remaining
            // count. Example: limit 5 with 3 remaining gives mZipNum 5 and mComparNum 3. Without a
            // limit, counts are hidden.
            if (mbuyTimes > 0)
            {
                param.mAlwaysShowNum = true;
                param.mZipNum = mbuyTimes;
                param.mComparNum = mHaveTime;
                param.ShowComparNum = true;
            }
            else
            {
                param.mAlwaysShowNum = false;
                param.mZipNum = 0;
                param.mComparNum = 0;
                param.ShowComparNum = false;
            }
        }
        else if (curShopType == LogicLibrary.ShopType.Shop)
        {
            if (mbuyTimes > 0)
            {
                param.mZipNum = mbuyTimes;
                param.mComparNum = mHaveTime;
                param.ShowComparNum = true;
                param.mAlwaysShowNum = true;
            }
            else
            {
                param.mAlwaysShowNum = false;
                param.mZipNum = 0;
                param.mComparNum = 0;
                param.ShowComparNum = false;
            }
        }
        else
        {
            param.mAlwaysShowNum = false;
            param.mZipNum = 0;
            param.mComparNum = 0;
            param.ShowComparNum = false;
        }

        if (pubItemData == null)
        {
             pubItemData = Global.uiMsgReceive.CreatPubItem(param);
        }
        else
        {
            pubItemData.Create(param);
        }
        // Runs after the counts are stored, because its check reads mHaveTime.
        RefreshRpShowState();
    }

    /// <summary>
    /// Blanks the name and original price and hides the limit marker. Nothing else on the row is
    /// reset.
    /// </summary>
    public void SettingHideState()
    {
        itemName_lbl.text = "";
        yuanPrice_lbl.text = "";
        xianBuy_go.SetActive(false);
    }
    
    /// <summary>
    /// Asks for item tips using the type id stored by GetItemDef. It stays -1 until GetItemDef has
    /// run with a record.
    /// </summary>
    private void ItemIconClick(PubItemView view)
    {
        var dic = new Dictionary<string, object>();
        dic.Add("typeid", mTypeId);
        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dic, false);
    }

    /// <summary>
    /// Expects the keys "dataParam", "target" and "shopType" holding values of the cast types. A
    /// missing key or a wrong type throws.
    /// </summary>
    private void SetJsonData(object param)
    {
        var dicParam = (Dictionary<string, object>) param;
        this.mJson = (shop_itemDB) dicParam["dataParam"];
        this.mTarget = (ShopNewPanelView) dicParam["target"];
        curShopType = (LogicLibrary.ShopType) dicParam["shopType"];
        mItemKey = mJson._id;
        mItemId = mJson._itemid;
        mShopId = mJson._shopid;
        mMoneyid = mJson._moneyid;
        int HideFlag = mJson._firstappear;
    }

    /// <summary>
    /// Acts only when the message's item key matches mItemKey, which SetJsonData sets from the
    /// record id.
    /// </summary>
    public void SetSeverData(object param)
    {
        var dicParam = (Dictionary<string, object>) param;
        if (mItemKey == (int) dicParam["itemkey"])
        {
            int haveTime = (int) dicParam["havetime"];
            int sumTime = (int) dicParam["sumTime"];

            var msgDic = new Dictionary<string, object>();
            msgDic.Add("havetime", haveTime);
            msgDic.Add("sumTime", sumTime);
        }
    }

    public void ShowBuyTimes(object param)
    {
        var dicParam = (Dictionary<string, object>) param;
        int haveTime = (int) dicParam["havetime"];
        int sumTime = (int) dicParam["sumTime"];
    }


    /// <summary>
    /// Called from Update once each effTimeDistance. It does nothing unless the limit marker is
    /// active and the effect has loaded.
    /// </summary>
    private void SettingEffectState()
    {
        if (xianBuy_go.activeSelf && effectObj != null)
        {
            effectObj.AFHideShow();
        }
    }

    /// <summary>
    /// The cast gives null if the message is not a Dictionary&lt;string, int&gt;, and the indexer
    /// then throws. Local-get money messages are ignored, and only a change to this row's currency
    /// updates the price.
    /// </summary>
    private void ItemChange(object param)
    {
        var lDic = param as Dictionary<string, int>;
        if (lDic["clientmsg"] == (int) MONEY_CLIENT_MSG.LOCAL_GET)
        {
            return;
        }
        if (lDic["typeID"] == mMoneyid)
        {
            ShowMoney();
        }
    }

    /// <summary>
    /// For the CITYPAY shop with a real discount, both prices are shown as plain numbers. The
    /// COMPETESHOP shop shows the bag count against the price, red when short. Example: 30 owned
    /// for a price of 50 gives "[FF0000FF]30[-]/50", while 60 owned gives "60/50".
    /// </summary>
    private void ShowMoney()
    {
        if (mShopId == (int) ShopType_Enum.TYPE_CITYPAY && mJson._originalprice > mJson._price)
        {
            yuanPrice_lbl.text = mJson._originalprice.ToString();
            curPrice_lbl.text = mJson._price.ToString();
        }
        else if (mShopId == (int) ShopType_Enum.TYPE_COMPETESHOP)
        {
            int haveNum = InterItemDef.GetItemNumInBag(mMoneyid);
            if (haveNum < mJson._price)
            {
                curPrice_lbl.text = "[FF0000FF]" + haveNum.ToString() + "[-]/" + mJson._price;
            }
            else
            {
                curPrice_lbl.text = haveNum.ToString() + "/" + mJson._price;
            }
        }
        else
        {
            curPrice_lbl.text = mJson._price.ToString();
        }
    }

    /// <summary>
    /// The marker appears only for Shop rows whose record is free (price zero or less), that still
    /// have purchases remaining, and whose VIP limit the player meets. Example: price 0, 1
    /// remaining, VIP 3 against a limit of 2 shows it.
    /// </summary>
    private void RefreshRpShowState()
    {
        if (curShopType == LogicLibrary.ShopType.Shop)
        {
            if (mJson != null && mJson._price <= 0 && mHaveTime > 0)
            {
                if (Global.mInterClient.mMainCharacter.mVipLevel >= mJson._vip_limit)
                {
                    rP_go.SetActive(true);
                }
                else
                {
                    rP_go.SetActive(false);
                }
            }
            else
            {
                rP_go.SetActive(false);
            }
        }
        else
        {
            rP_go.SetActive(false);
        }
    }

    /// <summary>
    /// The tip text key is built from the currency id. The right button runs OpenChongZhi.
    /// </summary>
    private void GoldNotEnoughTip(int goldId)
    {
        var type = goldId;
        var param = new TipParam();
        param.LButtonFont = Global.GetTip("C_cancel2");
        param.Text = Global.GetTip("Wing_GoldTip_" + type);
        param.RButtonFont = Global.GetTip("B_S_P_3");
        param.RCallBack = OpenChongZhi;
        MsgDispatch.SendMsg(DGlobal.MSG_COMMON_TIP_DATA, param,true);
    }

    private void OpenChongZhi()
    {
        SystemOpenUtil.OpenPanel((int) SysOpen_Enum.CITY_VOUCHER, (int) PayActiveType.ACTIVE_TYPE_FIRSTNEW);

    }

#endregion

    /// <summary>
    /// Fetches the panel logic from ModelManager on first use and caches it in panelLogic.
    /// </summary>
    private LogicLibrary.ShopNewPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<LogicLibrary.ShopNewPanelLogic>();
        }
        return panelLogic;
    }

    private LogicLibrary.ShopNewPanelLogic panelLogic = null;

    /// <summary>
    /// The load finishes through a callback. If an effect was already stored, the new instance is
    /// destroyed, so the row keeps only one. A null parent requests nothing, and because effIsLoad
    /// is already set, no later load is tried.
    /// </summary>
    private void LoadEffect(string effectName = "", Transform effTran = null)
    {
        if (effTran != null)
        {
            var param = new UIEffectParam();
            param.effectName = effectName;
            param.uiCenterSprite = effTran.GetComponent<UISprite>();
            param.parentTf = effTran;
            param.loadDoneAction = delegate (GameObject effobj)
            {
                if (effectObj != null)
                {
                    GameObject.Destroy(effobj);
                }
                else
                {
                    effectObj = effobj;
                }
            };
            UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);
        }
    }

    /// <summary>
    /// Ignores its argument and applies the same limit check as the parameterless overload. The
    /// message is "itemId_shopId_remaining", for example "1001_3_2".
    /// </summary>
    public void ShowBuyPanel(object param)
    {
        if (mbuyTimes != 0 && mHaveTime == 0)
        {
            Global.Alert(Global.GetTip("M_D_H_I_L_10796"), false);
            return;
        }
        string str = mItemId.ToString() + "_" + mShopId.ToString() + "_" + mHaveTime.ToString();
        MsgDispatch.SendMsg(DGlobal.MSG_BUYTIPS_DATA, str,true);
    }

    /// <summary>
    /// Of its arguments, only the shop type is stored on the row.
    /// </summary>
    public void SetJsonData(shop_itemDB dataParam, ShopNewPanelView target, LogicLibrary.ShopType shop_type)
    {
        var dic = new Dictionary<string, object>();
        dic.Add("this", this);
        dic.Add("dataParam", dataParam);
        dic.Add("target", target);
        dic.Add("shopType", shop_type);
        curShopType = shop_type;
    }

    /// <summary>
    /// Stores the remaining and total counts, with sumTime as the final total. It then refreshes
    /// the limit type text from buyType and rebuilds the icon.
    /// </summary>
    public void SetSeverData(int havetime = 0, int itemkey = 0, int sumTime = 0)
    {
        var dic = new Dictionary<string, object>();
        dic.Add("this", this);
        dic.Add("havetime", havetime);
        dic.Add("itemkey", itemkey);
        dic.Add("sumTime", sumTime);
        GetPanelLogic().MyDebugLog("限购次数==" + sumTime.ToString());
        if (mJson != null) mbuyTimes = mJson._buytimes;
        mHaveTime = havetime;
        mbuyTimes = sumTime;
        SetXianBuyTxt(buyType);
        GetItemDef();
    }


    /// <summary>
    /// Dereferences mJson, so a record must be loaded. The end result is the same as SetSeverData
    /// without the debug log.
    /// </summary>
    public void ShowBuyTimes(int haveTime, int sumTime)
    {
        var dic = new Dictionary<string, object>();
        dic.Add("this", this);
        dic.Add("havetime", haveTime);
        dic.Add("sumTime", sumTime);

        mbuyTimes = mJson._buytimes;
        mHaveTime = haveTime;
        mbuyTimes = sumTime;
        SetXianBuyTxt(buyType);
        GetItemDef();
    }

    /// <summary>
    /// Sends the personal shop buy request through the Lua message channel, with the shop type and
    /// the row's item key as the index. Nothing is sent when the key has no row.
    /// </summary>
    private void BuyPShopItem()
    {
        var pshop = JsonDB.Get_personal_shop_itemDB(dataItem.itemKey);
        if (pshop != null)
        {
            var param = new shopsystem.c_s_pShop_buy();
            param.shopType = pshop._shop_type;
            param.itemIndex = dataItem.itemKey;
            Global.SendLuaMsg(Global.MODULE_SHOP, (int) shopsystem.c_s_pShop_buy.ID, param);
        }
    }

    /// <summary>
    /// With a limit set and nothing remaining, only an alert is shown. Example: mbuyTimes 5 with
    /// mHaveTime 0 alerts, while 5 with 2 sends "itemId_shopId_2".
    /// </summary>
    public void ShowBuyPanel()
    {
        LoggerHelper.Debug("商城系统===购买总次数=="+ mbuyTimes + "==限购次数==" +mHaveTime);
        int ms;
        if (!Global.mInterClient.CurrencyNumDic.TryGetValue(mMoneyid, out ms))
        {
            ms = ItemUtil.CountItemNumber(mMoneyid);
        }
        if (mbuyTimes != 0 && mHaveTime == 0)
        {
            Global.Alert(Global.GetTip("M_D_H_I_L_10796"), false);
            return;
        }
        string str = mItemId.ToString() + "_" + mShopId.ToString() + "_" + mHaveTime.ToString();
        MsgDispatch.SendMsg(DGlobal.MSG_BUYTIPS_DATA, str,true);
    }

    /// <summary>
    /// The purchase cap is the smaller of the remaining limit and what the bag can pay for; with no
    /// limit it is only what the bag can pay for. Example: 3 remaining, 10 of the consumed item, 4
    /// per unit gives 10 / 4 = 2, so the cap is 2. _consumeNum must be non-zero because it is the
    /// divisor.
    /// </summary>
    private void BuyGodPowerItem()
    {
        var param = new LogicLibrary.BuySellItemData();
        param.typeID = dataItem.itemId;
        var limit = -1;
        if (dataItem.sumTimes > 0)
        {
            limit = dataItem.haveTimes;
        }
        var affordNum = InterItemDef.GetItemNumInBag(godPowerdb._consumeItemId) / godPowerdb._consumeNum;
        if (limit < 0 || limit > affordNum)
        {
            limit = affordNum;
        }
        param.limitNum = limit;
        param.price = godPowerdb._consumeNum; //单价
        param.consumeItemId = godPowerdb._consumeItemId; //消耗货币
        // The purchase limit is passed for every limit type except FARSERVER, which is sent as -1.
        param.buyTimes = godPowerdb._limitBuyType != (int)ShopLimitTime_Enum.FARSERVER ? godPowerdb._limitNum : -1; //限购数量
        param.initNum = 1; //1 ~ 最大数量
        param.param = new object[] {godPowerdb._goodsId}; //携带参数
        MsgDispatch.SendMsg(DGlobal.MSG_BUYTIPS_DATA, param,true);
    }

    /// <summary>
    /// Any type that is not pShop or GodPower, including Shop and Change, goes through
    /// ShowBuyPanel.
    /// </summary>
    private void OnClickBuyItem()
    {
        if (curShopType == LogicLibrary.ShopType.pShop)
        {
            BuyPShopItem();
        }else if (curShopType == LogicLibrary.ShopType.GodPower)
        {
            BuyGodPowerItem();
        }
        else
        {
            ShowBuyPanel();
        }
    }

    /// <summary>
    /// Background and button clicks behave the same: each plays the sound and then starts the
    /// purchase for the current shop type.
    /// </summary>
    public void BgClick(GameObject go)
    {
        PlaySound();
        OnClickBuyItem();
    }

    public void BuyClick(GameObject go)
    {
        PlaySound();
        OnClickBuyItem();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
