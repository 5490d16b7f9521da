/*
 * Runs a consignment shelving panel. It fills a grid with sellable items from four inventory
 * dictionaries, opens a detail popup where quantity and price are set, and sends add-good or
 * reprice requests to the server over the "consign" Lua channel. The constructor registers message
 * listeners. Awake binds the view's callback slots to this object's methods, and Start then
 * requests the player's current listings and builds the first item page. Server replies reach
 * CommonLuaMsg, which reads and clears the shared request-state list on Global.mInterClient before
 * it updates the listed-goods widgets. OnDestroy removes the six listeners the constructor added.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using ConsignmentAuction;
using InterMsg;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// One instance serves one panel view, held in mData. Every handler that touches the view needs
    /// Awake to have run first, which is why the message handlers return early while mData is null.
    /// </summary>
    public class AuctionShelvePanelLogic
    {
        /// <summary>
        /// Icon of the item shown in the popup. CreateItem builds it on the first call and reuses
        /// it on every later call.
        /// </summary>
        private PubItemView itemView;
        private AuctionShelvePanelData mData;
        private Coroutine mInitItemCor;
        /// <summary>
        /// Pool of bag-item widgets. After a rebuild, the entries below the current show count hold
        /// items and are active, and the rest are hidden for reuse.
        /// </summary>
        private List<AuctionBagItemData> mAllItemDataInBag;
        /// <summary>
        /// One widget per listed good, matched to server records by consignment id through
        /// GetSignId.
        /// </summary>
        private List<AuctionShelveItemData> mShelveItemList;
        /// <summary>
        /// Command chosen when the popup opens. It decides whether UpItemEvent adds a new good or
        /// reprices a listed one, and zero means no popup has been opened yet.
        /// </summary>
        private int mUpItemCommond;
        /// <summary>
        /// Server record of the good being repriced. ShowItemMsg sets it to null on the add path.
        /// </summary>
        private SCMsg_Good mShowItemMsgData;
        /// <summary>
        /// Per-unit price floor and suggested price come from the item config in ShowItemMsg. The
        /// ceiling is fixed in the constructor.
        /// </summary>
        private int mSystemMinPrice;
        private int mSystemMaxPrice;
        private int mSystemSuggestPrice;
        /// <summary>
        /// Listing cap read in Start. It is checked before adding a good and shown in the panel
        /// title.
        /// </summary>
        private int mMaxUpItemNum;
        /// <summary>
        /// Stack size of the item in the popup. It is the upper bound for the quantity controls and
        /// the keyboard.
        /// </summary>
        private int mUpItemZipNum;
        /// <summary>
        /// Tells NumkeyboardCompleteEnter which label gets the typed value: 1 sets the quantity, 2
        /// or 3 set the price.
        /// </summary>
        private int mSetNumkeyState;
        private int mUpItemPosition;
        private int mUpItemTypeId;
        /// <summary>
        /// Value of the last sale-record request time. ReqSaleRecord uses it to throttle repeat
        /// requests.
        /// </summary>
        private int mReqRecordTime;
        private List<AuctionSaleRecordItemData> mRecordList;
        private GameObject mRetrivePanel;
        /// <summary>
        /// Mode for the next item-info reply: 1 opens the reprice popup, 2 shows item tips. The
        /// reply handler resets it to 0 once used.
        /// </summary>
        private int mReqItemMsgType;
        /// <summary>
        /// Bag position to auto-click after the next rebuild. int.MaxValue means no item.
        /// </summary>
        private int mInitShowItemPos;

        /// <summary>
        /// Current filter tab. Page 0 admits every category, while pages 1, 2 and 3 admit
        /// equipment, materials or IsBaoXiang items only; items in none of those categories pass on
        /// every page.
        /// </summary>
        private int ItemPageNum;
        private int ItemId;
        /// <summary>
        /// Item and type id of the item in the popup. They are set in ShowItemMsg and read by
        /// ShowItemTips, so tips need a popup opened first.
        /// </summary>
        private InterItem selfInterItem;

        /// <summary>
        /// Listeners are registered here, before any view exists, so the Awake message can find
        /// this object and hand it the panel data.
        /// </summary>
        public AuctionShelvePanelLogic()
        {
            mAllItemDataInBag = new List<AuctionBagItemData>();
            mShelveItemList = new List<AuctionShelveItemData>();
            // Fixed price ceiling. SetUpItemMaxPrice passes it to the keyboard as the maximum.
            mSystemMaxPrice = 9999999;
            mRecordList = new List<AuctionSaleRecordItemData>();
            mInitShowItemPos = int.MaxValue;
            MsgDispatch.AddListener("AuctionShelvePanelLogic_Awake", Awake);
            MsgDispatch.AddListener("AuctionShelvePanelLogic_ShowItemMsg", ShowItemMsg);
            MsgDispatch.AddListener("AuctionLogic_CommonLuaMsg", CommonLuaMsg);
            MsgDispatch.AddListener("Numkeyboard_CompleteEnter", NumkeyboardCompleteEnter);
            MsgDispatch.AddListener(1000003, Process_Item_Change);
            MsgDispatch.AddListener("AuctionShelvePanelLogic_SetReqItemMsgType", SetReqItemMsgType);
        }

        /// <summary>
        /// Takes the first panel data it receives and wires each Logic* callback slot on it to a
        /// method here, so view events call straight into this object.
        /// </summary>
        private void Awake(object param)
        {
            // A second Awake is ignored, which keeps the delegates bound to the first panel only.
            if (mData != null) { return; }
            mData = (AuctionShelvePanelData)param;
            mData.LogicStart = Start;
            mData.LogicOnDestroy = OnDestroy;
            mData.LogicInit = LogicInit;
            mData.LogicCloseItemMsg = CloseItemMsg;
            mData.LogicUpItemEvent = UpItemEvent;
            mData.LogicSetUpItemNum = SetUpItemNum;
            mData.LogicSetUpItemMaxPrice = SetUpItemMaxPrice;
            mData.LogicAddUpItemNum = AddUpItemNum;
            mData.LogicReduceUpItemNum = ReduceUpItemNum;
            mData.LogicSetMaxUpItemNum = SetMaxUpItemNum;
            mData.LogicReqSaleRecord = ReqSaleRecord;
            mData.LogicCloseSaleRecord = CloseSaleRecord;
            mData.LogicShowHelpMsg = ShowHelpMsg;
            mData.LogicShowRetrievePanel = ShowRetrievePanel;
            mData.LogicCloseRetrievePanel = CloseRetrievePanel;
            mData.LogicShowAllItemPanel = ShowAllItemPanel;
            mData.LogicShowEquipItemPanel = ShowEquipItemPanel;
            mData.LogicShowMaterialsItemPanel = ShowMaterialsItemPanel;
            mData.LogicShowBoxItemPanel = ShowBoxItemPanel;
            mData.LogicShowShelveItemTips = ShowItemTips;
        }

        /// <summary>
        /// Sets up the panel. It reads the listing cap, sends the record query and the goods
        /// request, builds the first page, and creates the two background frames.
        /// </summary>
        void Start(object param)
        {
            mMaxUpItemNum = JsonDB.Get_auction_tag_defDB((int)AllowConsginType.Shelve)._max_num;
            Global.mInterClient.LuaMsg("consign", (int)SendToServerPackageType.CSMsg_Auction_Query_Rec, "");
            // ShowItemPanel returns early when the tab is unchanged, and ItemPageNum starts at 0.
            // The call below therefore builds nothing on first open, and this line is what fills
            // the grid.
            CreatePageItem();
            ShowAllItemPanel(null);

            var msg = new CSMsg_Get_Goods_Req();
            msg.iType = (int)SelfRecordInfoType.typeJiShouHang;
            msg.iPage = 1;
            // The panel state is pushed before each send, so CommonLuaMsg can tell whether the
            // reply at the head of the list belongs to this panel.
            Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState.ShelvePanel);
            Global.SendLuaMsg("consign", (int)SendToServerPackageType.CSMsg_Auction_Get_Goods, msg);

            // One background frame wraps the sale-record panel and closes it. The second one,
            // below, wraps the item popup and closes it through CloseItemMsg.
            PubBgPrefabParam bgParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("A_S_P_L_10580"), mData.mRecordBgParent, mData.CloseSaleRecord, PubBgPrefabType.BgType1, 481, 614);
            bgParam.isBgShieldClosed = true;
            MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, bgParam);

            PubBgPrefabParam bgParam2 = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("Good_putaway_tip"), mData.mBgParent, mData.CloseItemMsg, PubBgPrefabType.BgType1, 703, 435);
            bgParam2.isBgShieldClosed = true;
            MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, bgParam2);

            // Resends the goods request until a reply fills the panel title.
            mData.StartCoroutine(CheckIfNoData());

            UIManager.GetInstance().ChangeInternalLayer(mData.mShelvePanel.gameObject, (int)UIManager.UILayer.Main, -500);
        }

        /// <summary>
        /// Removes exactly the listeners the constructor added, then closes any material tip that
        /// is still open.
        /// </summary>
        void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("AuctionShelvePanelLogic_Awake", Awake);
            MsgDispatch.RemoveListener("AuctionShelvePanelLogic_ShowItemMsg", ShowItemMsg);
            MsgDispatch.RemoveListener("AuctionLogic_CommonLuaMsg", CommonLuaMsg);
            MsgDispatch.RemoveListener("Numkeyboard_CompleteEnter", NumkeyboardCompleteEnter);
            MsgDispatch.RemoveListener(1000003, Process_Item_Change);
            MsgDispatch.RemoveListener("AuctionShelvePanelLogic_SetReqItemMsgType", SetReqItemMsgType);

            MsgDispatch.SendMsg("MatItemTip_Close_Tip");
        }

        /// <summary>
        /// Stores the bag position that InitItemList auto-clicks on its next run. A null param
        /// leaves the previous value in place.
        /// </summary>
        void LogicInit(object param)
        {
            if (param == null) { return; }
            mInitShowItemPos = (int)param;
        }

        /// <summary>
        /// Waits 2 real-time seconds per pass, unaffected by time scale. The loop ends only after
        /// mTitleLab gains text, which CommonLuaMsg sets when it handles a goods reply.
        /// </summary>
        IEnumerator CheckIfNoData()
        {
            while (string.IsNullOrEmpty(mData.mTitleLab.text))
            {
                yield return new WaitForSecondsRealtime(2);
                // Once the title has text, the coroutine ends at once if the listed count is
                // within the cap. Otherwise it sends one more request and exits, because the loop
                // condition then fails.
                if (!string.IsNullOrEmpty(mData.mTitleLab.text))
                {
                    if (mShelveItemList.Count <= mMaxUpItemNum)
                    {
                        yield break;
                    }
                }
                var msg = new CSMsg_Get_Goods_Req();
                msg.iType = (int)SelfRecordInfoType.typeJiShouHang;
                msg.iPage = 1;
                Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState.ShelvePanel);
                Global.SendLuaMsg("consign", (int)SendToServerPackageType.CSMsg_Auction_Get_Goods, msg);
            }
        }

        #region create item

        /// <summary>
        /// Restarts the grid rebuild. Stopping the old coroutine first keeps two rebuilds from
        /// filling the same pool at once.
        /// </summary>
        void CreatePageItem()
        {
            LoggerHelper.Debug("寄售行==物品上架刷新==1");
            if (mInitItemCor != null)
            {
                mData.StopCoroutine(mInitItemCor);
            }
            // Unity cannot start a coroutine on an inactive object, so no rebuild happens while
            // the panel is hidden.
            if (mData.gameObject.activeInHierarchy)
            {
                mInitItemCor = mData.StartCoroutine(InitItemList());
            }
        }

        /// <summary>
        /// Rebuilds the sellable-item grid for the current tab. Four sources are filled in a fixed
        /// order through one shared showCount, so widgets are reused by index across sources.
        /// </summary>
        private IEnumerator InitItemList()
        {
            if (!Global.mInterClient)
            {
                yield break;
            }
            // Any yielded value that is not a special Unity instruction waits one frame before the
            // grid is filled.
            yield return 1;
            var showCount = 0;
            CreateBagItem(ref showCount, ItemPageNum);
            CreatePetEquipItem(ref showCount, ItemPageNum);
            CreateFourSysEquipItem(ref showCount, ItemPageNum);
            LoggerHelper.Debug("寄售行==物品上架刷新==2==" + Global.mInterClient.LingFuBagItemDic.Count);
            CreatLingFuBagItem(ref showCount, ItemPageNum);
     

            // Hides the leftover pooled widgets. With 30 pooled and 12 shown, indexes 12 to 29 are
            // deactivated.
            if (showCount < mAllItemDataInBag.Count)
            {
                for (var i = showCount; i < mAllItemDataInBag.Count; i++)
                {
                    mAllItemDataInBag[i].gameObject.SetActive(false);
                }
            }
            mData.mEquipItemGrid.repositionNow = true;
            CreateMoreEmptyItem(showCount);
            // The search stops at the first inactive widget, because active widgets always form a
            // prefix of the pool.
            if(mInitShowItemPos != int.MaxValue)
            {
                for (var j = 0; j < mAllItemDataInBag.Count; j++)
                {
                    if (!mAllItemDataInBag[j].gameObject.activeSelf) { break; }
                    var interLogic = mAllItemDataInBag[j].mLogic;
                    if ((interLogic != null)&&(interLogic.mInterItem!=null)&&(interLogic.mInterItem.mPosition == mInitShowItemPos))
                    {
                        // Clicks the matching item as if the player had chosen it.
                        // mInitShowItemPos is not cleared, so a later rebuild clicks it again.
                        mAllItemDataInBag[j].ClickEvent();
                        break;
                    }
                }
            }

            mData.mEquipItemSV.ResetPosition();
        }

        /// <summary>
        /// Pads the slot grid with empty cells. The count rounds up to the next multiple of 20
        /// above showCount, with 40 as the minimum: showCount 5 gives 40, and both 40 and 45 give
        /// 60.
        /// </summary>
        private void CreateMoreEmptyItem(int showCount)
        {
            var moreCount = (showCount / 20 + 1) * 20;
            if (moreCount < 40)
            {
                moreCount = 40;
            }
            // Starts from the cells that already exist, so the slot grid only grows and is never
            // trimmed.
            for (var i = mData.mSlotItemGrid.transform.childCount; i < moreCount; i++)
            {
                Global.AddWidget<BagNullItemView>(mData.mSlotItemGrid.transform, mData.mSlotItem).ShowLock(UtilBagLockType.None);
            }
            mData.mSlotItemGrid.repositionNow = true;
        }

        /// <summary>
        /// Adds the sellable bag items that pass the tab filter, writing widgets from index
        /// showCount onward and advancing it.
        /// </summary>
        private void CreateBagItem(ref int showCount, int type)
        {
            foreach (InterItem interItem in Global.mInterClient.BagItemDic.Values)
            {
                // Skips anything outside bag positions and anything carrying the Bind flag.
                if (!InterItemDef.IsInBag(interItem.mPosition) || InterItemDef.CheckItemFlag(interItem.mItemFlags, InterItemDef.ItemFlag.Bind))
                {
                    continue;
                }
                // Equipment is dropped when it has been upgraded or washed, or when the tab is
                // neither 0 nor 1.
                if (InterItemDef.IsEquip(interItem.mTypeID) && (!IsShowEquipHasWrashed(interItem) || (type != 0 && type != 1)))
                {
                    continue;
                }
                if (InterItemDef.IsMaterial(interItem.mTypeID) && (type != 0 && type != 2))
                {
                    continue;
                }
                if (InterItemDef.IsBaoXiang(interItem.mTypeID) && (type != 0 && type != 3))
                {
                    continue;
                }
                // CanPutaway is the last gate; an item of any category must pass it.
                if (!InterItemDef.CanPutaway(interItem.mTypeID))
                {
                    continue;
                }
                // Reuses the pooled widget at showCount when there is one and adds a new one
                // otherwise, so pool indexes stay aligned with showCount.
                if (showCount < mAllItemDataInBag.Count)
                {
                    mAllItemDataInBag[showCount].gameObject.SetActive(true);
                }
                else
                {
                    var view = Global.AddWidget<AuctionBagItemData>(mData.mEquipItemGrid.transform, mData.mEquipItem);
                    mAllItemDataInBag.Add(view);
                }
                // InitData takes a map with "type" set to 1 and "item" set to the item. The other
                // sources and Process_Item_Change build the same shape.
                var itemDataMap = new Dictionary<string, object>();
                itemDataMap.Add("type", 1);
                itemDataMap.Add("item", interItem);
                mAllItemDataInBag[showCount].InitData(itemDataMap);
                showCount += 1;
            }
        }

        //强化 升星 洗练 灌注的 物品 不显示出来
        bool IsShowEquipHasWrashed(InterItem interItem)
        {
            // Returns false as soon as either upgrade count or any of the six wash values is above
            // zero, so only untouched equipment is offered.
            if (interItem.mSubUpgradeCount > 0 || interItem.mUpgradeCount > 0 || interItem.mWashPrayAdd1 > 0 || interItem.mWashPrayAdd2 > 0 || interItem.mWashPrayAdd3 > 0
                || interItem.mWashPrayAdd4 > 0 || interItem.mWashPrayAdd5 > 0 || interItem.mWashPrayAdd6 > 0)
            {             
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same filtering as CreateBagItem, but it reads PetItemDic and requires a pet-equip type
        /// id in place of the bag-position check.
        /// </summary>
        private void CreatePetEquipItem(ref int showCount, int typeId)
        {
            foreach (InterItem interItem in Global.mInterClient.PetItemDic.Values)
            {
                if (!InterItemDef.IsPetEquip(interItem.mTypeID) || InterItemDef.CheckItemFlag(interItem.mItemFlags, InterItemDef.ItemFlag.Bind))
                {
                    continue;
                }

                if (InterItemDef.IsEquip(interItem.mTypeID) && (!IsShowEquipHasWrashed(interItem) || (typeId != 0 && typeId != 1)))
                {
                    continue;
                }
                if (InterItemDef.IsMaterial(interItem.mTypeID) && (typeId != 0 && typeId != 2))
                {
                    continue;
                }
                if (InterItemDef.IsBaoXiang(interItem.mTypeID) && (typeId != 0 && typeId != 3))
                {
                    continue;
                }

                if (!InterItemDef.CanPutaway(interItem.mTypeID))
                {
                    continue;
                }
                if (showCount < mAllItemDataInBag.Count)
                {
                    mAllItemDataInBag[showCount].gameObject.SetActive(true);
                }
                else
                {
                    var view = Global.AddWidget<AuctionBagItemData>(mData.mEquipItemGrid.transform, mData.mEquipItem);
                    mAllItemDataInBag.Add(view);
                }
                var itemDataMap = new Dictionary<string, object>();
                itemDataMap.Add("type", 1);
                itemDataMap.Add("item", interItem);
                mAllItemDataInBag[showCount].InitData(itemDataMap);
                showCount += 1;
            }
        }


        /// <summary>
        /// Same filtering over FourSysEquipInBag, with only the Bind check ahead of the category
        /// filters and no position check.
        /// </summary>
        private void CreateFourSysEquipItem(ref int showCount,int typeId)
        {
            foreach (InterItem interItem in Global.mInterClient.FourSysEquipInBag.Values)
            {
                if (InterItemDef.CheckItemFlag(interItem.mItemFlags, InterItemDef.ItemFlag.Bind))
                {
                    continue;
                }

                if (InterItemDef.IsEquip(interItem.mTypeID) && (!IsShowEquipHasWrashed(interItem) || (typeId != 0 && typeId != 1)))
                {
                    continue;
                }
                if (InterItemDef.IsMaterial(interItem.mTypeID) && (typeId != 0 && typeId != 2))
                {
                    continue;
                }
                if (InterItemDef.IsBaoXiang(interItem.mTypeID) && (typeId != 0 && typeId != 3))
                {
                    continue;
                }

                if (!InterItemDef.CanPutaway(interItem.mTypeID))
                {
                    continue;
                }
                if (showCount < mAllItemDataInBag.Count)
                {
                    mAllItemDataInBag[showCount].gameObject.SetActive(true);
                }
                else
                {
                    var view = Global.AddWidget<AuctionBagItemData>(mData.mEquipItemGrid.transform, mData.mEquipItem);
                    mAllItemDataInBag.Add(view);
                }
                var itemDataMap = new Dictionary<string, object>();
                itemDataMap.Add("type", 1);
                itemDataMap.Add("item", interItem);
                mAllItemDataInBag[showCount].InitData(itemDataMap);
                showCount += 1;
            }
        }

        /// <summary>
        /// Same filtering over LingFuBagItemDic, again with only the Bind check ahead of the
        /// category filters.
        /// </summary>
        private void CreatLingFuBagItem(ref int showCount, int typeId)
        {
            foreach (InterItem interItem in Global.mInterClient.LingFuBagItemDic.Values)
            {
                if (InterItemDef.CheckItemFlag(interItem.mItemFlags, InterItemDef.ItemFlag.Bind))
                {
                    continue;
                }

                if (InterItemDef.IsEquip(interItem.mTypeID) && (!IsShowEquipHasWrashed(interItem) || (typeId != 0 && typeId != 1)))
                {
                    continue;
                }
                if (InterItemDef.IsMaterial(interItem.mTypeID) && (typeId != 0 && typeId != 2))
                {
                    continue;
                }
                if (InterItemDef.IsBaoXiang(interItem.mTypeID) && (typeId != 0 && typeId != 3))
                {
                    continue;
                }

                if (!InterItemDef.CanPutaway(interItem.mTypeID))
                {
                    continue;
                }
                if (showCount < mAllItemDataInBag.Count)
                {
                    mAllItemDataInBag[showCount].gameObject.SetActive(true);
                }
                else
                {
                    var view = Global.AddWidget<AuctionBagItemData>(mData.mEquipItemGrid.transform, mData.mEquipItem);
                    mAllItemDataInBag.Add(view);
                }
                var itemDataMap = new Dictionary<string, object>();
                itemDataMap.Add("type", 1);
                itemDataMap.Add("item", interItem);
                mAllItemDataInBag[showCount].InitData(itemDataMap);
                showCount += 1;
            }
        }

        /// <summary>
        /// Opens the popup for one item. The param map carries "item" and "commond", plus "data" on
        /// the reprice path, and it decides which fields UpItemEvent will use.
        /// </summary>
        private void ShowItemMsg(object param)
        {
            // Before Awake there is no view, so the message is dropped.
            if (mData == null) { return; }
            mData.mShelvePanel.SetActive(true);
            UIManager.GetInstance().ChangeInternalLayer(mData.mShelvePanel, (int)UIManager.UILayer.Default, 0);

            var data = (Dictionary<string, object>)param;
            var interItem = (InterItem)data["item"];


            ItemId = interItem.mTypeID;

            selfInterItem = interItem;
            // The command is unboxed directly, so the map must hold an int under "commond".
            mUpItemCommond = (int)data["commond"];
            itemdefDB itemConfig = null;
            mUpItemZipNum = interItem.mZipNum;

            // Add path: the position and type id are kept for the add message. The default
            // quantity is the full stack and the price is per-unit max times count, so a max of
            // 500 and a stack of 3 give 1500.
            if (mUpItemCommond == (int)SendToServerPackageType.CSMsg_AuctionAddGoodFortune)
            {
                mUpItemPosition = interItem.mPosition;
                mUpItemTypeId = interItem.mTypeID;
                mShowItemMsgData = null;
                itemConfig = JsonDB.Get_itemdefDB(interItem.mTypeID);
                // With no config, both labels keep whatever they showed before.
                if (itemConfig != null)
                {
                    mData.mItemNumLab.text = interItem.mZipNum.ToString();
                    mData.mMaxPriceLab.text = (itemConfig._consign_max_price * interItem.mZipNum).ToString();
                }
            }
            else if (mUpItemCommond == (int)SendToServerPackageType.CSMsg_reassign_item)
            {
                // Reprice path: the labels take the listed count and the buyout price from the
                // server record.
                mShowItemMsgData = (SCMsg_Good)data["data"];
                itemConfig = JsonDB.Get_itemdefDB(mShowItemMsgData.iItemTypeID);
                mData.mItemNumLab.text = mShowItemMsgData.iZipNum.ToString();
                mData.mMaxPriceLab.text = mShowItemMsgData.iBuyoutPrice.ToString();
            }

            // Sets the name, quality colour and per-unit price bounds. The icon uses the item's
            // own type id and stack on both paths.
            if (itemConfig != null)
            {
                mData.mItemNameLab.text = itemConfig._name;
                mData.mItemNameLab.color = ColorFormatHelper.GetRBGColorByQuality(itemConfig._quality, false, true);
                mSystemMinPrice = itemConfig._consign_price;
                mSystemSuggestPrice = itemConfig._consign_max_price;
                CreateItem(interItem.mTypeID, interItem.mZipNum);
            }

            if (InterItemDef.IsEquip(interItem.mTypeID) && !InterItemDef.IsSpiritEquip(interItem.mTypeID))
            {
                mData.mShelvePanel.transform.localPosition = new Vector3(0, 0, 0);
            }
            else if (itemConfig != null && itemConfig._avatar_id != 0)
            {
                mData.mShelvePanel.transform.localPosition = new Vector3(0, 0, 0);
            }
            else
            {
                mData.mShelvePanel.transform.localPosition = new Vector3(0, 0, 0);
            }
        }

        /// <summary>
        /// Shows the item icon under shelveItemParent_tf with the count always visible. The first
        /// call creates the view and later calls rebuild it in place.
        /// </summary>
        private void CreateItem(int typeId, int num)
        {
            UtilItemParam itemUtil = new UtilItemParam();
            itemUtil.mParent = mData.shelveItemParent_tf;
            itemUtil.mTypeID = typeId;
            itemUtil.mZipNum = num;
            itemUtil.mAlwaysShowNum = true;
            if (itemView != null)
            {
                itemView.Create(itemUtil);
            }
            else
            {
                itemView = Global.uiMsgReceive.CreatPubItem(itemUtil);
            }
        }

        /// <summary>
        /// Picks a tip view by the popup item's position. Ordinary items go to the generic tips
        /// message, while each of the two spirit-item kinds opens its own panel with data taken
        /// from the matching logic model.
        /// </summary>
        public void ShowItemTips(object param)
        {
            if (!InterItemDef.IsLingFuItem(selfInterItem.mPosition) && !InterItemDef.ShenBing_IsLingFuItem(selfInterItem.mPosition))
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("typeid", ItemId);
                dic.Add("interitem", selfInterItem);
                MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dic, false);
                return;
            }

            //显示远行具体属性的界面
            if (InterItemDef.ShenBing_IsLingFuItem(selfInterItem.mPosition))
            {
               ShenBingLlingItemTipPanelData info = new ShenBingLlingItemTipPanelData();
                info.showIsRightBtn = false;
                info.itemData = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>().GetLianLingItemData(selfInterItem.mPosition);
                UIManager.GetInstance().Open("shenbingllingitemtippanel", info);
            }
            else if (InterItemDef.IsLingFuItem(selfInterItem.mPosition))
            {
                LlingItemTipPanelData info = new LlingItemTipPanelData();
                info.showIsRightBtn = false;
                info.itemData = ModelManager.Instance.Get<WingLianLingPanelLogic>().GetLianLingItemData(selfInterItem.mPosition);
                UIManager.GetInstance().Open("llingitemtippanel", info, (int)UIManager.UILayer.FlyText);
            }
        }

        /// <summary>
        /// Shows one star child per excellent star and hides the rest. With 3 stars and 5 children,
        /// children 0 to 2 are shown and 3 to 4 hidden; a null item hides the whole group.
        /// </summary>
        private void ShowExcellentStar(InterItem interItem)
        {
            if (interItem == null)
            {
                mData.star_go.AFHide();
                return;
            }
            GameObject star_go;
            var childCount = mData.star_go.transform.childCount;
            for (var i = 0; i < childCount; i++)
            {
                star_go = mData.star_go.transform.GetChild(i).gameObject;
                if (i < interItem.mExcellentStar)
                {
                    star_go.AFShow();
                }
                else
                {
                    star_go.AFHide();
                }
            }
            mData.star_go.AFShow();
        }

        /// <summary>
        /// Hides the popup and closes any material tip opened from it.
        /// </summary>
        private void CloseItemMsg(object param)
        {
            mData.mShelvePanel.SetActive(false);
            MsgDispatch.SendMsg("MatItemTip_Close_Tip");
        }

        /// <summary>
        /// Sends the popup's result. The checks run in this order: a command is set, the listing
        /// cap is not reached, and the price is positive.
        /// </summary>
        private void UpItemEvent(object param)
        {
            if (mUpItemCommond <= 0)
            {
                return;
            }
            // The cap applies only to adding, because repricing a listed good does not change the
            // number of listings.
            if (mUpItemCommond == (int)SendToServerPackageType.CSMsg_AuctionAddGoodFortune && mShelveItemList.Count >= mMaxUpItemNum)
            {
                Global.Alert(Global.GetTip("TIP_AUCTIONSHELVEPANEL_ITEMMAXTIPS"));
                return;
            }
            // A label that fails to parse counts as 0 and is refused the same way as a zero price.
            if (AFUtil.ParseInt(mData.mMaxPriceLab.text, 0) <= 0)
            {
                Global.Alert(Global.GetTip("TIP_AUCTIONSHELVEPANEL_MONEYTIPS"));
                return;
            }

            if (mUpItemCommond == (int)SendToServerPackageType.CSMsg_AuctionAddGoodFortune)
            {
                LoggerHelper.Debug("寄售行==上架==1");
                // Both price fields get the label value. The quantity also comes from its label,
                // so edits made in the popup are what is sent.
                var msg = new CSMsg_Add_Good();
                msg.iPos = mUpItemPosition;
                msg.iItemTypeID = mUpItemTypeId;
                msg.iRPrice = AFUtil.ParseInt(mData.mMaxPriceLab.text, 0);
                msg.iBPrice = AFUtil.ParseInt(mData.mMaxPriceLab.text, 0);
                msg.iZipNum = AFUtil.ParseInt(mData.mItemNumLab.text, 0);
                Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState.ShelvePanel);
                Global.SendLuaMsg("consign", mUpItemCommond, msg);
            }
            else if (mUpItemCommond == (int)SendToServerPackageType.CSMsg_reassign_item)
            {
                LoggerHelper.Debug("寄售行==上架==2");
                // Repricing sends two messages: a price change and then the popup's own command
                // with the consignment id. Each send pushes its own ShelvePanel state.
                var msg = new CSMsg_Change_Consignment_Price();
                msg.dConsignmentItemID = mShowItemMsgData.dConsignmentItemID;
                msg.iRPrice = AFUtil.ParseInt(mData.mMaxPriceLab.text, 0);
                msg.iBPrice = AFUtil.ParseInt(mData.mMaxPriceLab.text, 0);
                Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState.ShelvePanel);
                Global.SendLuaMsg("consign", (int)SendToServerPackageType.CSMsg_Auction_Change_Price, msg);
                var msg2 = new CSMsg_On_Off_Sale();
                msg2.dConsignmentItemID = mShowItemMsgData.dConsignmentItemID;
                Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState.ShelvePanel);
                Global.SendLuaMsg("consign", mUpItemCommond, msg2);
            }
            // The popup closes whenever a request was sent. mUpItemCommond keeps its value until
            // the next ShowItemMsg.
            CloseItemMsg(null);
        }

        /// <summary>
        /// Handles every Lua reply. The map must hold "windowid", "talkid" and "msg"; only window
        /// 86 with a stream is handled.
        /// </summary>
        private void CommonLuaMsg(object param)
        {
            if (mData == null) { return; }
            var luaMsgMap = (Dictionary<object, object>)param;
            var windowId = (int)luaMsgMap["windowid"];
            var talkId = (int)luaMsgMap["talkid"];
            var streamMsg = (Stream)luaMsgMap["msg"];
            if (streamMsg == null || windowId != 86) { return; }
            // For talk id 0, a pending request owned by the attention panel means the reply is not
            // for this panel. The list is cleared, this panel's goods are requested again, and the
            // reply is dropped.
            if (talkId == 0)
            {
                if (Global.mInterClient.mReqAuctionDataPanelState.Count > 0 && Global.mInterClient.mReqAuctionDataPanelState[0] == AuctionUIPanelState.AttentionPanel)
                {
                    Global.mInterClient.mReqAuctionDataPanelState.Clear();
                    var reqItemMsg = new CSMsg_Get_Goods_Req();
                    reqItemMsg.iType = (int)SelfRecordInfoType.typeJiShouHang;
                    reqItemMsg.iPage = 1;
                    Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState.ShelvePanel);
                    Global.SendLuaMsg("consign", (int)SendToServerPackageType.CSMsg_Auction_Get_Goods, reqItemMsg);
                    return;
                }
            }
            else
            {
                // For other talk ids, a head entry owned by another panel gets the same treatment.
                // When this panel owns it, the list is cleared and the reply is processed; with an
                // empty list the reply is processed directly.
                if (Global.mInterClient.mReqAuctionDataPanelState.Count > 0)
                {
                    if (Global.mInterClient.mReqAuctionDataPanelState[0] != AuctionUIPanelState.ShelvePanel)
                    {
                        Global.mInterClient.mReqAuctionDataPanelState.Clear();
                        var reqItemMsg = new CSMsg_Get_Goods_Req();
                        reqItemMsg.iType = (int)SelfRecordInfoType.typeJiShouHang;
                        reqItemMsg.iPage = 1;
                        Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState.ShelvePanel);
                        Global.SendLuaMsg("consign", (int)SendToServerPackageType.CSMsg_Auction_Get_Goods, reqItemMsg);
                        return;
                    }
                    else
                    {
                        Global.mInterClient.mReqAuctionDataPanelState.Clear();
                    }
                }
            }

            switch (talkId)
            {
                // Bulk goods reply. Each id is resolved to the full record already stored in
                // mAuctionItemDataDic; the indexer throws if an id is missing.
                case (int)SendToServerPackageType.CSMsg_Get_Info:
                    {
                        var reqItemMsg = Global.ProtoDeserialize<SCMsg_Goods_Ntfy>(streamMsg);
                        var itemNum = reqItemMsg.goods.Count;
                        if (itemNum == 0)
                        {
                            // An empty reply shows the no-data tip only when nothing is listed
                            // yet, so an empty later page does not hide existing listings.
                            if (mShelveItemList.Count == 0)
                            {
                                SetNoShelveItemTips(true);
                            }
                        }
                        else
                        {
                            SetNoShelveItemTips(false);
                            for (var i = 0; i < itemNum; i++)
                            {
                                SCMsg_Good interItem = Global.mInterClient.mAuctionItemDataDic[(long)reqItemMsg.goods[i].dConsignmentItemID];
                                // Only the player's own goods, flagged 1, are kept.
                                if (interItem.iMyGoodFlag != 1) { continue; }
                                var hasSameSignId = false;
                                // Existing widgets are matched by consignment id and refreshed in
                                // place, so repeated replies never duplicate a listing.
                                for (var j = 0; j < mShelveItemList.Count; j++)
                                {
                                    if (mShelveItemList[j].GetSignId() == interItem.dConsignmentItemID)
                                    {
                                        mShelveItemList[j].InitData(interItem);
                                        hasSameSignId = true;
                                        break;
                                    }
                                }

                                if (!hasSameSignId)
                                {
                                    // New records with a negative state are not added.
                                    if (interItem.iState < 0) { continue; }
                                    var view = Global.AddWidget<AuctionShelveItemData>(mData.mShelveItemGrid.transform, mData.mShelveItem);
                                    view.InitData(interItem);
                                    mShelveItemList.Add(view);
                                }
                            }
                            mData.mShelveItemGrid.repositionNow = true;
                            mData.mShelveItemSV.ResetPosition();
                        }
                        // Setting the title here is what ends the CheckIfNoData retry loop.
                        mData.mTitleLab.text = Global.GetTip("A_S_P_L_10581", mShelveItemList.Count, mMaxUpItemNum);
                        break;
                    }
                // These three talk ids carry a single good and share one handler: refresh, add or
                // remove that good's widget.
                case (int)SendToServerPackageType.CSMsgDefinition_Self_SellupNtfy:
                case (int)SendToServerPackageType.CSMsg_Auction_BuyGood_Sucsess:
                case (int)SendToServerPackageType.CSMsg_Auction_Success_Back_Per_Item:
                    {
                        var reqItemMsg = Global.ProtoDeserialize<SCMsg_Good>(streamMsg);
                        var signId = (long)reqItemMsg.dConsignmentItemID;
                        // The stored record decides the outcome. A non-negative state refreshes
                        // the widget and a negative one removes it.
                        if (Global.mInterClient.mAuctionItemDataDic.ContainsKey(signId))
                        {
                            var interItem = Global.mInterClient.mAuctionItemDataDic[signId];
                            var hasSameSignId = false;
                            for (var i = 0; i < mShelveItemList.Count; i++)
                            {
                                if (mShelveItemList[i].GetSignId() == signId)
                                {
                                    if (interItem.iState >= 0)
                                    {
                                        mShelveItemList[i].InitData(interItem);
                                    }
                                    else
                                    {
                                        // Removing at i and breaking at once keeps the index shift
                                        // from skipping any entry.
                                        UnityEngine.Object.Destroy(mShelveItemList[i].gameObject);
                                        mShelveItemList.RemoveAt(i);
                                        mData.mShelveItemGrid.repositionNow = true;
                                        mData.StartCoroutine(DelayUpdateItemSV());
                                    }
                                    hasSameSignId = true;
                                    break;
                                }
                            }

                            // A good that is stored but not yet shown gets a new widget.
                            if (!hasSameSignId)
                            {
                                var view = Global.AddWidget<AuctionShelveItemData>(mData.mShelveItemGrid.transform, mData.mShelveItem);
                                view.InitData(interItem);
                                mShelveItemList.Add(view);
                                mData.mShelveItemGrid.repositionNow = true;
                                mData.mShelveItemSV.ResetPosition();
                            }
                        }
                        else
                        {
                            // A good missing from the store loses its widget, if it has one.
                            for (var i = 0; i < mShelveItemList.Count; i++)
                            {
                                if (mShelveItemList[i].GetSignId() == signId)
                                {
                                    UnityEngine.Object.Destroy(mShelveItemList[i].gameObject);
                                    mShelveItemList.RemoveAt(i);
                                    break;
                                }
                            }
                            mData.mShelveItemGrid.repositionNow = true;
                            mData.StartCoroutine(DelayUpdateItemSV());
                        }

                        // The empty tip and the title are refreshed after every single-good
                        // change.
                        if (mShelveItemList.Count == 0)
                        {
                            SetNoShelveItemTips(true);
                        }
                        else
                        {
                            SetNoShelveItemTips(false);
                        }
                        mData.mTitleLab.text = Global.GetTip("A_S_P_L_10581", mShelveItemList.Count, mMaxUpItemNum);
                        break;
                    }
                case (int)SendToServerPackageType.D_CS_Goods_Begging:
                    {
                        // Redraws the record list from the client's stored sale records.
                        ShowSaleRecord();
                        break;
                    }
                // Item-detail reply. When the good is known in both stores and no list-item tip is
                // pending, mReqItemMsgType chooses the reprice popup or plain tips.
                case (int)SendToServerPackageType.CSMsg_Auction_Get_Goods_Info:
                    {                       
                        var itemMsg = Global.ProtoDeserialize<CSMsg_Get_Item_Info>(streamMsg);
                        var signId = (long)itemMsg.dConsignmentItemID;
                        if (Global.mInterClient.mAuctionItemDataDic.ContainsKey(signId) && Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(signId)
                            && !AuctionShelveItemData.showTipsIs)
                        {
                            var interItem = Global.mInterClient.mConsignEquipInfoMsgTb[signId];
                            if (mReqItemMsgType == 1)
                            {
                                // Builds the same map shape ShowItemMsg expects, with the reprice
                                // command, so the popup opens in reprice mode with the server
                                // record attached.
                                var sMsg = new Dictionary<string, object>();
                                sMsg.Add("commond", (int)SendToServerPackageType.CSMsg_reassign_item);
                                sMsg.Add("item", interItem);
                                sMsg.Add("data", Global.mInterClient.mAuctionItemDataDic[signId]);
                                ShowItemMsg(sMsg);
                            }
                            else if (mReqItemMsgType == 2)
                            {
                                var dic = new Dictionary<string, object>();
                                dic.Add("typeid", interItem.mTypeID);
                                dic.Add("interitem", interItem);
                                dic.Add("closeGoto", true);
                                MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dic);
                            }
                            // Reset so a later detail reply does not reopen the popup.
                            mReqItemMsgType = 0;
                        }
                        // The static flag is a pending tip request from a listed item. It is
                        // cleared before the tip is shown, so the next reply takes the other path.
                        if(AuctionShelveItemData.showTipsIs){

                            AuctionShelveItemData.showTipsIs = false;
                            Dictionary<string, object> dic = new Dictionary<string, object>();                     
                            // The indexer throws when the detail store lacks this id.
                            InterItem position = Global.mInterClient.mConsignEquipInfoMsgTb[signId];
                            LoggerHelper.Debug("物品属性===上架页面==TypeId==" + position.mTypeID + "=="+position.mEquipExtraAttrDic.Count);
                            if (!InterItemDef.IsLingFuItemTypeId(position.mTypeID) && !InterItemDef.ShenBing_IsLingFuItemTypeId(position.mTypeID))
                            {
                                dic.Add("typeid", position.mTypeID);
                                dic.Add("interitem", position);
                                MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dic);
                                return;
                            }

                            //显示远行具体属性的界面         
                            if (Global.mInterClient.LingFuItemData_JiShouHang.ContainsKey(signId))
                            {
                                LlingItemTipPanelData info = new LlingItemTipPanelData();
                                info.showIsRightBtn = false;
                                info.itemData = Global.mInterClient.LingFuItemData_JiShouHang[signId];
                                info.isJiShouHang = true;
                                UIManager.GetInstance().Open("llingitemtippanel", info, (int)UIManager.UILayer.FlyText);
                            }
                            else if (Global.mInterClient.ShenBing_LingFuItemData_JiShouHang.ContainsKey(signId))
                            {
                                ShenBingLlingItemTipPanelData info = new ShenBingLlingItemTipPanelData();
                                info.showIsRightBtn = false;
                                info.itemData = Global.mInterClient.ShenBing_LingFuItemData_JiShouHang[signId];
                                info.isJiShouHang = true;
                                UIManager.GetInstance().Open("shenbingllingitemtippanel", info);
                            }
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Waits 0.1 real-time seconds for the grid to reposition. It then fixes the scroll view
        /// only when it was scrolled near the end: three or fewer items reset it, and more items
        /// update it.
        /// </summary>
        IEnumerator DelayUpdateItemSV()
        {
            yield return new WaitForSecondsRealtime(0.1f);
            if (mData.mShelveItemSV.verticalScrollBar.value > 0.99f)
            {
                if (mShelveItemList.Count <= 3)
                {
                    mData.mShelveItemSV.ResetPosition();
                }
                else
                {
                    mData.mShelveItemSV.UpdatePosition();
                }
            }
        }

        /// <summary>
        /// Opens the numeric keyboard for the quantity. The value comes back through the
        /// Numkeyboard_CompleteEnter listener with state 1.
        /// </summary>
        private void SetUpItemNum(object param)
        {
            mSetNumkeyState = 1;
            var data = new Dictionary<string, object>();
            data.Add("default", AFUtil.ParseInt(mData.mItemNumLab.text, 0));
            data.Add("max", mUpItemZipNum);
            data.Add("depth", 210);
            data.Add("pos", mData.mItemNumLab.transform.position);
            // Command 601 sets the minimum to the full stack, so only the whole stack can be
            // chosen. Command 300 allows 1 up to the stack, and other commands send no minimum.
            if (mUpItemCommond == 601)
            {
                data.Add("min", mUpItemZipNum);
                data.Add("outMinTips", Global.GetTip("TIP_AUCTIONSHELVEPANEL_NUMTIPS"));
                data.Add("outMaxTips", Global.GetTip("TIP_AUCTIONSHELVEPANEL_NUMTIPS"));
            }
            else if (mUpItemCommond == 300)
            {
                data.Add("min", 1);
                data.Add("outMinTips", Global.GetTip("TIP_AUCTIONSHELVEPANEL_OUTMINTIPS1"));
                data.Add("outMaxTips", Global.GetTip("TIP_AUCTIONSHELVEPANEL_OUTMAXTIPS1"));
            }
            MsgDispatch.SendMsg(LocalMsgType.NUM_KEY_BOARD, (object)data);
        }

        /// <summary>
        /// Opens the keyboard for the price. The floor is the per-unit minimum times the label
        /// count, so 20 per unit for 5 items gives 100; the ceiling is fixed.
        /// </summary>
        private void SetUpItemMaxPrice(object param)
        {
            mSetNumkeyState = 3;          
            var data = new Dictionary<string, object>();
            var itemNum = AFUtil.ParseInt(mData.mItemNumLab.text, 0);
            var systemMinPrice = mSystemMinPrice * itemNum;
            var systemMaxPrice = mSystemMaxPrice;
            data.Add("default", AFUtil.ParseInt(mData.mMaxPriceLab.text, 0));

            data.Add("max", systemMaxPrice);
            data.Add("min", systemMinPrice);
            data.Add("depth", 210);
            data.Add("outMinTips", Global.GetTip("TIP_AUCTIONSHELVEPANEL_PRICEOUTMINTIPS", systemMinPrice));
            data.Add("outMaxTips", Global.GetTip("TIP_AUCTIONSHELVEPANEL_PRICEOUTMAXTIPS", systemMaxPrice));
            data.Add("pos", mData.mMaxPriceLab.transform.position);
            MsgDispatch.SendMsg(LocalMsgType.NUM_KEY_BOARD, data);
        }

        /// <summary>
        /// Writes the typed number to the label chosen by mSetNumkeyState, and other states are
        /// ignored. Unlike the plus and minus buttons, a typed quantity leaves the price label
        /// unchanged.
        /// </summary>
        private void NumkeyboardCompleteEnter(object param)
        {
            if (mData == null) { return; }
            var inputNum = (int)param;
            switch (mSetNumkeyState)
            {
                case 1:
                    mData.mItemNumLab.text = inputNum.ToString();
                    break;
                case 2:
                case 3:
                    mData.mMaxPriceLab.text = inputNum.ToString();
                    break;
            }
        }

        /// <summary>
        /// Adds one to the quantity unless command 601 locks it or the stack is reached, and
        /// rescales the price to keep the per-unit value.
        /// </summary>
        private void AddUpItemNum(object param)
        {
            if (mUpItemCommond == 601)
            {
                Global.Alert(Global.GetTip("TIP_AUCTIONSHELVEPANEL_NUMTIPS"));
                return;
            }

            var itemNum = mData.mItemNumLab.text.AFToInt();
            if (itemNum >= mUpItemZipNum)
            {
                Global.Alert(Global.GetTip("TIP_AUCTIONSHELVEPANEL_NUMMAXTIPS"));
                return;
            }
            var oldMaxPrice = mData.mMaxPriceLab.text.AFToInt();
            mData.mItemNumLab.text = (itemNum + 1).ToString();
            // Division comes first, so the per-unit value is truncated: 1000 for 3 becomes 333
            // times 4, which is 1332.
            mData.mMaxPriceLab.text = (oldMaxPrice / itemNum * (itemNum + 1)).ToString();
        }

        /// <summary>
        /// Removes one from the quantity down to a minimum of 1, and rescales the price the same
        /// way.
        /// </summary>
        private void ReduceUpItemNum(object param)
        {
            if (mUpItemCommond == 601)
            {
                Global.Alert(Global.GetTip("TIP_AUCTIONSHELVEPANEL_NUMTIPS"));
                return;
            }

            var itemNum = mData.mItemNumLab.text.AFToInt();
            if (itemNum <= 1)
            {
                Global.Alert(Global.GetTip("TIP_AUCTIONSHELVEPANEL_OUTMINTIPS1"));
                return;
            }
            var oldMaxPrice = mData.mMaxPriceLab.text.AFToInt();
            mData.mItemNumLab.text = (itemNum - 1).ToString();
            // For example, 1000 for 3 becomes 333 times 2, which is 666.
            mData.mMaxPriceLab.text = (oldMaxPrice / itemNum * (itemNum - 1)).ToString();
        }

        /// <summary>
        /// Jumps the quantity to the full stack and rescales the price. For example, 300 for 2 with
        /// a stack of 5 becomes 150 times 5, which is 750.
        /// </summary>
        private void SetMaxUpItemNum(object param)
        {
            if (mUpItemCommond == 601)
            {
                Global.Alert(Global.GetTip("TIP_AUCTIONSHELVEPANEL_NUMTIPS"));
                return;
            }

            // The old count is read before the label is overwritten, because it is the divisor
            // below.
            var itemNum = mData.mItemNumLab.text.AFToInt();
            mData.mItemNumLab.text = mUpItemZipNum.ToString();
            var oldMaxPrice = mData.mMaxPriceLab.text.AFToInt();
            mData.mMaxPriceLab.text = (oldMaxPrice / itemNum * mUpItemZipNum).ToString();
        }

        /// <summary>
        /// Keeps the grid in step with a single inventory change. The param maps "position" to the
        /// changed slot, and changes marked as client messages are ignored.
        /// </summary>
        private void Process_Item_Change(object param)
        {
            if (mData == null) { return; }
            var data = (Dictionary<string, int>)param;

            if (data.ContainsKey("clientmsg") && data["clientmsg"] == (int)ChangeType.CLIENT_MSG)
                return;

            var position = data["position"];

            LoggerHelper.Debug("寄售行==刷新==pos==" + position);

            // Only positions the current tab admits, plus the two spirit-item kinds, are handled.
            if (IsCanSheleve(position) || InterItemDef.IsLingFuItem(position) || InterItemDef.ShenBing_IsLingFuItem(position))
            {
                var isSame = false;
                for (var i = 0; i < mAllItemDataInBag.Count; i++)
                {
                    if (mAllItemDataInBag[i].mLogic.mInterItem.mPosition == position)
                    {
                        isSame = true;
                        // A widget whose item is still in the bag is refreshed, and one whose item
                        // is gone is destroyed and dropped from the pool.
                        if (Global.mInterClient.BagItemDic.ContainsKey(position))
                        {
                            var itemDataMap = new Dictionary<string, object>();
                            itemDataMap.Add("type", 1);
                            itemDataMap.Add("item", Global.mInterClient.BagItemDic[position]);
                            mAllItemDataInBag[i].InitData(itemDataMap);
                        }
                        else
                        {
                            UnityEngine.Object.Destroy(mAllItemDataInBag[i].gameObject);
                            mAllItemDataInBag.RemoveAt(i);
                        }
                        break;
                    }
                }
                // Pet positions pass this test, but the next line returns unless the item is in
                // BagItemDic. A new widget is therefore only added for bag items that CanPutaway
                // allows.
                if (!isSame && (Global.mInterClient.BagItemDic.ContainsKey(position) || EquipUtil.IsItemInPet(position)))
                {
                    if (!Global.mInterClient.BagItemDic.ContainsKey(position)) { return; }
                    var interItem = Global.mInterClient.BagItemDic[position];
                    if (InterItemDef.CanPutaway(interItem.mTypeID))
                    {
                        var view = Global.AddWidget<AuctionBagItemData>(mData.mEquipItemGrid.transform, mData.mEquipItem);
                        var itemDataMap = new Dictionary<string, object>();
                        itemDataMap.Add("type", 1);
                        itemDataMap.Add("item", interItem);
                        view.InitData(itemDataMap);
                        mAllItemDataInBag.Add(view);
                        mData.mEquipItemGrid.repositionNow = true;
                    }
                }
            }
        }


        /// <summary>
        /// Bag positions count on tabs 0 and 1, and pet positions on tabs 0 and 2. The &amp;&amp;
        /// binds tighter than ||, so each pair is tested as a unit.
        /// </summary>
        private bool IsCanSheleve(int pos)
        {
            if (EquipUtil.IsItemInBag(pos) && (ItemPageNum == 0 || ItemPageNum == 1) || EquipUtil.IsItemInPet(pos) && (ItemPageNum == 0 || ItemPageNum == 2))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requests sale records at most once per 10 in the value returned by ConvertDateTimeInt;
        /// in between it shows the stored list. With a last value of 100, 105 shows the stored list
        /// and 110 sends a request.
        /// </summary>
        private void ReqSaleRecord(object param)
        {
            var time = TimeFormatHelper.ConvertDateTimeInt(DateTime.Now);
            if (mReqRecordTime == 0 || (time - mReqRecordTime) >= 10)
            {
                mReqRecordTime = time;
                var reqItemInfo = new CSMsg_Get_Rec_Info();
                reqItemInfo.iType = (int)ConsignmentRecType.Item;
                Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState.ShelvePanel);
                Global.SendLuaMsg("consign", (int)SendToServerPackageType.CSMsg_Auction_Query_BuyGood, reqItemInfo);
            }
            else
            {
                ShowSaleRecord();
            }
        }

        /// <summary>
        /// Fills the record list from the stored records through the same grow-and-reuse pool as
        /// the bag grid. With no records it alerts instead of opening the panel.
        /// </summary>
        private void ShowSaleRecord()
        {
            var showCount = Global.mInterClient.mAuctionSaleRecordList.Count;
            if (showCount == 0)
            {
                Global.Alert(Global.GetTip("TIP_AUCTIONSHELVEPANEL_NOSALERECORD"));
            }
            else
            {
                mData.mRecordPanel.SetActive(true);
                for (var i = 0; i < showCount; i++)
                {
                    if (i < mRecordList.Count)
                    {
                        mRecordList[i].gameObject.SetActive(true);
                    }
                    else
                    {
                        var view = Global.AddWidget<AuctionSaleRecordItemData>(mData.mRecordItemGrid.transform, mData.mRecordItem);
                        mRecordList.Add(view);
                    }
                    mRecordList[i].InitData(Global.mInterClient.mAuctionSaleRecordList[i]);
                }
            }

            // Runs even when the list is empty, so every row left over from an earlier, longer
            // list is hidden.
            for (var i = showCount; i < mRecordList.Count; i++)
            {
                mRecordList[i].gameObject.SetActive(false);
            }
            mData.mRecordItemGrid.Reposition();
            mData.mRecordItemSV.ResetPosition();
            UIManager.GetInstance().ChangeInternalLayer(mData.mRecordPanel, (int)UIManager.UILayer.Default, 0);
        }

        private void CloseSaleRecord(object param)
        {
            mData.mRecordPanel.SetActive(false);
        }

        private void ShowHelpMsg(object param)
        {
            // Opens help entry 102.
            MsgDispatch.SendMsg("PubHelp_ShowHelp", 102);
        }

        private void ShowRetrievePanel(object param)
        {
        }

        /// <summary>
        /// Destroys the retrieve panel if one exists, then shows the main panel and retrieve button
        /// again and hides the back button. With no panel it does nothing.
        /// </summary>
        private void CloseRetrievePanel(object param)
        {
            if (mRetrivePanel == null)
            {
                return;
            }
            UnityEngine.Object.Destroy(mRetrivePanel);
            mRetrivePanel = null;
            mData.mMainPanel.SetActive(true);
            mData.mRetrieveBtn.SetActive(true);
            mData.mBackBtn.SetActive(false);
        }

        /// <summary>
        /// Stores the mode that the next item-detail reply in CommonLuaMsg will use. It is ignored
        /// before Awake.
        /// </summary>
        private void SetReqItemMsgType(object param)
        {
            if (mData == null) { return; }
            mReqItemMsgType = (int)param;
        }

        #endregion

        /// <summary>
        /// 设置暂无数据提示
        /// </summary>
        void SetNoShelveItemTips(bool show)
        {
            // The tip text is added once, the first time the tip is shown with no children, and
            // later calls only toggle it.
            mData.mNoShelveItemTips.SetActive(show);

            if (show && mData.mNoShelveItemTips.transform.childCount == 0)
            {
                UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("A_S_P_2"), mData.mNoShelveItemTips.transform, "");
            }
        }

        /// <summary>
        /// Each tab button maps to a fixed page id, from 0 to 3, which also indexes pageObj.
        /// </summary>
        private void ShowAllItemPanel(object param)
        {
            ShowItemPanel(0);
        }

        private void ShowEquipItemPanel(object param)
        {
            ShowItemPanel(1);
        }

        private void ShowMaterialsItemPanel(object param)
        {
            ShowItemPanel(2);
        }

        private void ShowBoxItemPanel(object param)
        {
            ShowItemPanel(3);
        }


        /// <summary>
        /// Restyles the old tab label and icon, switches ItemPageNum, styles the new tab, and
        /// rebuilds the grid. Choosing the current tab again does nothing.
        /// </summary>
        void ShowItemPanel(int id)
        {
            if (ItemPageNum == id)
            {
                return;
            }
            mData.pageObj[ItemPageNum].GetComponent<UILabel>().color = AFUtil.BuildColor(132f, 103f, 93f, 255f);
            mData.pageObj[ItemPageNum].transform.GetChild(0).GetComponent<UISprite>().spriteName = "img_bb_yqxz";
            ItemPageNum = id;
            mData.pageObj[id].GetComponent<UILabel>().color = AFUtil.BuildColor(139f, 100f, 74f, 255f);
            mData.pageObj[id].transform.GetChild(0).GetComponent<UISprite>().spriteName = "img_bb_yqxz1";
            UpItemView(id);
        }

        /// <summary>
        /// The id is not used: CreatePageItem reads ItemPageNum, which ShowItemPanel has already
        /// updated.
        /// </summary>
        void UpItemView(int id)
        {
            CreatePageItem();
        }
    }
}
