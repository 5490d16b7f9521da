/*
 * Drives a buy/sell popup through string-keyed MsgDispatch messages. The constructor picks which
 * init and buy handlers to register by checking which panel GameObject currently exists. Awake
 * stores the BuySellData view and resets it, and an AFUIInit variant then turns the incoming
 * parameter (a string, a NotifyGoodCount, a dictionary, a BuySellItemData or a GangShopItemView)
 * into the shared fields mTypeID, mGoodDate, mPrice, BuyTime and limitNum. The quantity handlers
 * move mNum against limitNum and call SetNumPrice to redraw the count and total, and the chosen
 * buy handler builds a request from the same fields. Init messages must follow Awake, and
 * OnDestroy removes every listener any constructor branch could add.
 */
namespace LogicLibrary
{
	using System.Collections.Generic;
	using XLua;
	using GameActivity;
	using UnityEngine;
	using ProtoBuf;
	using System.Text;
	using GameActivity2;
	using System;
	using DataLibrary;
	using ObnoRio;
	using AllaNor;
	using GodPowerEquip;
	using ProtoBuf.Meta;
	using shopsystem;
	using UnityEngine.Video;
	using UnityEngine.UI;
	using DG.Tweening;
	using Debug = UnityEngine.Debug;
	using IO = System.IO;
	
	
	/// <summary>
	/// 购买逻辑
	/// 所有购买出售面板的调用 目前通过MsgDispatch
	/// </summary>
	public class BuySellLogic
	{
		/// <summary>
		/// The protocol good being bought. When it is non-null, Buy_Click and the Lua, JYT and
		/// donation buy handlers send its nID. The string and gang-shop init paths reset it to
		/// null.
		/// </summary>
		private NotifyGoodCount good; // 要买的商品
		/// <summary>
		/// Filled from the second underscore field of a string init, or from goodsId in the custom
		/// welfare dictionary, which Buy_CustomBuiltWelfare_Click sends as the goods key.
		/// </summary>
		int mShopID;//道具所在的商店ID
		/// <summary>
		/// Key into InterClient.mItemDesp2 for the item definition; init paths set it before the
		/// icon, name and price are drawn.
		/// </summary>
		int mTypeID;//物品ID
		/// <summary>
		/// Shop row describing the good. String inits look it up in JsonDB.shop_itemDBDict; the
		/// other paths build it in memory. Its _moneyid selects the currency that GetNumPrice and
		/// SetNumPrice price against.
		/// </summary>
		shop_itemDB mGoodDate;
		/// <summary>
		/// Item definition resolved from mTypeID; ShowName and the icon loading read its _DB, so it
		/// has to be assigned before they run.
		/// </summary>
		InterMsg.InterItemDef mInterItemDef;
		/// <summary>
		/// Quantity currently chosen. Reduce_Click never lowers it below 1, and Add_Click never
		/// raises it past limitNum.
		/// </summary>
		int mNum;
		/// <summary>
		/// -1 means no purchase count applies, and ShowName then shows the bag count. A positive
		/// value is shown as the remaining count and also caps limitNum. A value of 0 shows tip
		/// B_S_L_11000.
		/// </summary>
		int BuyTime;//购买次数
		/// <summary>
		/// Upper bound for mNum, usually the affordable units (owned amount divided by unit price)
		/// clipped by BuyTime. Init paths raise it to at least 1 and tint the price red when not
		/// even one unit is affordable.
		/// </summary>
		int limitNum;//个人最大购买量
		/// <summary>
		/// Unit price; SetNumPrice multiplies it by mNum for the displayed total.
		/// </summary>
		int mPrice;
		/// <summary>
		/// View component received with BuySell_Awake; every widget read and write goes through it.
		/// </summary>
		BuySellData BuySell;
		/// <summary>
		/// Instance created by SetShenHunPrefab under the icon. It is destroyed before a
		/// replacement is made and again in OnDestroy.
		/// </summary>
		GameObject mShenhunItem;//神魂附加的特效
		/// <summary>
		/// Fourth underscore field of a string init, when that field does not contain "true".
		/// Buy_Click refuses a godhood purchase while it is 0 or less.
		/// </summary>
		private int mGodHoodBagMaxNum;
		/// <summary>
		/// 购买限时物品(英灵，仙器)
		/// </summary>
		BuySellItemData curSellItemData;

		//帮派酒坊道具的数据
		GangShopItemView gangShopItem;
		/// <summary>
		/// Taken from the "activetyId" dictionary key in AFUIInit and sent as actType by
		/// Buy_Rank_Click.
		/// </summary>
		int activetyId; //活动ID;
        /// <summary>
        /// Set by TreasuresTowerPanel_AFUIInit_Add when its parameter is a dictionary.
        /// Buy_TreasuresTowerPanel reads it to decide between the tower request and plain
        /// Buy_Click.
        /// </summary>
        bool isTreasuresTowerPanel;
        /// <summary>
        /// Same role as the tower flag, but set by CustomBuiltWelfare_AFUIInit_Add and read by
        /// Buy_CustomBuiltWelfare_Click.
        /// </summary>
        bool isCustomBuiltWelfarePanel;

        /// <summary>
        /// Only one init/buy handler pair is registered, chosen by the first panel object
        /// GameObject.Find locates, in this order. The opening panel must already exist in the
        /// scene when this runs; if none is found, the generic AFUIInit and Buy_Click pair is used.
        /// </summary>
        public BuySellLogic()
{
	// Starts at -1 so that, until an init supplies a purchase count, ShowName shows the bag
	// quantity.
	BuyTime = -1;
            isTreasuresTowerPanel = false;
            isCustomBuiltWelfarePanel = false;
            if (GameObject.Find("ganenpanel") != null)
	{
		MsgDispatch.AddListener("BuySell_AFUIInit", AFUIInitLua);
		MsgDispatch.AddListener("BuySell_Buy_Click", Buy_ClickLua);
	}
	else if (GameObject.Find("DonationPointsPanel(Clone)") != null)
	{
		MsgDispatch.AddListener("BuySell_AFUIInit", AFUIInit_DonationPoints);
		MsgDispatch.AddListener("BuySell_Buy_Click", Buy_Click_DonationPoints);
	}
	else if (GameObject.Find("HDRankPanel") != null)
	{
		MsgDispatch.AddListener("BuySell_AFUIInit", AFUIInit);
		MsgDispatch.AddListener("BuySell_Buy_Click", Buy_Rank_Click);
	}
	else if (GameObject.Find("mergeRankPanel") != null)
	{
		MsgDispatch.AddListener("BuySell_AFUIInit", AFUIInit);
		MsgDispatch.AddListener("BuySell_Buy_Click", Buy_Rank_Click);
	}
	else if (GameObject.Find("DayDayUpExchangePanel") != null)
	{
		MsgDispatch.AddListener("BuySell_AFUIInit", AFUIInit);
		MsgDispatch.AddListener("BuySell_Buy_Click", Buy_JYT_Click);
	}
    else if (GameObject.Find("TreasuresTowerPanel") != null)
    {
        MsgDispatch.AddListener("BuySell_AFUIInit", TreasuresTowerPanel_AFUIInit_Add);
        MsgDispatch.AddListener("BuySell_Buy_Click", Buy_TreasuresTowerPanel);
    }
    else if (GameObject.Find("CustomBuiltWelfarePanel") != null)
    {
                MsgDispatch.AddListener("BuySell_AFUIInit", CustomBuiltWelfare_AFUIInit_Add);
                MsgDispatch.AddListener("BuySell_Buy_Click", Buy_CustomBuiltWelfare_Click);
            }
    else
	{
		MsgDispatch.AddListener("BuySell_AFUIInit", AFUIInit);
		MsgDispatch.AddListener("BuySell_Buy_Click", Buy_Click);
	}
	// These listeners are shared by every panel branch. OnDestroy removes them together with each
	// possible panel-specific pair.
	MsgDispatch.AddListener("BuySell_Awake", Awake);
	MsgDispatch.AddListener("BuySell_OnDestroy", OnDestroy);

	MsgDispatch.AddListener("BuySell_Item_Click", Item_Click);
	MsgDispatch.AddListener("BuySell_Reduce_Click", Reduce_Click);
	MsgDispatch.AddListener("BuySell_Add_Click", Add_Click);
	MsgDispatch.AddListener("BuySell_Max_Click", Max_Click);
	MsgDispatch.AddListener("BuySell_numInput_Click", numInput_Click);
	MsgDispatch.AddListener("BuySell_Sell_Click", Sell_Click);
	MsgDispatch.AddListener("BuySell_ReCharge_Click", ReCharge_Click);
	MsgDispatch.AddListener("BuySell_Resource_Click", Resource_Click);
	MsgDispatch.AddListener("BuySell_Close_Click", Close_Click);
	MsgDispatch.AddListener("Numkeyboard_CompleteEnter", CompleteEnter);
	MsgDispatch.AddListener("Numkeyboard_MaxInputAlert", MaxInputAlert);
	MsgDispatch.AddListener("BuySell_SetShenHunPrefab", SetShenHunPrefab);
}

