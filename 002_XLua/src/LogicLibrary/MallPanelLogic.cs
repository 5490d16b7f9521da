/*
 * Runs a shop panel by handling messages on AllaNor.MsgDispatch, and most handlers act only for
 * the panel that sent the first Awake. Requestor stores the menu, groups item rows by shop id and
 * picks curShopType from the menu id. Init then builds one tag per open shop of that type and
 * clicks one. A tag click sets showShopId, shopid and moneyid, refreshes the currency display and
 * sends request 100. Message 219 with windowid 101 then either rebuilds the item widgets in a
 * coroutine (talkid 0) or only updates buy counts (talkid 1). The panel button either opens
 * another panel or, after an optional confirmation, sends request 102 for shopid.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace LogicLibrary
{
    class MallPanelLogic
    {
        /// <summary>
        /// Bound by the first Awake; later messages whose "this" or param is a different panel are
        /// compared by reference and ignored.
        /// </summary>
        MallPanelData DataClass;
        /// <summary>
        /// Maps itemkey to the widget showing it in the current list; CreateItem rebuilds it and
        /// the talkid 1 refresh uses it to update buy counts.
        /// </summary>
        Dictionary<int, MallPanelItemData> mMallItemDic = new Dictionary<int, MallPanelItemData>();
        /// <summary>
        /// Pool of item widgets that only grows; CreateItem reuses entries by index and hides the
        /// ones left over.
        /// </summary>
        List<MallPanelItemData> TempList = new List<MallPanelItemData>();
        List<MallTagItemData> tagItemList = new List<MallTagItemData>();
        /// <summary>
        /// Shop id to (row id to item row), filled by LoadItemJson; CreateItem needs the entry for
        /// shopid to exist.
        /// </summary>
        Dictionary<int, Dictionary<int, shop_itemDB>> ItemJsonDic = new Dictionary<int, Dictionary<int, shop_itemDB>>();

        /// <summary>
        /// Taken from the latest server reply; when above zero, OpenTips asks for confirmation
        /// before buying.
        /// </summary>
        int resetmoney;
        FullShieldWindowMsg menu = null;
        /// <summary>
        /// Shop of the selected tag; clicking a tag for the same shop returns before anything is
        /// refreshed or requested.
        /// </summary>
        int showShopId;
        /// <summary>
        /// Copied from the shop table row that matches showShopId and used in requests and
        /// ItemJsonDic lookups.
        /// </summary>
        int shopid;
        int moneyid;
        MallTagItemData lastSelectTagItem;
        ShopType curShopType = ShopType.Shop;
        /// <summary>
        /// The item build in progress, kept so that a newer list can stop it before starting
        /// another.
        /// </summary>
        UnityEngine.Coroutine CreateCoroutine;
        /// <summary>
        /// The listeners stay registered until OnDestroy arrives with the bound panel.
        /// </summary>
        public MallPanelLogic()
        {
            AllaNor.MsgDispatch.AddListener("MallPanelData_Awake", Awake);
            AllaNor.MsgDispatch.AddListener("MallPanelData_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.AddListener("MallPanelData_Requestor", Requestor);
            AllaNor.MsgDispatch.AddListener("MallPanelData_ChongZhi", ChongZhi);
            AllaNor.MsgDispatch.AddListener("MallPanelData_ShowDespPanel", ShowDespPanel);
            AllaNor.MsgDispatch.AddListener("MallPanelData_Init", Init);
            AllaNor.MsgDispatch.AddListener(219, CommonLuaMsg);
            AllaNor.MsgDispatch.AddListener(175, SetMoneyId);
            AllaNor.MsgDispatch.AddListener(1000003, SetMoneyId);
            AllaNor.MsgDispatch.AddListener("MallPanelData_ClickTagItem", ClickTagItem);
        }

        /// <summary>
        /// Destroy messages from other panels are ignored; only the bound panel removes all ten
        /// listeners, and DataClass stays set.
        /// </summary>
        void OnDestroy(System.Object param)
        {
            if (DataClass != (MallPanelData)param) { return; }
            AllaNor.MsgDispatch.RemoveListener("MallPanelData_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.RemoveListener("MallPanelData_Awake", Awake);
            AllaNor.MsgDispatch.RemoveListener("MallPanelData_Requestor", Requestor);
            AllaNor.MsgDispatch.RemoveListener("MallPanelData_ChongZhi", ChongZhi);
            AllaNor.MsgDispatch.RemoveListener("MallPanelData_ShowDespPanel", ShowDespPanel);
            AllaNor.MsgDispatch.RemoveListener("MallPanelData_Init", Init);
            AllaNor.MsgDispatch.RemoveListener(219, CommonLuaMsg);
            AllaNor.MsgDispatch.RemoveListener(175, SetMoneyId);
            AllaNor.MsgDispatch.RemoveListener(1000003, SetMoneyId);
            AllaNor.MsgDispatch.RemoveListener("MallPanelData_ClickTagItem", ClickTagItem);
        }

        /// <summary>
        /// The first panel wins; Awake from any later panel leaves this instance bound to the first
        /// one.
        /// </summary>
        void Awake(System.Object param)
        {
            if (DataClass == null)
            {
                DataClass = (MallPanelData)param;
            }
        }
        /// <summary>
        /// Expects a dictionary with "this" and "menu" keys; it must run before the item list
        /// arrives, because CreateItem reads ItemJsonDic.
        /// </summary>
        void Requestor(System.Object param)
        {
            Dictionary<string, System.Object> parameters = (Dictionary<string, System.Object>)param;
            if (DataClass != (MallPanelData)parameters["this"]) { return; }

            menu = (FullShieldWindowMsg)parameters["menu"];
            LoadItemJson();
        }

        void Init(System.Object param)
        {
            Dictionary<string, System.Object> parameters = (Dictionary<string, System.Object>)param;
            if (DataClass != (MallPanelData)parameters["this"]) { return; }
            // A null "param" leaves the shop id at 0, which LoadShopJson treats as "click the
            // first listed shop".
            int shopId = 0;
            if (parameters["param"] != null)
            {
                shopId = (int)parameters["param"];
            }
            LoadShopJson(shopId);
        }

        void ClickTagItem(System.Object param)
        {
            // The selection moves to the clicked tag even when it shows the same shop and the
            // method returns early below.
            if (lastSelectTagItem != null)
                lastSelectTagItem.Select = false;
            lastSelectTagItem = (MallTagItemData)param;
            lastSelectTagItem.Select = true;
            shopDB mShopDB = lastSelectTagItem.GetShopDB();
            if (mShopDB != null)
            {
                int shopId = mShopDB._shopid;
                if (showShopId == shopId) { return; }
                showShopId = shopId;
                GameObjectExpand.AFShow(DataClass.ShowData);

                // _buttonEvent is ';' separated. "0" hides the button; otherwise the first field
                // is the label, so "Buy;2" shows "Buy".
                if (mShopDB._buttonEvent.Equals("0"))
                    GameObjectExpand.AFHide(DataClass.Button);
                else
                {
                    GameObjectExpand.AFShow(DataClass.Button);
                    DataClass.buttonLabel.text = mShopDB._buttonEvent.Split(';')[0];
                }
                // The help button is shown only for a positive _helpID.
                DataClass.despButton.SetActive(mShopDB._helpID > 0);
                itemdefDB mItemDefDB = JsonDB.Get_itemdefDB(mShopDB._moneyid);
                if (mItemDefDB != null)
                    DataClass.mMoneyType.text = mItemDefDB._name;
                // Must run before SetMoneyId and SendMsg, since both read the moneyid and shopid
                // it sets.
                SetNowShopJsonData();
                SetMoneyId();
                SendMsg();
            }
        }

        /// <summary>
        /// Gives the button at index type one sprite and every other button the second sprite.
        /// </summary>
        void ChangeButtonSprite(List<UISprite> ButtonList, List<UILabel> FontList, int type)
        {
            for (int i = 0; i < ButtonList.Count; i++)
            {
                if (i == type)
                    ButtonList[i].spriteName = "btn_dalanse11";
                else
                    ButtonList[i].spriteName = "btn_dalanse12";
            }
        }



        void CommonLuaMsg(System.Object param)
        {
            // Returns when no live panel is bound; the Unity object truth test fails for null as
            // well as destroyed objects.
            if (!DataClass) { return; }
            Dictionary<System.Object, System.Object> mData = (Dictionary<System.Object, System.Object>)param; int windowid =
            (int)mData["windowid"]; int talkid = (int)mData["talkid"]; System.IO.Stream stream =
            (System.IO.Stream)mData["msg"]; if (windowid == 101 && talkid == 0)
            {
                LoggerHelper.Debug("商城==物品实例化==1");
                if (stream != null)
                {
                    shopsystem.shopitem item =
                    Global.ProtoDeserialize<shopsystem.shopitem>(stream);
                    try
                    {
                        if (item != null)
                        {
                            SetShopInfo(item.shopinfo);

                            // Stops the previous build so that two builds never fill TempList and
                            // mMallItemDic at once.
                            if (CreateCoroutine != null)
                                DataClass.StopCoroutine(CreateCoroutine);
                            CreateCoroutine = DataClass.StartCoroutine(CreateItem(item));
                            LoggerHelper.Debug("商城==物品实例化==2");
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Error(ex.Message);
                    }
                }
            }

            //刷新显示
            if (windowid == 101 && talkid == 1)
            {
                if (stream != null)
                {
                    try
                    {
                        shopsystem.shopitem item = Global.ProtoDeserialize<shopsystem.shopitem>(stream);

                        if (item != null)
                        {
                            SetShopInfo(item.shopinfo);
                            // The refresh updates resetmoney too, so a later purchase confirmation
                            // shows the current amount.
                            resetmoney = AFUtil.ParseInt(item.resetmoney.ToString(), 0);
                            for (int i = 0; i < item.listInfo.Count; i++)
                            {
                                int itemkey = item.listInfo[i].itemkey;
                                // Keys that CreateItem did not show are skipped.
                                if (mMallItemDic.ContainsKey(itemkey))
                                {
                                    mMallItemDic[itemkey].ShowBuyTimes(item.listInfo[i].countleft, item.listInfo[i].countright);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LoggerHelper.Error(ex.Message);
                    }
                }
            }
        }


        void SetShopInfo(shopsystem.shopInfo info)
        {

        }
        /// <summary>
        /// Button fields: [1] "1" opens panel [2] with optional int [3]; for example "Go;1;25;3"
        /// calls OpenPanel(25, 3). [1] "2" starts the purchase. With fewer than two fields nothing
        /// happens.
        /// </summary>
        void ChongZhi(System.Object param)
        {
            if (DataClass != (MallPanelData)param) { return; }
            if (lastSelectTagItem == null) { return; }
            shopDB mShopDB = lastSelectTagItem.GetShopDB();
            if (mShopDB != null)
            {
                string[] mEvents = mShopDB._buttonEvent.Split(';');
                if (mEvents.Length > 1)
                {
                    if (mEvents[1].Equals("1"))
                    {
                        System.Object param2 = null;
                        if (mEvents.Length > 3)
                            param2 = StringExpand.AFToInt(mEvents[3], 0);
                        if (mEvents.Length > 2)
                            SystemOpenUtil.OpenPanel(StringExpand.AFToInt(mEvents[2], 0), param2);
                    }
                    else if (mEvents[1].Equals("2"))
                    {
                        OpenTips();
                    }
                }
            }
        }
        void ShowDespPanel(System.Object param)
        {
            if (DataClass != (MallPanelData)param) { return; }
            if (lastSelectTagItem == null) { return; }

            // Stays 0 when the tag has no shop row, and 0 is still sent to the help panel.
            int helpId = 0;
            shopDB mShopDB = lastSelectTagItem.GetShopDB();
            if (mShopDB != null)
            {
                helpId = mShopDB._helpID;
            }

            AllaNor.MsgDispatch.SendMsg("PubHelp_ShowHelp", helpId, true);
        }

        void OpenTips()
        {
            // MakeSure is passed as the confirm callback, so the request is sent only if the user
            // accepts; with no reset cost it is sent at once.
            if (resetmoney > 0)
            {
                //Messagebox
                TipParam para = new TipParam();
                para.Text = Global.GetTip("M_P_L_10804", resetmoney.ToString());
                para.RCallBack = MakeSure;
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, para, false);
            }
            else
            {
                MakeSure();
            }
        }

        /// <summary>
        /// Sends request 102 with the current shopid. SendMsg builds the same message with code
        /// 100.
        /// </summary>
        void MakeSure()
        {
            shopsystem.C2S_ReqBuyItem msg = new shopsystem.C2S_ReqBuyItem();
            msg.nshopid = shopid;
            Global.SendLuaMsg<shopsystem.C2S_ReqBuyItem>("shop", 102, msg);
        }

        /// <summary>
        /// Also handles messages 175 and 1000003, whose param it ignores. It reads the amount from
        /// CurrencyNumDic and falls back to ItemUtil.CountItemNumber when moneyid is absent.
        /// </summary>
        void SetMoneyId(System.Object param = null)
        {
            if (!DataClass) { return; }
            DataClass.data_Icon.spriteName = Global.GetMoneyTypeSpriteName(moneyid);
            int num = 0;
            if (Global.mInterClient.CurrencyNumDic.TryGetValue(moneyid, out num))
            {
                DataClass.mVCoinData.text = num.ToString();
            }
            else
            {
                DataClass.mVCoinData.text = ItemUtil.CountItemNumber(moneyid).ToString();
            }
        }

        /// <summary>
        /// Linear scan that takes the first matching row; if none matches, shopid and moneyid keep
        /// their previous values.
        /// </summary>
        void SetNowShopJsonData()
        {
            foreach (var val in JsonDB.shopDBDict)
            {
                if (val.Value._shopid == showShopId)
                {
                    shopDB mShopDB = val.Value;
                    shopid = mShopDB._shopid;
                    moneyid = mShopDB._moneyid;
                    return;
                }
            }
        }

        /// <summary>
        /// Tags follow the dictionary's enumeration order. With init_shopid 0 the first open tag is
        /// clicked, otherwise the tag with that id; if none matches, none is clicked.
        /// </summary>
        void LoadShopJson(int init_shopid = 0)
        {
            bool isClick = false;
            foreach (var val in JsonDB.shopDBDict.Values)
            {
                //未开放或非商店系统不显示
                if (val._isopen == 1 && val._mallType == (int)curShopType)
                {
                    MallTagItemData item = Global.AddWidget<MallTagItemData>(DataClass.tagItem_grid.transform, DataClass.MallTagItem_pref);
                    item.InitData(val);
                    DataClass.tagItem_grid.repositionNow = true;
                    if (!isClick)
                    {
                        if (init_shopid == 0 || init_shopid == val._shopid)
                        {
                            item.ItemClick();
                            isClick = true;
                        }
                    }
                }
            }
            DataClass.tagItem_sv.ResetPosition();
        }

        /// <summary>
        /// Dictionary.Add requires unique row ids within a shop. Three menuUid values select Shop,
        /// Change or Score, and any other value leaves curShopType as it is.
        /// </summary>
        void LoadItemJson()
        {
            foreach (var val in JsonDB.shop_itemDBDict.Values)
            {
                if (!ItemJsonDic.ContainsKey(val._shopid))
                {
                    ItemJsonDic.Add(val._shopid, new Dictionary<int, shop_itemDB>());
                }
                ItemJsonDic[val._shopid].Add(val._id, val);
            }

            if (menu.menuUid == "1026")
            {
                curShopType = ShopType.Shop;
            }
            else if (menu.menuUid == "1033")
            {
                curShopType = ShopType.Change;
            }
            else if (menu.menuUid == "102601")
            {
                curShopType = ShopType.Score;
            }
        }

        /// <summary>
        /// Shows only entries whose itemkey exists in the current shop's rows, filling pooled
        /// widgets in order. Itemkeys must be unique within one reply, because mMallItemDic.Add
        /// throws on a repeat.
        /// </summary>
        IEnumerator CreateItem(shopsystem.shopitem msg)
        {
            mMallItemDic.Clear();
            resetmoney = AFUtil.ParseInt(msg.resetmoney.ToString(), 0);
            DataClass.ItemSV.ResetPosition();
            int idx = 0;
            for (int i = 0; i < msg.listInfo.Count; i++)
            {
                if (ItemJsonDic[shopid].ContainsKey(msg.listInfo[i].itemkey))
                {
                    int itemkey = msg.listInfo[i].itemkey;
                    int countleft = msg.listInfo[i].countleft;
                    int countright = msg.listInfo[i].countright;
                    // Widgets are pooled and reused in order by idx. Skipped items take no slot.
                    if (idx >= TempList.Count)
                    {
                        MallPanelItemData itemData = Global.AddWidget<MallPanelItemData>(DataClass.ItemGrid.transform, DataClass.Item);
                        TempList.Add(itemData);
                    }
                    else
                    {
                        GameObjectExpand.AFShow(TempList[idx].gameObject);
                    }
                    // Table data is set before the server counts for the same widget.
                    TempList[idx].SetJsonData(ItemJsonDic[shopid][itemkey], DataClass, curShopType);
                    TempList[idx].SetSeverData(countleft, itemkey, countright);
                    mMallItemDic.Add(itemkey, TempList[idx]);
                    idx++;
                    DataClass.ItemGrid.repositionNow = true;
                }
                // Yields when i is a multiple of 5, so 12 entries yield at i = 0, 5 and 10,
                // spreading the build over frames.
                if (i % 5 == 0)
                {
                    yield return 1;
                }
            }
            //隐藏没展示到的格子
            for (int i = idx; i < TempList.Count; i++)
            {
                GameObjectExpand.AFHide(TempList[i].gameObject);
            }
            yield return null;
        }

        /// <summary>
        /// Called on every change to a new shop, with the shopid that SetNowShopJsonData just set.
        /// </summary>
        void SendMsg()
        {
            shopsystem.C2S_ReqBuyItem msg = new shopsystem.C2S_ReqBuyItem();
            msg.nshopid = shopid;
            Global.SendLuaMsg<shopsystem.C2S_ReqBuyItem>("shop", 100, msg);
        }

        void CheckMoreItem()
        {

        }
    }
}