        private void CustomBuiltWelfare_AFUIInit_Add(object param)
        {
            // The assignment records whether the parameter is a dictionary and tests it in one
            // step. Any other type falls through to the generic AFUIInit, and the buy handler
            // later reads the same flag.
            if (isCustomBuiltWelfarePanel = param.GetType() == typeof(Dictionary<string, object>))
            {
                var dict = param as Dictionary<string, object>;
                // All five keys are required; if any is missing nothing is initialised and the
                // view keeps its Awake defaults.
                if (dict.TryGetValue("goodsId", out var goodsId) && dict.TryGetValue("itemID", out var itemID)
                    && dict.TryGetValue("useItemNum", out var useItemNum) && dict.TryGetValue("useItemID", out var useItemID) && dict.TryGetValue("nCanBuyTimes", out var nCanBuyTimes))
                {
                    // goodsId goes into mShopID because Buy_CustomBuiltWelfare_Click sends mShopID
                    // as the goods key.
                    mShopID = Convert.ToInt32(goodsId);
                    mTypeID = Convert.ToInt32(itemID);
                    // useItemNum is the per-purchase cost counted in units of the useItemID item.
                    mPrice = Convert.ToInt32(useItemNum);
                    int itemId = Convert.ToInt32(useItemID);
                    int buyTimes = Convert.ToInt32(nCanBuyTimes);
                    BuySell.mPrice.color = ColorFormatHelper.CreateColor(56, 20, 20, 255);
                    // BuyTime keeps the raw nCanBuyTimes for ShowName, while limitNum below
                    // receives the clamped value.
                    BuyTime = buyTimes;
                    // Affordable purchases are whole multiples of the price from the bag count;
                    // for example, 25 held at a price of 10 gives 2. mPrice has to be non-zero
                    // here.
                    int canBuyTimes = InterMsg.InterItemDef.GetItemNumInBag(itemId) / mPrice;
                    // A negative nCanBuyTimes, or one above what the bag can pay for, is replaced
                    // by the affordable count. For example, nCanBuyTimes 5 with 2 affordable gives
                    // 2, and -1 with 2 affordable also gives 2.
                    if (buyTimes < 0 || buyTimes > canBuyTimes)
                    {
                        buyTimes = canBuyTimes;
                    }
                    // When nothing is affordable, the cap still becomes 1 so the quantity selector
                    // works, and the red price marks the shortfall.
                    if (buyTimes <= 0)
                    {
                        BuySell.mPrice.color = ColorFormatHelper.GetUIColor(UtilUIColor.Red);
                        buyTimes = 1;
                    }
                    mNum = 1;
                    limitNum = buyTimes;
                    // The price icon is the consumed item's sprite, named by its numeric id.
                    DynamicIconAtlasManager._instance.SetSprite(itemId.ToString(), BuySell.mPriceType);
                    mInterItemDef = InterClient.mItemDesp2[mTypeID];
                    EquipUtil.AddItemEffect(BuySell.mQua, mInterItemDef._DB._quality);
                    UITextureParam iCON = new UITextureParam(BuySell.mICON.gameObject);
                    iCON.texturePath = AssetsManager.data_GoodIconPath + mInterItemDef._DB._icon_id;
                    iCON.texture = BuySell.mICON;
                    UITextureManager.Instance.LoadTexture(iCON);
                    // ShowName has to follow the mInterItemDef assignment because it reads the
                    // definition and BuyTime.
                    ShowName();
                    SetNumPrice(mNum, mPrice);
                }
            }
            else
            {
                AFUIInit(param);
            }
        }

        private void TreasuresTowerPanel_AFUIInit_Add(object param)
        {
            // Same combined assign-and-test as the welfare init; a non-dictionary parameter goes
            // to AFUIInit.
            if (isTreasuresTowerPanel = param.GetType() == typeof(Dictionary<string, object>))
            {
                var dict = param as Dictionary<string, object>;
                int index = 0;
                if (dict.TryGetValue("id", out var id) && dict.TryGetValue("itemIndex", out var itemIndex)
                    && dict.TryGetValue("price", out var price))
                {
                    // itemIndex becomes the row id, which Buy_TreasuresTowerPanel later splits
                    // into a thousands part and a remainder.
                    index = Convert.ToInt32(itemIndex);
                    mTypeID = Convert.ToInt32(id);
                    mPrice = Convert.ToInt32(price);
                    // Without a BuyTime key, both the purchase count and the cap default to 1.
                    if (dict.TryGetValue("BuyTime", out var buyTime))
                    {
                        this.BuyTime = Convert.ToInt32(buyTime);
                        limitNum = this.BuyTime;
                    }
                    else
                    {
                        this.BuyTime = 1;
                        limitNum = 1;
                    }

                    // No shop table row is used for this panel, so a minimal row is built with
                    // currency 19009 and _buypile 1. Other columns, including _maxbuycount, are
                    // left as the new object has them.
                    mGoodDate = new shop_itemDB();
                    mGoodDate._id = index;
                    mGoodDate._moneyid = 19009;
                    mGoodDate._buypile = 1;
                    // If mTypeID has no definition, mInterItemDef keeps whatever it held before
                    // this call.
                    if (InterClient.mItemDesp2.TryGetValue(mTypeID, out var Value))
                    {
                        mInterItemDef = Value;
                    }
                    EquipUtil.AddItemEffect(BuySell.mQua, mInterItemDef._DB._quality);
                    // Godhood items have their icon texture cleared instead of loaded from the
                    // goods icon path.
                    if (InterMsg.InterItemDef.IsGodHood(mTypeID))
                    {
                        UITextureManager.Instance.ClearTexture(BuySell.mICON);
                    }
                    else
                    {
                        UITextureParam iCON = new UITextureParam(BuySell.mICON.gameObject);
                        iCON.texturePath = AssetsManager.data_GoodIconPath + mInterItemDef._DB._icon_id;
                        iCON.texture = BuySell.mICON;
                        UITextureManager.Instance.LoadTexture(iCON);
                    }
                    // The presence of DuiHuan, whatever its value, switches to an exchange layout:
                    // the 4_Price child is hidden and otherTip shows a maximum.
                    if (dict.TryGetValue("DuiHuan", out _))
                    {
                        Global.FindChild(BuySell.transform, "4_Price").gameObject.SetActive(false);
                        var otherTip = Global.FindChild(BuySell.transform, "otherTip").GetComponent<UILabel>();
                        if (dict.TryGetValue("canBuyMax", out var cBmax))
                        {
                            // The tip is formatted with limitNum before canBuyMax replaces it, so
                            // the tip text carries the BuyTime-derived value. When DuiHuan is
                            // present without canBuyMax, ShowName is not called at all.
                            otherTip.text = Global.GetTip("Max_change_Tip", limitNum);
                            ShowName();
                            limitNum = Convert.ToInt32(cBmax);
                        }
                    }
                    else
                    {
                        ShowName();
                    }
                    SettingGoldIcon(Global.GetMoneyTypeSpriteName(mGoodDate._moneyid));
                    BuySell.mPrice.color = ColorFormatHelper.GetUIColor(UtilUIColor.Brown_Dark);
                    // Clamp order: a cap below 1 becomes 1 with a red price. Otherwise BuyTime 0
                    // takes the cap from the built row's _maxbuycount, and a positive BuyTime
                    // limits it; for example, limitNum 8 with BuyTime 3 gives 3.
                    if (limitNum < 1)
                    {
                        limitNum = 1;
                        BuySell.mPrice.color = ColorFormatHelper.GetUIColor(UtilUIColor.Red);
                    }
                    else if (BuyTime == 0)
                    {
                        limitNum = mGoodDate._maxbuycount; //表格中购买物品个数上限
                    }
                    else if (BuyTime > 0)
                    {
                        if (limitNum > BuyTime)
                        {
                            limitNum = BuyTime;
                        }
                    }
                    mNum = 1;
                    SetNumPrice(mNum, mPrice);
                }
            }
            else
            {
                AFUIInit(param);
            }
        }

        private void AFUIInit_DonationPoints(System.Object param)
        {
            //接收数据初始
            if (param != null)
            {
                Dictionary<string, object> dic = (Dictionary<string, object>)param;
                object info;
                object personScore;

                // Both keys are required, and personScore must be a boxed int for the direct
                // unboxing cast on the next lines.
                if (dic.TryGetValue("info", out info) &&
                    dic.TryGetValue("personScore", out personScore))
                {
                    NotifyGoodCount notifyGoodCount = (NotifyGoodCount)info;
                    int personScroeNum = (int)personScore;
                    // A score of 0 skips initialisation entirely, so good and the view keep their
                    // earlier state.
                    if (notifyGoodCount != null && personScroeNum != 0)
                    {
                        // The incoming message is copied into a fresh NotifyGoodCount, so the good
                        // held here is a separate object from info.
                        good = new NotifyGoodCount();
                        good.nID = notifyGoodCount.nID;
                        good.nItemID = notifyGoodCount.nItemID;
                        good.nPrice = notifyGoodCount.nPrice;
                        good.nOriPrice = notifyGoodCount.nOriPrice;
                        good.nLeftCount = notifyGoodCount.nLeftCount;
                        good.nBuyTimes = notifyGoodCount.nBuyTimes;
                        good.nSingleMaxBuy = notifyGoodCount.nSingleMaxBuy;
                        mGoodDate = new shop_itemDB();
                        // Only fields flagged as specified are transferred into the row;
                        // unspecified ones keep the row's initial values.
                        if (good.nIDSpecified)
                        {
                            mGoodDate._id = good.nID;
                        }
                        if (good.nItemIDSpecified)
                        {
                            mGoodDate._itemid = good.nItemID;
                        }
                        if (good.nPriceSpecified)
                        {
                            mGoodDate._price = good.nPrice;
                        }
                        if (good.nOriPriceSpecified)
                        {
                            mGoodDate._originalprice = good.nOriPrice;
                        }
                        if (good.nBuyTimesSpecified)
                        {
                        mGoodDate._buytimes = good.nBuyTimes;
                        }
                        if (good.nSingleMaxBuySpecified)
                        {
                        mGoodDate._maxbuycount = good.nSingleMaxBuy;
                        }
                        // The currency is fixed to 19020, which selects the score-based cap
                        // further down.
                        mGoodDate._moneyid = 19020;
                        mGoodDate._buypile = 1;
                        mTypeID = mGoodDate._itemid;
                        if (good.nLeftCountSpecified)
                        {
                        // nLeftCount becomes BuyTime, which ShowName displays and which caps
                        // limitNum below.
                        BuyTime = good.nLeftCount;
                        }
                        InterMsg.InterItemDef interitemdef = null;
                        if (InterClient.mItemDesp2.TryGetValue(mTypeID, out interitemdef))
                        {
                            mInterItemDef = interitemdef;
                        }
                        EquipUtil.AddItemEffect(BuySell.mQua, mInterItemDef._DB._quality);
                        if (InterMsg.InterItemDef.IsGodHood(mTypeID))
                        {
                            UITextureManager.Instance.ClearTexture(BuySell.mICON);
                        }
                        else
                        {
                            UITextureParam iCON = new UITextureParam(BuySell.mICON.gameObject);
                            iCON.texturePath = AssetsManager.data_GoodIconPath + mInterItemDef._DB._icon_id;
                            iCON.texture = BuySell.mICON;
                            UITextureManager.Instance.LoadTexture(iCON);
                        }
                        ShowName();
                        // Unlike the other paths, the sprite name passed is the raw money id
                        // rather than GetMoneyTypeSpriteName's result.
                        SettingGoldIcon(mGoodDate._moneyid.ToString());
                        if (mGoodDate._moneyid == 19020)
                        {
                            // Affordable count from the score; for example, personScore 250 at
                            // price 60 gives 4.
                            limitNum = personScroeNum / mGoodDate._price;
                        }
                        BuySell.mPrice.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.black_dark_13);
                        // A positive BuyTime then lowers the cap; for example, 4 affordable with 2
                        // left gives 2.
                        if (limitNum < 1)
                        {
                            limitNum = 1;
                            BuySell.mPrice.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.red_light_4);
                        }
                        else if (BuyTime > 0)
                        {
                            if (limitNum > BuyTime)
                            {
                                limitNum = BuyTime;
                            }
                        }
                        mPrice = mGoodDate._price;
                        mNum = 1;
                        SetNumPrice(mNum, mPrice);
                    }
                }
            }
        }

        private void Buy_TreasuresTowerPanel(object param)
        {
            if (isTreasuresTowerPanel)
            {
                // The row id packs two values: for _id 12003, id is 12 and type is 3.
                var id = mGoodDate._id / 1000;
                var type = mGoodDate._id - id * 1000;
                C_S_MysteryShopBuyItem c_S_MysteryShopBuyItem = new C_S_MysteryShopBuyItem
                {
                    nId = id,
                    nBuyCnt = mNum,
                    nType = type
                };

                // The request goes out as GameActivity message 1036, and the popup closes right
                // away without waiting for a reply.
                Global.SendLuaMsg("GameActivity", 1036, c_S_MysteryShopBuyItem);
                Close();
                ButtonSound();
            }
            else
            {
                // When the last init was not a dictionary, the generic purchase flow handles the
                // click.
                Buy_Click(param);
            }
        }

        private void Buy_Click_Rank(System.Object param)
        {

        }

        private void Buy_Click_DonationPoints(System.Object param)
        {
            ButtonSound();
            // Without a good from AFUIInit_DonationPoints only the sound plays. This handler does
            // not call Close, unlike most buy handlers.
            if (good == null)
            {
                return;
            }
            C2S_BuyItem c2s_BuyItem = new C2S_BuyItem();
            c2s_BuyItem.nID = good.nID;
            c2s_BuyItem.nBuyNum = mNum;
            Global.SendLuaMsg("GameActivity", 900, c2s_BuyItem);
        }

        /// <summary>
        /// 限时物品购买界面
        /// </summary>
        /// <param name="param"></param>
        private void AFUIInit_GodPowerShop(System.Object param)
        {
            // AFUIInit routes here only after checking for exactly BuySellItemData, so the cast
            // matches. Storing curSellItemData is what later sends Buy_Click to
            // Buy_Click_GodPowerShop.
            BuySellItemData tempSellItem = (BuySellItemData)param;

            curSellItemData = tempSellItem;
            mTypeID = tempSellItem.typeID;
            limitNum = tempSellItem.limitNum;
            BuyTime = tempSellItem.buyTimes;
            mPrice = tempSellItem.price;

            // The starting quantity comes from initNum rather than 1, and it is not checked
            // against limitNum.
            mNum = tempSellItem.initNum;

            InterMsg.InterItemDef interitemdef = null;
            if (InterClient.mItemDesp2.TryGetValue(mTypeID, out interitemdef))
            {
                mInterItemDef = interitemdef;
            }
            // Stops before drawing anything when no definition is available.
            if (mInterItemDef == null)
            {
                return;
            }
            UITextureParam iCON = new UITextureParam(BuySell.mICON.gameObject);
            iCON.texturePath = AssetsManager.data_GoodIconPath + mInterItemDef._DB._icon_id;
            iCON.texture = BuySell.mICON;
            UITextureManager.Instance.LoadTexture(iCON);
            EquipUtil.AddItemEffect(BuySell.mQua, mInterItemDef._DB._quality);
            // The price icon is named by the consumed item's _item_id from the item table.
            itemdefDB itemId = JsonDB.Get_itemdefDB(tempSellItem.consumeItemId);
            UIAtlas atlas = BuySell.mPriceType.atlas;
            SettingGoldIcon(itemId._item_id.ToString());
            BuySell.mPrice.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.black_dark_13);
            // Same clamp as the other inits; for example, limitNum 10 with buyTimes 4 gives 4, and
            // limitNum 0 becomes 1 with a red price.
            if (limitNum < 1)
            {
                limitNum = 1;
                BuySell.mPrice.color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.red_light_4);
            }
            else if (BuyTime > 0)
            {
                if (limitNum > BuyTime)
                {
                    limitNum = BuyTime;
                }
            }
            ShowName();
            SetNumPrice(mNum, mPrice);

        }

        /// <summary>
        /// 神权商店购买逻辑
        /// </summary>
        /// <param name="param"></param>
        private void Buy_Click_GodPowerShop(System.Object param)
        {
            // Sends nothing unless AFUIInit_GodPowerShop stored item data.
            if (curSellItemData == null)
                return;

            // When the consumed id is 19008, the total mPrice*mNum is compared with the
            // character's mDiamond. On a shortfall a tip is shown whose right button opens the
            // ChongZhi panel, and no request is sent.
            if (curSellItemData.consumeItemId == 19008 && Global.mInterClient.mMainCharacter.mDiamond < (mPrice * mNum))
            {
                TipParam tip = new TipParam();
                tip.LButtonFont = Global.GetTip("C_cancel2");
                tip.Text = Global.GetTip("B_S_L_10999");
                tip.RButtonFont = Global.GetTip("B_S_P_3"); // 充值
                tip.RCallBack = OpenChongZhi;
                MsgDispatch.SendMsg(AllaNor.ActionName.ShowCommTips, tip);
                return;
            }

            C_S_BuyShopGoods httpData = new C_S_BuyShopGoods();
            httpData.nBuyNum = mNum;
            // The goods id is the first element of the item data's param collection, cast to int;
            // the request is GodPowerEquip message 107.
            httpData.nGoodsId = (int)curSellItemData.param[0];
            Global.SendLuaMsg("GodPowerEquip", 107, httpData);


        }


        /// <summary>
        /// Stores the view and resets it. Every init writes through BuySell, so this message has to
        /// come before any BuySell_AFUIInit.
        /// </summary>
        private void Awake(System.Object param)
        {
            BuySell = (BuySellData)param;
            InitDefault();
        }

        /// <summary>
        /// Builds the shared background frame, titled with the item name or with Buy_tip when no
        /// definition is set, sized 480 by 480 and with Close as its close callback.
        /// </summary>
        private void Start(System.Object param)
        {
            PubBgPrefabParam lPubBgPrefabParam;
            if (mInterItemDef != null)
            {
                lPubBgPrefabParam = PubBgPrefabView.BuildPubBgPrefabParam(mInterItemDef._DB._name, BuySell.mBG.transform, Close, PubBgPrefabType.BgType1, 480, 480);
            }
            else
            {
                lPubBgPrefabParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("Buy_tip"), BuySell.mBG.transform, Close, PubBgPrefabType.BgType1, 480, 480);
            }
            lPubBgPrefabParam.isBgShieldClosed = true;
            MsgDispatch.SendMsg(AllaNor.ActionName.PubBgPrefabView_SetBg, lPubBgPrefabParam);
        }

        /// <summary>
        /// Removes the listeners for every constructor branch rather than only the one chosen, so
        /// no record of which panel was found is needed.
        /// </summary>
        private void OnDestroy(System.Object param)
        {
            MsgDispatch.RemoveListener("BuySell_Awake", Awake);
            MsgDispatch.RemoveListener("BuySell_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("BuySell_AFUIInit", AFUIInit);
            MsgDispatch.RemoveListener("BuySell_AFUIInit", AFUIInitLua);
            MsgDispatch.RemoveListener("BuySell_Item_Click", Item_Click);
            MsgDispatch.RemoveListener("BuySell_Reduce_Click", Reduce_Click);
            MsgDispatch.RemoveListener("BuySell_Add_Click", Add_Click);
            MsgDispatch.RemoveListener("BuySell_Max_Click", Max_Click);
            MsgDispatch.RemoveListener("BuySell_numInput_Click", numInput_Click);
            MsgDispatch.RemoveListener("BuySell_Buy_Click", Buy_Click);
            MsgDispatch.RemoveListener("BuySell_Buy_Click", Buy_ClickLua);
            MsgDispatch.RemoveListener("BuySell_Sell_Click", Sell_Click);
            MsgDispatch.RemoveListener("BuySell_ReCharge_Click", ReCharge_Click);
            MsgDispatch.RemoveListener("BuySell_Resource_Click", Resource_Click);
            MsgDispatch.RemoveListener("BuySell_Close_Click", Close_Click);
            MsgDispatch.RemoveListener("Numkeyboard_CompleteEnter", CompleteEnter);
            MsgDispatch.RemoveListener("Numkeyboard_MaxInputAlert", MaxInputAlert);
            MsgDispatch.RemoveListener("BuySell_SetShenHunPrefab", SetShenHunPrefab);
            MsgDispatch.RemoveListener("BuySell_AFUIInit", TreasuresTowerPanel_AFUIInit_Add);
            MsgDispatch.RemoveListener("BuySell_Buy_Click", Buy_TreasuresTowerPanel);
            MsgDispatch.RemoveListener("BuySell_Buy_Click", Buy_Rank_Click);
            MsgDispatch.RemoveListener("BuySell_Buy_Click", Buy_JYT_Click);
            MsgDispatch.RemoveListener("BuySell_AFUIInit", CustomBuiltWelfare_AFUIInit_Add);
            MsgDispatch.RemoveListener("BuySell_Buy_Click", Buy_CustomBuiltWelfare_Click);
            MsgDispatch.RemoveListener("BuySell_AFUIInit", AFUIInit_DonationPoints);
            MsgDispatch.RemoveListener("BuySell_Buy_Click", Buy_Click_DonationPoints);
            // The instantiated effect belongs to this logic, so it is destroyed together with the
            // popup.
            if (null != mShenhunItem)
            {
                GameObject.Destroy(mShenhunItem);
                mShenhunItem = null;
            }
        }

        private void AFUIInit(System.Object param)
        {
            // Clearing gangShopItem first means the single-price layout applies unless this call
            // sets a gang shop item again. TotalPrice1 is shown and TotalPrice2 hidden to match
            // that layout.
            gangShopItem = null;
            BuySell.TotalPrice1.AFShow();
            BuySell.TotalPrice2.AFHide();
            // A null parameter leaves the view in its Awake state after the layout reset.
            if (param == null)
            {
                return;
            }

            // Reset here so that Buy_Click only routes to the god power shop when this call
            // receives BuySellItemData.
            curSellItemData = null;
            //如果参数是一个对象
            if (param.GetType() == typeof(BuySellItemData))
            {
                AFUIInit_GodPowerShop(param);
                return;
            }

            // The string is typeId_shopId_buyTime_extra, and each trailing part is optional. For
            // example, "2001_5_3" gives mTypeID 2001, mShopID 5 and BuyTime 3.
            if (param.GetType() == typeof(string) || param is string) //string 类型的字符串   
            {
                good = null;
                string str = param.ToString();
                string[] strs = str.Split('_');
                if (strs.Length > 0)
                {
                    mTypeID = AFUtil.ParseInt(strs[0]);
                }
                if (strs.Length > 1)
                {
                    mShopID = AFUtil.ParseInt(strs[1]);
                }
                if (strs.Length > 2)
                {
                    BuyTime = AFUtil.ParseInt(strs[2]);
                }
                if (strs.Length > 3)
                {
                    // A fourth field containing "true" relabels the buy button with tip
                    // D_D_U_E_P_L_10128; any other fourth field is parsed as mGodHoodBagMaxNum.
                    if (strs[3].Contains("true"))
                    {
                        BuySell.BuyButton.transform.Find("Label").GetComponent<UILabel>().text = Global.GetTip("D_D_U_E_P_L_10128");
                    }
                    else
                    {
                        mGodHoodBagMaxNum = AFUtil.ParseInt(strs[3]);
                    }
                }
                // Linear search for the first row matching both shop and item. If none matches,
                // mGoodDate keeps its earlier value.
                foreach(var item in JsonDB.shop_itemDBDict.Values)
                {
                    if(item._shopid == mShopID && item._itemid == mTypeID)
                    {
                        mGoodDate = item;
                        break;
                    }
                }

            }
            else if (param.GetType() == typeof(NotifyGoodCount))  //NotifyGoodCount类型数据
            {
                // A bare protocol message builds its row from the specified fields and is priced
                // in currency 19008.
                good = (NotifyGoodCount)param;
                mGoodDate = new shop_itemDB();
                if (good.nIDSpecified)
                {
                    mGoodDate._id = good.nID;
                }
                if (good.nItemIDSpecified)
                {
                    mGoodDate._itemid = good.nItemID;
                }
                if (good.nPriceSpecified)
                {
                    mGoodDate._price = good.nPrice;
                }
                if (good.nOriPriceSpecified)
                {
                    mGoodDate._originalprice = good.nOriPrice;
                }
                if (good.nBuyTimesSpecified)
                {
                    mGoodDate._buytimes = good.nBuyTimes;
                }
                if (good.nSingleMaxBuySpecified)
                {
                    mGoodDate._maxbuycount = good.nSingleMaxBuy;
                }
                mGoodDate._moneyid = 19008;
                mGoodDate._buypile = 1;
                mTypeID = mGoodDate._itemid;
                if (good.nLeftCountSpecified)
                {
                    BuyTime = good.nLeftCount;
                }
            }
            else if (param.GetType() == typeof(Dictionary<string, object>))   //Dictionary<string,object>类型
            {
                // Dictionary path: "info" supplies the good, "activetyId" switches the currency to
                // 19009, and "personScore" switches it to 19020 and computes the cap immediately.
                if ((param as Dictionary<string, object>).ContainsKey("info"))   //普通物品
                {
                Dictionary<string, object> dic = (Dictionary<string, object>)param;
                object info;
                if (dic.TryGetValue("info", out info))
                {
                    good = (NotifyGoodCount)info;
                    mGoodDate = new shop_itemDB();
                    if (good.nIDSpecified)
                    {
                        mGoodDate._id = good.nID;
                    }
                    if (good.nItemIDSpecified)
                    {
                        mGoodDate._itemid = good.nItemID;
                    }
                    if (good.nPriceSpecified)
                    {
                        mGoodDate._price = good.nPrice;
                    }
                    if (good.nOriPriceSpecified)
                    {
                        mGoodDate._originalprice = good.nOriPrice;
                    }
                    if (good.nBuyTimesSpecified)
                    {
                        mGoodDate._buytimes = good.nBuyTimes;
                    }
                    if (good.nSingleMaxBuySpecified)
                    {
                        mGoodDate._maxbuycount = good.nSingleMaxBuy;
                    }
                    mTypeID = mGoodDate._itemid;
                    if (good.nLeftCountSpecified)
                    {
                        BuyTime = good.nLeftCount;
                    }
                 }
                 // Both checks below sit inside the "info" branch and write to the mGoodDate built
                 // from it.
                 object activetyID;
                 if (dic.TryGetValue("activetyId", out activetyID)) //寒烟翠 or 节庆
                 {
                    activetyId = Convert.ToInt32(activetyID);
                    mGoodDate._moneyid = 19009;
                    mGoodDate._buypile = 1;
                 }
                 if (dic.ContainsKey("personScore")) //个人的积分
                 {
                        int personScore = Convert.ToInt32(dic["personScore"]);
                        mGoodDate._moneyid = 19020;
                        // Cap by score; for example, 500 points at price 120 gives 4, which
                        // BuyTime may lower further.
                        limitNum = personScore / mGoodDate._price;
                        BuySell.mPrice.color = ColorFormatHelper.GetUIColor(UtilUIColor.Brown_Dark);
                        if (limitNum < 1)
                        {
                            limitNum = 1;
                            BuySell.mPrice.color = ColorFormatHelper.GetUIColor(UtilUIColor.Red);
                        }
                        else if (BuyTime > 0)
                        {
                            if (limitNum > BuyTime)
                            {
                                limitNum = BuyTime;
                            }
                        }
                        mPrice = mGoodDate._price;
                        mNum = 1;
                        // GetNumPrice still runs at the end of AFUIInit. For currency 19020 it
                        // replaces this score-based cap only if CurrencyNumDic holds an entry for
                        // 19020.
                        SetNumPrice(mNum, mPrice);
                 }
                }
            }
            else if (param.GetType() == typeof(GangShopItemView)) //GangShopItemView 类型帮派商店
            {
                // The gang shop path leaves mGoodDate alone. GetNumPrice then uses
                // BangPaiShop_GetNumPrice because gangShopItem is set.
                good = null;
                gangShopItem = param as GangShopItemView;
                mTypeID = gangShopItem.mItemId;
            }
            else
            {
                // Unsupported parameter types are logged, and nothing further is drawn.
                LoggerHelper.Error("param type error!\nparam.GetType() == " + param.GetType());
                return;
            }

            // Shared tail for the string, message, dictionary and gang shop inputs: resolve the
            // definition, set the quality frame and icon, then write the name and price.
            mInterItemDef = InterClient.mItemDesp2[mTypeID];
            EquipUtil.AddItemEffect(BuySell.mQua, mInterItemDef._DB._quality);

            if (InterMsg.InterItemDef.IsGodHood(mTypeID))
            {
                UITextureManager.Instance.ClearTexture(BuySell.mICON);
            }
            else
            {
                UITextureParam iCON = new UITextureParam(BuySell.mICON.gameObject);
                iCON.texturePath = AssetsManager.data_GoodIconPath + mInterItemDef._DB._icon_id;
                iCON.texture = BuySell.mICON;
                UITextureManager.Instance.LoadTexture(iCON);
            }
            ShowName();
            GetNumPrice();
        }

        private void AFUIInitLua(object cbparam)
        {
            // Requires a dictionary holding both notifyGoodCount and personScore; anything else
            // leaves the view at its defaults.
            if (cbparam is Dictionary<string, object> dic)
            {
                if (dic.TryGetValue("notifyGoodCount", out object notifyGoodCount))
                {
                    if (dic.TryGetValue("personScore", out object personSocre))
                    {
                        good = notifyGoodCount as NotifyGoodCount;
                        mGoodDate = new shop_itemDB();
                        if (good.nIDSpecified)
                        {
                            mGoodDate._id = good.nID;
                        }
                        if (good.nItemIDSpecified)
                        {
                            mGoodDate._itemid = good.nItemID;
                        }
                        if (good.nPriceSpecified)
                        {
                            mGoodDate._price = good.nPrice;
                        }
                        if (good.nBuyTimesSpecified)
                        {
                            mGoodDate._buytimes = good.nBuyTimes;
                        }
                        if (good.nSingleMaxBuySpecified)
                        {
                            mGoodDate._maxbuycount = good.nSingleMaxBuy;
                        }
                        // Currency 19013 is fixed here, and unlike the other copies _originalprice
                        // is not transferred.
                        mGoodDate._moneyid = 19013;
                        mGoodDate._buypile = 1;
                        mTypeID = mGoodDate._itemid;
                        if (good.nLeftCountSpecified)
                        {
                            BuyTime = good.nLeftCount;
                        }
                        bool interitemresult = InterClient.mItemDesp2.TryGetValue(mTypeID, out mInterItemDef);
                        // A missing definition ends the method before anything is drawn.
                        if (!interitemresult) return;
                        {
                            EquipUtil.AddItemEffect(BuySell.mQua, mInterItemDef._DB._quality);
                            UITextureParam iCON = new UITextureParam(BuySell.mICON.gameObject);
                            iCON.texturePath = AssetsManager.data_GoodIconPath + mInterItemDef._DB._icon_id;
                            iCON.texture = BuySell.mICON;
                            UITextureManager.Instance.LoadTexture(iCON);
                            ShowName();
                            // The sprite name is set directly here, without SettingGoldIcon's
                            // texture fallback.
                            BuySell.mPriceType.spriteName = Global.GetMoneyTypeSpriteName(mGoodDate._moneyid);
                            if (mGoodDate._moneyid == 19013)
                            {
                                // personScore is unboxed as int and divided as a float before
                                // flooring; for example, 250 / 60f is 4.17, giving 4.
                                limitNum = (int)Mathf.FloorToInt((int)personSocre / (float)mGoodDate._price);
                            }
                            BuySell.mPrice.color = ColorFormatHelper.CreateColor(56, 20, 20, 255);
                            if (limitNum < 1)
                            {
                                limitNum = 1;
                                BuySell.mPrice.color = ColorFormatHelper.GetPanelColor(PanelColor.red_6);
                            }
                            else if (BuyTime > 0)
                            {
                                if (limitNum > BuyTime)
                                {
                                    limitNum = BuyTime;
                                }
                            }
                            mPrice = mGoodDate._price;
                            mNum = 1;
                            SetNumPrice(mNum, mPrice);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 物品名称和物品描述
        /// </summary>
        private void ShowName()
        {
            // Any exception while building the texts is swallowed, leaving whatever the labels
            // already held, so callers never see failures from missing definitions or table rows.
            try
            {
                string itemtype;
                string amount;
                string NeedLevel;
                string strPower;

                // Items passing IsMaterial, IsBaoXiang or IsGodHood get the B_S_L_10990 prefix
                // before their type description.
                if (true == InterMsg.InterItemDef.IsMaterial(mTypeID) || true == InterMsg.InterItemDef.IsBaoXiang(mTypeID) || true == InterMsg.InterItemDef.IsGodHood(mTypeID))
                {
                    itemtype = Global.GetTip("B_S_L_10990") + mInterItemDef._DB._type_desp;
                }
                else if (mInterItemDef._DB._need_job == 0 || mInterItemDef._DB._need_job == Global.mInterClient.mMainCharacter.mJob)
                {
                    itemtype = mInterItemDef._DB._type_desp;
                }
                else
                {
                    itemtype = mInterItemDef._DB._type_desp;
                }
                // BuyTime -1 shows the quantity in the bag. A positive value shows it as the
                // remaining count, and 0 shows tip B_S_L_11000.
                if (BuyTime == -1)
                {
                    amount = Global.GetTip("B_S_L_10991") + InterMsg.InterItemDef.GetItemNumInBag(mTypeID).ToString();
                }
                else
                {
                    if (BuyTime > 0)
                    {
                        amount = Global.GetTip("B_S_L_10992") + (BuyTime).ToString();
                    }
                    else
                    {
                        amount = Global.GetTip("B_S_L_11000");
                    }
                }
                NeedLevel = "";
                // A need level above 1 is shown with tip B_S_L_10993; level 0 or 1 shows
                // B_S_L_10994 instead.
                if (mInterItemDef._DB._need_level > 1)
                {
                    NeedLevel = Global.GetTip("B_S_L_10993") + mInterItemDef._DB._need_level;
                }
                else
                {
                    NeedLevel = Global.GetTip("B_S_L_10994");
                }
                strPower = "";
                String szPower = Global.GetTip("M_I_T_L_10883");
                // Item ids from 100000 to 119999 use tip M_I_T_L_10886 as the power label instead
                // of M_I_T_L_10883; for example, 105001 / 10000 is 10.
                if (mInterItemDef._DB._item_id / 10000 == 10 || mInterItemDef._DB._item_id / 10000 == 11)
                {
                    szPower = Global.GetTip("M_I_T_L_10886");
                }
                strPower = szPower + ": " + mInterItemDef._DB._combat_effectiveness;



                bool isDragonBead = InterMsg.InterItemDef.IsDragonBeadID(this.mTypeID);
                // Outside the gang shop, the name uses the quality colour. Material and IsBaoXiang
                // items list amount and need level, while other non-dragon-bead items list need
                // level and power.
                if (gangShopItem == null)
                {
                    //显示物品名称
                    var hexClr = ColorFormatHelper.GetHexColorByQuality(mInterItemDef._DB._quality, false);
                    if (InterMsg.InterItemDef.IsMaterial(mTypeID) || InterMsg.InterItemDef.IsBaoXiang(mTypeID))
                    {
                        BuySell.mName.text = Global.GetTip("BuySellPanel_Name", hexClr, mInterItemDef._DB._name, amount, NeedLevel);
                    }
                    else
                    {
                        // Dragon bead names are written further down, in the description branch.
                        if (!isDragonBead)
                        {
                            BuySell.mName.text = Global.GetTip("BuySellPanel_Name", hexClr, mInterItemDef._DB._name, NeedLevel, strPower);
                        }
                    }
                }
                else
                {
                    // Gang shop items show the view's remaining count and mHaveTime in the name
                    // line instead.
                    BuySell.mName.text = Global.GetTip("BpShop_BuyTip", mInterItemDef._DB._name, gangShopItem.nRemainNum, gangShopItem.mHaveTime);
                }

                // Reset before the branches below, which may set it to 7 (through SetAttri) or 8.
                BuySell.mDesp.spacingY = 0;
                if (InterMsg.InterItemDef.IsGodHood(mTypeID))
                {
                    string desp = "";
                    // For godhood items, _use holds values separated by "|". The first two fill
                    // {0} and {1} of _desp, divided by 100 when _desp contains "%"; for example,
                    // "1500|250" becomes 15 and 2.5.
                    string[] ss = mInterItemDef._DB._use.Split('|');
                    if (ss.Length > 1)
                    {
                        if (mInterItemDef._DB._desp.Contains("%"))
                        {
                            desp = String.Format(mInterItemDef._DB._desp, AFUtil.ParseFloat(ss[0]) / 100f, AFUtil.ParseFloat(ss[1]) / 100f);
                        }
                        else
                        {
                            desp = String.Format(mInterItemDef._DB._desp, ss[0], ss[1]);
                        }
                    }
                    else
                    {
                        desp = mInterItemDef._DB._desp;
                    }
                    BuySell.mDesp.text = desp;
                }
                else
                {
                    if (isDragonBead)
                    {
                        var hexClr = ColorFormatHelper.GetHexColorByQuality(mInterItemDef._DB._quality, false);
                        BuySell.mName.text = StringHelper.BuildString(hexClr, mInterItemDef._DB._name, "[-]\n", ColorFormatHelper.GetDefaultColorHex(), NeedLevel, "[-]");
                        // The resolve tip is placed just below the name label by subtracting the
                        // label's height from its y position.
                        BuySell.mResolveTip.transform.AFSetY(BuySell.mName.transform.localPosition.y - BuySell.mName.localSize.y);
                        // Dragon ball rows are keyed as typeId*1000+level, so level 1 of item 301
                        // is row 301001.
                        var dragonLevelDB = JsonDB.Get_DragonBallCfgDB(this.mTypeID * 1000 + 1);
                        if (dragonLevelDB != null)
                        {
                            SetAttri(dragonLevelDB);
                            // _base_dragonSoul is "iconId;amount": the first part names the
                            // resolve icon and the second gives its count.
                            var splitContext = dragonLevelDB._base_dragonSoul.Split(';');
                            SetIconName(BuySell.mResolveIcon, splitContext[0]);
                            BuySell.mResolveTip.text = ColorFormatHelper.GetDefaultColorHex() + Global.GetTip("C_R_TIP");
                            BuySell.mResolveNum.text = ColorFormatHelper.GetDefaultColorHex() + splitContext[1];
                        }
                    }
                    else if (InterMsg.InterItemDef.IsGodPowerEquip(mTypeID))
                    {
                        // God power equipment lists its basic attributes one per line, followed by
                        // the suit text from GetGodPowerEquipSuitAttr.
                        BuySell.mDesp.spacingY = 8;
                        StringBuilder sb = new StringBuilder();
                        sb.Append("[583E2C]");
                        sb.Append(Global.GetTip("P&L_L_I_T_P&2"));
                        sb.Append("[-]\n");
                        foreach (var kv in Global.GetBasicAttribute(mTypeID))
                        {
                            sb.Append(Global.GetAttributeNameWithSpace(kv.Key, true, Global.mInterClient.mMainCharacter.mJob));
                            sb.Append("   ");
                            sb.Append(Global.GetAttributeNum(kv.Key, kv.Value));
                            sb.Append("\n");
                        }
                        BuySell.mDesp.text = sb.ToString() + GetGodPowerEquipSuitAttr(mTypeID);
                    }
                    else
                    {
                        BuySell.mDesp.text = mInterItemDef._DB._desp;
                        BuySell.mDesp.spacingY = 0;
                    }
                    // The resolve tip is visible only for dragon beads.
                    BuySell.mResolveTip.gameObject.SetActive(isDragonBead);
                }
            }
            catch
            {
            }
        }

        private string GetGodPowerEquipSuitAttr(int itemId)
        {
            // The whole suit table is re-indexed on each call by systemId_grade_isSpecialPart; a
            // later row with the same key replaces an earlier one.
            Dictionary<string, GodPowerEquipSuitDB> dict = new Dictionary<string, GodPowerEquipSuitDB>();
            foreach (var v in JsonDB.GodPowerEquipSuitDBDict.Values)
            {
                string key = StringHelper.BuildString(v._systemId, '_', v._grade, '_', v._isSpecialPart);
                dict[key] = v;
            }
            itemdefDB itemDB = JsonDB.Get_itemdefDB(itemId);
            StringBuilder sb = new StringBuilder();
            sb.Append("[583E2C]");
            sb.Append(Global.GetTip("P&R_E_T&9"));
            sb.Append("[-]");
            sb.Append("\n");
            string key1 = "";
            GodPowerEquipSuitDB tempDB = null;
            // The last two digits of _sub_type pick the part: up to 8 uses the eight-part regular
            // suit, and anything above uses the two-part special entry.
            int subType = itemDB._sub_type % 100;
            if (subType <= 8)
            {
                // The system id is _sub_type/100 - 75. For example, _sub_type 7603 with _phase 5
                // gives system 1, part 3 and key "1_5_0".
                key1 = StringHelper.BuildString(itemDB._sub_type / 100 - 75, '_', itemDB._phase,'_', 0);
                // A missing suit row is logged and an empty string returned, so ShowName appends
                // no suit text.
                if (!dict.ContainsKey(key1))
                {
                    LoggerHelper.Error("找不到对应的套装表数据：" + key1);
                    return "";
                }

                tempDB = dict[key1];
                // Only the viewed item's own slot is marked with its phase, so only that member
                // name is highlighted in the list below.
                int[] partIndex = new int[8];
                int equipNum = 0;
                if ((subType - 1) < partIndex.Length)
                {
                    partIndex[subType - 1] = itemDB._phase;
                }
                string[] suitNameArray = tempDB._suitMemberName.Split(';');
                string c1 = ColorFormatHelper.GetEnoughColorHex(true, true);
                string c2 = "[8A8A8A]";
                // equipNum is 0 at this point, so the header reads, for example, "SuitName(0/8)"
                // in the grey colour.
                sb.Append(equipNum >= partIndex.Length ? c1 : c2);
                sb.Append(tempDB._suitName);
                sb.Append("(");
                sb.Append(equipNum);
                sb.Append("/");
                sb.Append(partIndex.Length);
                sb.Append(")[-]\n[8A8A8A]");
                for (int i = 0; i < suitNameArray.Length; i++)
                {
                    // Four-space padding follows every name except the 4th and 8th, and a newline
                    // after the 4th splits eight names into two rows.
                    string name = StringHelper.BuildString(suitNameArray[i], (i != 3 && i != 7) ? "    " : "");
                    if (i < partIndex.Length && partIndex[i] > 0)
                    {
                        sb.Append(c1);
                        sb.Append(name);
                        sb.Append("[-]");
                    }
                    else
                    {
                        sb.Append(name);
                    }
                    if (i == 3)
                    {
                        sb.Append("\n");
                    }
                }
            }
            else
            {
                // Special parts use suffix 1 in the key; for example, _sub_type 7610 gives part
                // 10, which marks slot 1 of the two.
                key1 = StringHelper.BuildString(itemDB._sub_type / 100 - 75, '_', itemDB._phase, '_', 1);
                if (!dict.ContainsKey(key1))
                {
                    LoggerHelper.Error("找不到对应的套装表数据：" + key1);
                    return "";
                }
                tempDB = dict[key1];
                int[] partIndex = new int[2];
                int equipNum = 0;
                if ((subType - 9) < partIndex.Length)
                {
                    partIndex[subType - 9] = itemDB._phase;
                }
                string[] suitNameArray = tempDB._suitMemberName.Split(';');
                string c1 = ColorFormatHelper.GetEnoughColorHex(true, true);
                string c2 = "[8A8A8A]";
                sb.Append(equipNum >= partIndex.Length ? c1 : c2);
                sb.Append(tempDB._suitName);
                sb.Append("(");
                sb.Append(equipNum);
                sb.Append("/");
                sb.Append(partIndex.Length);
                sb.Append(")[-]\n[8C7053]");
                for (int i = 0; i < suitNameArray.Length; i++)
                {
                    string name = StringHelper.BuildString(suitNameArray[i], "      ");
                    if (i < partIndex.Length && partIndex[i] > 0)
                    {
                        sb.Append(c1);
                        sb.Append(name);
                        sb.Append("[-]");
                    }
                    else
                    {
                        sb.Append(name);
                    }
                }
            }
            // The fixed suit attributes follow one per line, with names resolved for mGhostJob
            // rather than mJob.
            for (int j = 0; j < tempDB._fixedAttr.Length; j++)
            {
                sb.Append("\n");
                string attributeName = Global.GetAttributeNameWithSpace(tempDB._fixedAttr[j]._key, true, Global.mInterClient.mMainCharacter.mGhostJob);
                string attributeValue = Global.GetAttributeNum(tempDB._fixedAttr[j]._key, tempDB._fixedAttr[j]._value);
                sb.Append(attributeName);
                sb.Append("  ");
                sb.Append(attributeValue);
            }
            sb.Append("\n");
            // The scaling description is appended only when _addBaseAttrScale is positive.
            if (tempDB._addBaseAttrScale > 0)
            {
                sb.Append(tempDB._addBaseAttrScaleDesc);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Clears any previous texture on the widget, then loads the goods icon with the given id.
        /// </summary>
        void SetIconName(UITexture icon, string id)
        {
            UITextureManager.Instance.ClearTexture(icon);
            UITextureParam iCON = new UITextureParam(icon.gameObject);
            iCON.texturePath = AssetsManager.data_GoodIconPath + id;
            iCON.texture = icon;
            UITextureManager.Instance.LoadTexture(iCON);
        }

        private void SetAttri(DragonBallCfgDB DB)
        {
            string strPower = "";
            strPower = StringHelper.BuildString("[583E2C]", Global.GetTip("M_I_T_L_10900"), "[-]\n");
            // _attributes is "type;value"; those two parts feed the attribute name and the
            // formatted value.
            string[] ss = DB._attributes.Split(';');
            int attrType = Convert.ToInt32(ss[0]);
            int attrValue = Convert.ToInt32(ss[1]);
            string attrTypeName = Global.GetDBAttriTypeName(attrType);
            string attrValueName = Global.GetAttributeNum(attrType, attrValue, false);
            string clr1 = ColorFormatHelper.GetAttrTypeColorHex();
            string clr2 = ColorFormatHelper.GetAttrValueColorHex();
            strPower = StringHelper.BuildString(strPower, clr1, attrTypeName, "[-]  ", clr2, attrValueName, "[-]");

            // A positive _nextid appends the gain to the next row; for example, a current 120 and
            // a next 150 show +30.
            if (DB._nextid > 0)
            {
                var nextDb = JsonDB.Get_DragonBallCfgDB(DB._nextid);
                int nextEvaluationStrenth = Convert.ToInt32(nextDb._attributes.Split(';')[1]) - attrValue;
                var nextAttrValName = Global.GetAttributeNum(attrType, nextEvaluationStrenth, false);
                string clrG = ColorFormatHelper.GetAttrAddValueColorHex();
                strPower = StringHelper.BuildString(strPower, clrG, " +", nextAttrValName, "[-]\n");
                //如果当前转数小于当前角色最大等级，则显示当前等级能提升多少
                int ghostLv = Global.mInterClient.mMainCharacter.mLevel;
                // The level shown is the character's mLevel capped at the item's maximum; for
                // example, level 90 with a maximum of 80 looks up typeId*1000+80.
                int maxDragonLevel = ModelManager.Instance.Get<DragonVienSystemViewData>().GetMaxLv(this.mTypeID);
                if (ghostLv > maxDragonLevel)
                {
                    ghostLv = maxDragonLevel;
                }
                var curDB = JsonDB.Get_DragonBallCfgDB(this.mTypeID * 1000 + ghostLv);
                if (curDB != null)
                {
                    var curAttrs = curDB._attributes.Split(';');
                    int curAttrType = Convert.ToInt32(curAttrs[0]);
                    int curAttrValue = Convert.ToInt32(curAttrs[1]);
                    var curAttrTypeName = Global.GetDBAttriTypeName(curAttrType);
                    var curAttrValueName = Global.GetAttributeNum(curAttrType, curAttrValue, false);
                    var curText = StringHelper.BuildString(curAttrTypeName, " +", curAttrValueName);
                    strPower = StringHelper.BuildString(strPower, clr2, Global.GetTip("DRAGON_TIP", ghostLv), "   ", curText, "[-]\n");
                }
            }


            // The item description is appended last, under the D_DEDP_TIP heading.
            strPower = StringHelper.BuildString(strPower, "[583E2C]", Global.GetTip("D_DEDP_TIP"), "[-]\n",
                ColorFormatHelper.GetDefaultColorHex(), mInterItemDef._DB._desp);
            BuySell.mDesp.text = strPower;
            BuySell.mDesp.spacingY = 7;
        }
        //获取数量和价格
        private void GetNumPrice()
        {
            // Failures such as an unset mGoodDate are swallowed; mNum and the displayed price then
            // stay as they were.
            try
            {
                if (gangShopItem == null)
                {
                    SettingGoldIcon(Global.GetMoneyTypeSpriteName(mGoodDate._moneyid));//购买所用的货币的枚举获取到对应的图标名字
                    int ownMoneyNum = 0;//拥有的货币数量
                    // The cap comes from owned currency when CurrencyNumDic has the money id, and
                    // otherwise from the bag count of that id as an item, except for 19020. A
                    // price of 0 leaves limitNum untouched.
                    if (Global.mInterClient.CurrencyNumDic.TryGetValue(mGoodDate._moneyid, out ownMoneyNum) && mGoodDate._price > 0)
                    {
                        limitNum = ownMoneyNum / mGoodDate._price;
                    }
                    else if (mGoodDate._moneyid != 19020 && mGoodDate._price > 0)
                    {
                        limitNum = InterMsg.InterItemDef.GetItemNumInBag(mGoodDate._moneyid) / mGoodDate._price;
                    }
                    // For 19009 the cap counts the 19009 and 19008 amounts together; for example,
                    // 30 + 70 at price 20 gives 5.
                    if (mGoodDate._moneyid == 19009)
                    {
                        int bdMoeny = 0;
                        if (Global.mInterClient.CurrencyNumDic.TryGetValue(19008, out bdMoeny) && mGoodDate._price > 0)
                        {
                            limitNum = (ownMoneyNum + bdMoeny) / mGoodDate._price;
                        }
                        else if (mGoodDate._price > 0)
                        {
                            limitNum = (ownMoneyNum + InterMsg.InterItemDef.GetItemNumInBag(19008)) / mGoodDate._price;
                        }
                    }
                    BuySell.mPrice.color = ColorFormatHelper.CreateColor(56, 20, 20, 255);
                    // A cap below 1 becomes 1 with a red price so the selector still works.
                    // Otherwise a positive BuyTime caps it; for example, 12 affordable with
                    // BuyTime 5 gives 5.
                    if (limitNum < 1)
                    {
                        limitNum = 1;
                        BuySell.mPrice.color = ColorFormatHelper.GetPanelColor(PanelColor.red_6);
                    }
                    else if (BuyTime > 0)
                    {
                        if (limitNum > BuyTime)
                        {
                            limitNum = BuyTime;
                        }
                    }
                    // mPrice is taken from the row only on this branch; the gang shop branch
                    // leaves it as it was.
                    mPrice = mGoodDate._price;
                }
                else
                {
                    BangPaiShop_GetNumPrice();
                }
                // Each init reaching this point restarts at quantity 1.
                mNum = 1;
                SetNumPrice(mNum, mPrice);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 帮派酒坊获取数量和总价
        /// </summary>
        private void BangPaiShop_GetNumPrice()
        {
            // Switches to the two-price layout: TotalPrice1 is hidden here and TotalPrice2 shown
            // at the end.
            BuySell.TotalPrice1.AFHide();
            guild_wine_shop_refreshDB gangShopDB = ModelManager.Instance.Get<BangPaiShopPanelLogic>().Get_GuildWineShopItemData(mTypeID);
            // The cap is the shop item's remaining count, and BuyTime is its mHaveTime.
            limitNum = gangShopItem.nRemainNum;
            BuyTime = gangShopItem.mHaveTime;
            // _buyConsume is "id;price|id;price". With at least two entries the first two fill the
            // price slots; for example, "101;50|202;3" shows 50 and 3.
            string[] conCurr = gangShopDB._buyConsume.Split('|');
            if (conCurr.Length >= 2)
            {
                string[] currTypeAndNum = conCurr[0].Split(';');
                //货币，物品
                string iconID = currTypeAndNum[0];
                string priceText = currTypeAndNum[1];
                // An id that exists as a sprite in the atlas is shown as that sprite with the
                // texture hidden. Otherwise it is loaded as a goods icon texture and the sprite
                // name is cleared.
                if (BuySell.mPriceType2_1.atlas != null && BuySell.mPriceType2_1.atlas.GetSprite(iconID) != null)
                {
                    BuySell.mPriceType2_1.spriteName = iconID;
                    BuySell.mPriceTypeTex2_1.gameObject.AFHide();
                }
                else
                {
                    UITextureParam iCON = new UITextureParam(BuySell.mPriceTypeTex2_1.gameObject);
                    iCON.texturePath = AssetsManager.data_GoodIconPath + iconID;
                    iCON.texture = BuySell.mPriceTypeTex2_1;
                    UITextureManager.Instance.LoadTexture(iCON);
                    BuySell.mPriceTypeTex2_1.gameObject.AFShow();
                    BuySell.mPriceType2_1.spriteName = "";
                }
                BuySell.mPrice2_1.text = priceText;
                string[] currTypeAndNum2 = conCurr[1].Split(';');
                iconID = currTypeAndNum2[0];
                priceText = currTypeAndNum2[1];
                // Second slot, same sprite-or-texture choice as the first.
                if (BuySell.mPriceType2_2.atlas != null && BuySell.mPriceType2_2.atlas.GetSprite(iconID) != null)
                {
                    BuySell.mPriceType2_2.spriteName = iconID;
                    BuySell.mPriceTypeTex2_2.gameObject.AFHide();
                }
                else
                {
                    UITextureParam iCON2 = new UITextureParam(BuySell.mPriceTypeTex2_2.gameObject);
                    iCON2.texturePath = AssetsManager.data_GoodIconPath + iconID;
                    iCON2.texture = BuySell.mPriceTypeTex2_2;
                    UITextureManager.Instance.LoadTexture(iCON2);
                    BuySell.mPriceTypeTex2_2.gameObject.AFShow();
                    BuySell.mPriceType2_2.spriteName = "";
                }
                BuySell.mPrice2_2.text = priceText;
            }
            BuySell.TotalPrice2.AFShow();
        }

        private void SetNumPrice(int num, int price)
        {
            // Exceptions are swallowed, so a missing mGoodDate or shop row can leave the labels
            // partly updated.
            try
            {
                //设置输入框数量
                BuySell.mNumInput.text = num.ToString();
                if (gangShopItem == null)
                {
                    //总消耗物料数量
                    int totalConsume = price * num;
                    //单次消耗物料数量
                    int singleConsume = 0;
                    //剩余物料数量
                    int remainConsume = 0;
                    // The pivot is reset to Center for the single-amount layout; the split layout
                    // below switches it to Right.
                    BuySell.mPrice.text = "";
                    BuySell.mPrice.pivot = UIWidget.Pivot.Center;
                    BuySell.mPrice.text = totalConsume.ToString();
                    // Currency 19009 can be topped up with 19008. For example, a total of 100 with
                    // a 19009 balance of 30 and a 19008 balance of 50 shows 30 in mPrice and 50 in
                    // price1_2; with a 19008 balance of 90 it would show 70.
                    if (mGoodDate._moneyid == 19009)
                    {
                        // The 19009 balance comes from CurrencyNumDic first and falls back to the
                        // bag count.
                        if (Global.mInterClient.CurrencyNumDic.TryGetValue(19009, out int bindDiamonNum))
                        {
                            remainConsume = bindDiamonNum;
                        }
                        else
                        {
                            remainConsume = InterMsg.InterItemDef.GetItemNumInBag(19009);
                        }
                        if (totalConsume > remainConsume)
                        {
                            singleConsume = remainConsume;
                            BuySell.mPrice.text = remainConsume.ToString();
                            if (Global.mInterClient.CurrencyNumDic.TryGetValue(19008, out int currencyNum))
                            {
                                // The second price appears only when the 19008 balance is
                                // positive; otherwise mPrice simply shows the 19009 balance.
                                if (currencyNum > 0)
                                {
                                    BuySell.mPrice.text = "";
                                    BuySell.mPrice.pivot = UIWidget.Pivot.Right;
                                    BuySell.mPrice.text = remainConsume.ToString();
                                    BuySell.scalePrice1_2.AFShow();
                                    int i = totalConsume - singleConsume;
                                    if (i > currencyNum)
                                    {
                                        BuySell.price1_2.text = currencyNum.ToString();
                                    }
                                    else
                                    {
                                        BuySell.price1_2.text = i.ToString();
                                    }
                                }
                            }
                            else
                            {
                                int bagNum = InterMsg.InterItemDef.GetItemNumInBag(19008);
                                if (bagNum > 0)
                                {
                                    BuySell.mPrice.text = "";
                                    BuySell.mPrice.pivot = UIWidget.Pivot.Right;
                                    BuySell.mPrice.text = remainConsume.ToString();
                                    BuySell.scalePrice1_2.AFShow();
                                    int i = totalConsume - singleConsume;
                                    if (i > bagNum)
                                    {
                                        BuySell.price1_2.text = bagNum.ToString();
                                    }
                                    else
                                    {
                                        BuySell.price1_2.text = i.ToString();
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Affordable in 19009 alone, so the second price is hidden and
                            // cleared.
                            BuySell.scalePrice1_2.AFHide();
                            BuySell.price1_2.text = "";
                            singleConsume = totalConsume;
                            BuySell.mPrice.text = totalConsume.ToString();
                        }
                    }
                }
                else
                {
                    //更新 配置的货币数量
                    string[] conCurr = ModelManager.Instance.Get<BangPaiShopPanelLogic>().Get_GuildWineShopItemData(mTypeID)._buyConsume.Split('|');
                    // Gang shop totals scale each configured unit price by num; for example,
                    // "101;50|202;3" with num 4 shows 200 and 12. A non-numeric price leaves its
                    // label unchanged.
                    if (conCurr.Length >= 2)
                    {
                        string[] currTypeAndNum = conCurr[0].Split(';');
                        string iconID = currTypeAndNum[0];
                        if (int.TryParse(currTypeAndNum[1], out int singPrice))
                        {
                            BuySell.mPrice2_1.text = (singPrice * num).ToString();
                        }
                        string[] currTypeAndNum2 = conCurr[1].Split(';');
                        iconID = currTypeAndNum2[0];
                        if (int.TryParse(currTypeAndNum2[1], out int singPrice2))
                        {
                            BuySell.mPrice2_2.text = (singPrice2 * num).ToString();
                        }
                    }
                }
            }
            catch
            {
            }
        }

        //金币图片换目录 
        private void SettingGoldIcon(string goldIconName = "")
        {
            // An atlas sprite named goldIconName wins. Otherwise the name is loaded as a goods
            // icon texture and the sprite name is cleared so only the texture shows.
            if (BuySell.mPriceType.atlas != null && BuySell.mPriceType.atlas.GetSprite(goldIconName) != null)
            {
                BuySell.mPriceType.spriteName = goldIconName;
                BuySell.mPriceTypeTex.gameObject.AFHide();
            }
            else
            {
                UITextureParam iCON = new UITextureParam(BuySell.mPriceTypeTex.gameObject);
                iCON.texturePath = AssetsManager.data_GoodIconPath + goldIconName;
                iCON.texture = BuySell.mPriceTypeTex;
                UITextureManager.Instance.LoadTexture(iCON);
                BuySell.mPriceTypeTex.gameObject.AFShow();
                BuySell.mPriceType.spriteName = "";
            }
        }

        private void InitDefault()
        {
            // The field reset sits outside the try, so it completes even if a widget access fails.
            // good, gangShopItem and curSellItemData are left for the init handlers to reset.
            mInterItemDef = null;
            mNum = 0;
            BuyTime = -1;
            limitNum = 0;
            mPrice = 0;
            try
            {
                BuySell.mQua.spriteName = "null";
				UITextureManager.Instance.ClearTexture(BuySell.mICON);
                BuySell.mName.text = "";
                BuySell.mDesp.text = "";
                BuySell.mNumInput.text = "";
                BuySell.mPriceType.spriteName = "null";

				BuySell.mPrice.text = "";

                // By default only the buy button is visible; sell and recharge stay hidden.
                BuySell.BuyButton.AFShow();
                BuySell.SellButton.AFHide();
                BuySell.ReChargeButton.AFHide();
            }
            catch
            {
            }
        }

        //商品信息点击
        private void Item_Click(System.Object param)
        {
            ButtonSound();
        }

        //数量减减
        private void Reduce_Click(System.Object param)
        {
            ButtonSound();
            try
            {
                LoggerHelper.Debug("数量==减减减");
                // At 1 the quantity stays put and the max-input alert is raised instead.
                if (mNum > 1)
                {
                    mNum--;
                    SetNumPrice(mNum, mPrice);
                }
                else
                {
                    MsgDispatch.SendMsg("Numkeyboard_MaxInputAlert");
                }
            }
            catch
            {
            }
        }

        //数量加加
        private void Add_Click(System.Object param)
        {
            ButtonSound();
            try
            {
                LoggerHelper.Debug("数量==加加加");
                // Reaching limitNum raises the same alert instead of incrementing.
                if (mNum < limitNum)
                {
                    mNum++;
                    SetNumPrice(mNum, mPrice);
                }
                else
                {
                    MsgDispatch.SendMsg("Numkeyboard_MaxInputAlert");
                }
            }
            catch
            {
            }
        }

        //数量是最大数量
        private void Max_Click(System.Object param)
        {
            ButtonSound();
            try
            {
                LoggerHelper.Debug("数量==最大数量");
                // Pressing max when already at the cap raises the alert instead.
                if (mNum != limitNum)
                {
                    mNum = limitNum;
                    SetNumPrice(mNum, mPrice);
                }
                else
                {
                    MsgDispatch.SendMsg("Numkeyboard_MaxInputAlert");
                }
            }
            catch
            {
            }
        }

        //数量输入框
        private void numInput_Click(System.Object param)
        {
            ButtonSound();
            try
            {
                // The numeric keyboard receives the current value, the cap and an anchor position;
                // its result comes back through Numkeyboard_CompleteEnter.
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("default", mNum);
                dic.Add("max", limitNum);
                dic.Add("pos", BuySell.mNumInput.transform.position);
                MsgDispatch.SendMsg(AllaNor.ActionName.Numkeyboard, dic);
            }
            catch
            {
            }
        }

        //完成输入
        private void CompleteEnter(System.Object param)
        {
            // Keyboard results are dropped while BuySell tests false, as it does before Awake has
            // supplied the view.
            if (!BuySell)
            {
                return;
            }
            try
            {
                // Zero, negative or unchanged values are ignored. The value is not compared with
                // limitNum here; the keyboard was given it as its max.
                int value = (int) param;
                if (mNum != value)
                {
                    if (value > 0)
                    {
                        mNum = value;
                        SetNumPrice(mNum, mPrice);
                    }
                }
            }
            catch
            {
            }
        }

        //点击数量超你总数量
        private void MaxInputAlert(System.Object param)
        {
             Global.Alert(Global.GetTip("B_S_L_10995"));
        }
        
        /// <summary>
        /// 购买寒烟翠 or 节日
        /// </summary>
        /// <param name="param"></param>
        private void Buy_Rank_Click(System.Object param)
        {
            // Reads good.nID, so an init carrying "info" has to have run first. actType is the
            // activetyId from that dictionary.
            GameActivity.c2s_rank_act_buy c2s_rank_Act_Buy = new GameActivity.c2s_rank_act_buy();
            c2s_rank_Act_Buy.actType = activetyId;
            c2s_rank_Act_Buy.buyNum = mNum;
            c2s_rank_Act_Buy.id = good.nID;

            Global.SendLuaMsg("GameActivity", 530, c2s_rank_Act_Buy);
            ButtonSound();
            Close();
        }
        /// <summary>
        /// 购买每日兑换
        /// </summary>
        /// <param name="param"></param>
        private void Buy_DayDay_Click(System.Object param)
        {
            // Same request shape as Buy_Rank_Click, but sent as GameActivity message 802.
            GameActivity.c2s_rank_act_buy c2s_rank_Act_Buy = new GameActivity.c2s_rank_act_buy();
            c2s_rank_Act_Buy.actType = activetyId;
            c2s_rank_Act_Buy.buyNum = mNum;
            c2s_rank_Act_Buy.id = good.nID;

            Global.SendLuaMsg("GameActivity", 802, c2s_rank_Act_Buy);
            ButtonSound();
            Close();
        }

        /// <summary>
        /// 购买操作
        /// </summary>
        /// <param name="param"></param>
        private void Buy_Click(System.Object param)
        {
            //先关闭购买窗
            ButtonSound();
            // Closes the popup first, then routes in this order: god power shop item data, a
            // protocol good, a gang shop item, godhood items, and finally an ordinary shop row.
            Close();
            try
            {
                if (curSellItemData != null)
                {
                    Buy_Click_GodPowerShop(param);
                    return;
                }
                if (good != null)
                {
                    // A good without a specified nID sends nothing.
                    if (good.nIDSpecified)
                    {
                        C2S_BuyItem c2s_BuyItem = new C2S_BuyItem();
                        c2s_BuyItem.nID = good.nID;
                        c2s_BuyItem.nBuyNum = mNum;
                        Global.SendLuaMsg("GameActivity", 500, c2s_BuyItem);
                    }
                }
                else
                {
                    if (gangShopItem != null)
                    {
                        Buy_BangPaiShop();
                        return;
                    }
                    if (InterMsg.InterItemDef.IsGodHood(mTypeID))
                    {
                        // A godhood purchase is refused with a tip when the bag limit, limitNum or
                        // mNum is 0 or less. Otherwise "rowId_count", for example "3005_2", goes
                        // to godhoodsystem message 401.
                        if (mGodHoodBagMaxNum <= 0)
                        {
                             Global.Alert(Global.GetTip("B_S_L_10996"));
                        }
                        else if (limitNum <= 0)
                        {
                            Global.Alert(Global.GetTip("B_S_L_10997"));
                        }
                        else
                        {
                            if (mNum <= 0)
                            {
                                Global.Alert(Global.GetTip("B_S_L_10998"));
                            }
                            else
                            {
                                Global.mInterClient.LuaMsg("godhoodsystem", 401, mGoodDate._id.ToString() + "_" + mNum.ToString());
                            }
                        }
                    }
                    else
                    {
                        // An ordinary shop purchase sends the row id, shop id, item id and
                        // quantity to shop message 101.
                        C2S_ReqBuyItem c2s_ReqBuyItem = new C2S_ReqBuyItem();
                        c2s_ReqBuyItem.nid = mGoodDate._id;
                        c2s_ReqBuyItem.nshopid = mGoodDate._shopid;
                        c2s_ReqBuyItem.nitemid = mGoodDate._itemid;
                        c2s_ReqBuyItem.nbuynum = mNum;
                        Global.SendLuaMsg("shop", 101, c2s_ReqBuyItem);
                        // This check runs after the request is sent. It only adds a tip offering
                        // the ChongZhi panel when mDiamond is below mPrice*mNum.
                        if (mGoodDate._moneyid == 19008)
                        {
                            if (Global.mInterClient.mMainCharacter.mDiamond < (int)(mPrice * mNum))
                            {
                                TipParam tip = new TipParam();
                                tip.LButtonFont = Global.GetTip("C_cancel2");
                                tip.Text = Global.GetTip("B_S_L_10999");
                                tip.RButtonFont = Global.GetTip("B_S_P_3"); // 充值
                                tip.RCallBack = OpenChongZhi;
                                MsgDispatch.SendMsg(AllaNor.ActionName.ShowCommTips, tip);
                            }
                        }
                        // For money id 1115, when the bag cannot pay for even one unit, panel 1158
                        // is opened and "1115_2_0" is sent with the ARMReplaceBybarbarian button
                        // action.
                        if (mGoodDate._moneyid == 1115)
                        {
                            string strGuildInfo = mGoodDate._moneyid + "_2_0";
                            if ((InterMsg.InterItemDef.GetItemNumInBag(mGoodDate._moneyid) / mGoodDate._price) < 1)
                            {
                                SystemOpenUtil.OpenPanel(1158);
                                MsgDispatch.SendMsg(AllaNor.ActionName.ARMReplaceBybarbarian_ButtonClick, strGuildInfo); //去兑换
                            }
                        }
                    }
                }
            }
            catch(System.Exception e)
            {
                // Errors are logged with message and stack trace rather than rethrown.
                LoggerHelper.Error("购买出错 msg:"+e.Message+"  StackTrace:"+e.StackTrace);
            }
        }

        /// <summary>
        ///  购买逻辑 客户端使用
        /// </summary>
        /// <param name="param"></param>
        private void Buy_ClickLua(object param)
        {
            // Sends the good chosen by AFUIInitLua as GameActivity message 900, the same message
            // the donation handler uses; with no good, only the sound and close happen.
            ButtonSound();
            Close();
            if (good != null)
            {
                C2S_BuyItem c2s_BuyItem = new C2S_BuyItem();
                c2s_BuyItem.nID = good.nID;
                c2s_BuyItem.nBuyNum = mNum;
                Global.SendLuaMsg("GameActivity", 900, c2s_BuyItem);
            }
        }
        /// <summary>
        /// 绛艳堂
        /// </summary>
        /// <param name="param"></param>
        private void Buy_JYT_Click(System.Object param)
        {
            // Sends the good as GameActivity message 802 after closing; nothing is sent without a
            // good.
            ButtonSound();
            Close();
            if (good != null)
            {
                C2S_BuyItem c2s_BuyItem = new C2S_BuyItem();
                c2s_BuyItem.nID = good.nID;
                c2s_BuyItem.nBuyNum = mNum;
                Global.SendLuaMsg("GameActivity", 802, c2s_BuyItem);
            }
        }

        private void Buy_CustomBuiltWelfare_Click(System.Object param)
        {
            // Falls back to Buy_Click when the last init was not the welfare dictionary; otherwise
            // the purchase goes through CustomBuiltWelfareData with mShopID as the goods id.
            if (!isCustomBuiltWelfarePanel)
            {
                Buy_Click(param);
                return;
            }
            ModelManager.Instance.Get<CustomBuiltWelfareData>().Send_ShopBuyItem(mShopID, mNum);
            ButtonSound();
            Close();
        }

        /// <summary>
        /// 帮派酒坊购买操作
        /// </summary>
        private void Buy_BangPaiShop()
        {
            // Sends the item id and quantity to GuildWineShop message 102; reached from Buy_Click
            // once gangShopItem is set.
            if (gangShopItem != null)
            {
                LoggerHelper.Debug("帮派酒坊==购买==ItemID==" + mTypeID + "==Num==" + mNum);
                var guildWineShop_C_S_Buy = new GuildWineShop.C_S_Buy { nItemID = mTypeID, nNum = mNum };
                Global.SendLuaMsg("GuildWineShop", 102, guildWineShop_C_S_Buy);
                Close();
            }
        }

		/// <summary>
		/// Callback on the tips raised by the two diamond shortfall checks.
		/// </summary>
		private void OpenChongZhi()
		{
			SystemOpenUtil.OpenPanel((int)OpenSytemID.ChongZhi);
		}

		private void Sell_Click(System.Object param)
        {
            // Only plays the sound and closes; no sell request is built here.
            ButtonSound();
            Close();
        }

        //充值
        private void ReCharge_Click(System.Object param)
        {
            ButtonSound();
            Close();
            SystemOpenUtil.OpenPanel((int)OpenSytemID.ChongZhi);
        }

        //物品来源
        private void Resource_Click(System.Object param)
        {
            // Shows item tips for the current mTypeID without closing this popup.
            ButtonSound();
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("typeid", mTypeID);
            MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dic, false);
        }

        //点神魂
        private void SetShenHunPrefab(System.Object param)
        {
            // Ignored until Awake has supplied the view.
            if (null == BuySell)
            {
                return;
            }
            // Only one effect instance is kept; the previous one is destroyed before a new one is
            // made.
            if (null != mShenhunItem)
            {
                GameObject.Destroy(mShenhunItem);
                mShenhunItem = null;
            }
            try
            {
                // The parameter is treated as a prefab. Anything that is not a GameObject makes
                // Instantiate throw, and the exception is swallowed here.
                var tmpShenHun = param as GameObject; //设置英灵特效
                mShenhunItem = GameObject.Instantiate(tmpShenHun);
                // Parented under the icon with unit scale and zero offset so the effect sits over
                // the icon.
                mShenhunItem.transform.parent = BuySell.mICON.transform; //放到英灵ICON下
                mShenhunItem.transform.localScale = Vector3.one;
                mShenhunItem.transform.localPosition = Vector3.zero;
                RenderQueueBySprite renderQueueBySprite = mShenhunItem.GetComponent<RenderQueueBySprite>();
                if (renderQueueBySprite != null)
                {
                    // The render queue helper is moved off the shared material, bound to
                    // centerSprite and the popup's panel, then forced to update.
                    renderQueueBySprite.useSharedMaterial = false;
                    renderQueueBySprite.SetRenderAction(
                        renderQueueBySprite.centerSprite,
                        BuySell.mPanel,
                        true);
                    renderQueueBySprite.ForeceUpdate();
                }
            }
            catch
            {
            }
            
        }

        private void Close_Click(System.Object param)
        {
            // Uses the dedicated close sound rather than ButtonSound.
            Global.CloseButtonSound();
            Close();
        }

        // 关闭窗口
        private void Close()
        {
            // Closes by panel name through UIManager, so no reference to the view is needed.
            UIManager.GetInstance().Close("buysellpanel");
        }

        private void ButtonSound()
        {
            // Shared click sound for the buttons other than close.
            Global.OpenCloseSound();
        }
	}
}
