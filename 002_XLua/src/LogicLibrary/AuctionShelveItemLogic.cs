/*
 * Drives one row of an auction shelf list. The constructor subscribes to a dispatched message, and
 * the first payload that arrives binds an AuctionShelveItemData, which gets its delegate fields
 * pointed at this object's handlers. InitData must run after that binding, because it fills
 * labels, the item icon and button visibility from a SCMsg_Good and may start a per-second
 * countdown coroutine. The click, up and down handlers all read the stored goods record. When they
 * need item details, they use the client's cached item tables or send a "consign" request that
 * marks the panel as loading.
 */
using System;
using System.Collections.Generic;
using AllaNor;
using InterMsg;
using ConsignmentAuction;
using System.Collections;
using UnityEngine;

namespace LogicLibrary {
    public class AuctionShelveItemLogic {
        /// <summary>
        /// Bound once by Awake; later Awake messages are ignored, so this instance stays tied to
        /// the first data object it receives.
        /// </summary>
        private AuctionShelveItemData mData;

        /// <summary>
        /// Set by InitData and read by every handler, so the handlers assume InitData has already
        /// run.
        /// </summary>
        public SCMsg_Good mGoodData;

        /// <summary>
        /// Kept so that a repeated InitData can stop the old countdown before starting a new one on
        /// the same labels.
        /// </summary>
        private Coroutine mCountTimeCor;

        /// <summary>
        /// Created on the first CreateItem call and rebuilt in place on later calls, so a reused
        /// row keeps a single item view.
        /// </summary>
        private PubItemView itemView;

        public AuctionShelveItemLogic() {
            // Every instance listens on the same message name, but each binds only to the first
            // payload it gets.
            MsgDispatch.AddListener("AuctionShelveItemLogic_Awake", Awake);
        }

        private void Awake(object param) {
            if (mData != null) {
                return;
            }
            // Installing the delegates hands control to the data object, which then calls
            // InitData, UpItemEvent, DownItemEvent, ClickItem and OnDestroy.
            mData = (AuctionShelveItemData)param;
            mData.LogicInitData = InitData;
            mData.LogicUpItemEvent = UpItemEvent;
            mData.LogicDownItemEvent = DownItemEvent;
            mData.LogicClickItem = ClickItem;
            mData.LogicOnDestroy = OnDestroy;
        }

        private void OnDestroy(object param) {
            // Only the subscription is removed; mData and any running coroutine are left as they
            // are.
            MsgDispatch.RemoveListener("AuctionShelveItemLogic_Awake", Awake);
        }

        private void InitData(object param) {
            // Without this stop, re-initialising the row for another good would leave two
            // coroutines writing the same time labels.
            if ((object)mCountTimeCor != null) {
                mData.StopCoroutine(mCountTimeCor);
            }
            mGoodData = (SCMsg_Good)param;
            mData.mMaxPriceLab.text = mGoodData.iBuyoutPrice.ToString();

            itemdefDB iDB = JsonDB.Get_itemdefDB(mGoodData.iItemTypeID);
            if (iDB != null) {
                mData.mNameLab.text = iDB._name;
                var itemLv = iDB._need_level;
                // The level text uses the same tip either way, and only its colour tag depends on
                // whether the main character meets the item's required level.
                if (Global.mInterClient.mMainCharacter.mLevel >= iDB._need_level) {
                    mData.mItemLv_lbl.text = StringHelper.BuildString("[ffffff]", Global.GetTip("JiShouHang_LevelTip", Global.GetTotalLevelString(itemLv, false, false, false)));
                }
                else {
                    mData.mItemLv_lbl.text = StringHelper.BuildString("[B73527]", Global.GetTip("JiShouHang_LevelTip", Global.GetTotalLevelString(itemLv, false, false, false)));
                }
                CreateItem(mGoodData.iItemTypeID, mGoodData.iZipNum);
            }
            // The four branches set the down-button text, publicity button, time labels and time
            // background differently for state 10, 20, 30 and any other state.
            if (mGoodData.iState == 10) {
                mData.mDownBtnLab.text = Global.GetTip("Good_sold_out_tip");
                GameObjectExpand.AFHide(mData.publicityBtn);
                GameObjectExpand.AFShow(mData.mDownBtn);
                GameObjectExpand.AFShow(mData.mUpBtn);
                mData.mTimeLab.text = "";
                GameObjectExpand.AFHide(mData.timeBg_go);
            }
            else if (mGoodData.iState == 20) {
                mData.mDownBtnLab.text = Global.GetTip("Good_sold_out_tip2");
                GameObjectExpand.AFShow(mData.publicityBtn);
                GameObjectExpand.AFHide(mData.mDownBtn);
            }
            else if (mGoodData.iState == 30) {
                GameObjectExpand.AFHide(mData.timeBg_go);
                mData.mTimeLab.text = Global.GetTip("Good_back_on_tip2");
            }
            else {
                mData.mDownBtnLab.text = Global.GetTip("Good_sold_out_tip");
                GameObjectExpand.AFHide(mData.publicityBtn);
                GameObjectExpand.AFShow(mData.mDownBtn);
                mData.mTimeLab.text = "";
                GameObjectExpand.AFShow(mData.timeBg_go);
            }

            // Server time in seconds is the converted local clock plus the stored offset. For
            // example, local 1000 plus offset 5 against an iCountDown of 1100 leaves 95 seconds.
            var CurrentTime = TimeFormatHelper.ConvertDateTimeInt(System.DateTime.Now) + TimerManager.mServerTimeDiff;

            var TimeSpanSeconds = mGoodData.iCountDown - CurrentTime;
            if (TimeSpanSeconds > 0) {
                // A countdown runs only while time remains and the state is above 10, and the up
                // button stays hidden while it runs.
                if (mGoodData.iState > 10) {
                    mCountTimeCor = mData.StartCoroutine(CountTime(TimeSpanSeconds));
                    GameObjectExpand.AFHide(mData.mUpBtn);
                }
            }
        }

        private void CreateItem(int typeId, int num) {
            UtilItemParam param = new UtilItemParam();
            param.mParent = mData.itemParent_tf;
            param.mTypeID = typeId;
            param.mZipNum = num;
            param.mAlwaysShowNum = true;

            // Reusing the existing view avoids creating a second item under itemParent_tf.
            if (itemView != null) {
                itemView.Create(param);
            }
            else {
                itemView = Global.uiMsgReceive.CreatPubItem(param);
            }
        }

        private IEnumerator CountTime(int seconds) {
            // The loop runs two ticks past the given time: 95 becomes 97 iterations of about one
            // real second each, which ignores Time.timeScale.
            int TimeSpanSeconds = seconds + 2;

            while (TimeSpanSeconds > 0) {
                if (mGoodData.iState != 30) {
                    // Visibility of the down button decides where the time shows: mTimeLab2 with
                    // the background shown, or mTimeLab with it hidden. State 30 shows neither.
                    if (mData.mDownBtn.activeSelf) {
                        GameObjectExpand.AFShow(mData.timeBg_go);
                        mData.mTimeLab2.text = TimeFormatHelper.ConvertTime(TimeSpanSeconds, false);
                    }
                    else {
                        GameObjectExpand.AFHide(mData.timeBg_go);
                        mData.mTimeLab.text = TimeFormatHelper.ConvertTime(TimeSpanSeconds, false);
                    }
                }
                yield return new WaitForSecondsRealtime(1f);
                TimeSpanSeconds--;
            }

            // After the countdown ends, state 40 restores the row's buttons and labels; every
            // other state keeps its current display.
            if (mGoodData.iState == 40) {
                mData.mDownBtnLab.text = Global.GetTip("Good_sold_out_tip");
                mData.mTimeLab.text = "";
                GameObjectExpand.AFHide(mData.publicityBtn);
                GameObjectExpand.AFShow(mData.mDownBtn);
                GameObjectExpand.AFShow(mData.mUpBtn);
                GameObjectExpand.AFShow(mData.timeBg_go);

            }

            // This runs whatever the state, so when the countdown ends the client always asks for
            // fresh data on this one consignment id.
            CSMsg_Get_Goods_Req msg = new CSMsg_Get_Goods_Req();
            msg.iType = 102;
            msg.iPage = 0;
            msg.aConsignmentItemID.Add(mGoodData.dConsignmentItemID);
            // Each request here first adds _LoadInfo to the panel's request-state list, so the
            // reply can be matched to a loading step.
            Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState._LoadInfo);
            Global.SendLuaMsg<CSMsg_Get_Goods_Req>("consign", 200, msg);

        }

        private void DownItemEvent(object param) {

            // Sends only the consignment id, as command 600.
            ConsignmentAuction.CSMsg_On_Off_Sale msg = new CSMsg_On_Off_Sale();
            msg.dConsignmentItemID = mGoodData.dConsignmentItemID;
            Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState._LoadInfo);
            Global.SendLuaMsg<ConsignmentAuction.CSMsg_On_Off_Sale>("consign", 600, msg);

        }

        private void ClickItem(object param) {
            var itemKey = (long)mGoodData.dConsignmentItemID;

            // Cached details open a tip view at once. Without them, the item info is requested and
            // the showTipsIs flag asks for tips when the reply arrives.
            if (Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(itemKey)) {

                InterItem item = Global.mInterClient.mConsignEquipInfoMsgTb[itemKey];

                // Items that pass neither type check use the generic item tips; the rest need an
                // entry in one of the two per-kind caches.
                if (!InterItemDef.IsLingFuItemTypeId(item.mTypeID) && !InterItemDef.ShenBing_IsLingFuItemTypeId(item.mTypeID)) {
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("typeid", item.mTypeID);
                    data.Add("interitem", item);
                    data.Add("closeGoto", true);
                    MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", data, true);
                }
                else {
                    if (Global.mInterClient.LingFuItemData_JiShouHang.ContainsKey(itemKey)) {
                        LlingItemTipPanelData LingItemData = new LlingItemTipPanelData();
                        LingItemData.showIsRightBtn = false;
                        LingItemData.itemData = Global.mInterClient.LingFuItemData_JiShouHang[itemKey];
                        LingItemData.isJiShouHang = true;
                        UIManager.GetInstance().Open("llingitemtippanel", LingItemData, 1000);
                    }
                    else if (Global.mInterClient.ShenBing_LingFuItemData_JiShouHang.ContainsKey(itemKey)) {
                        ShenBingLlingItemTipPanelData ShenBingLingItemData = new ShenBingLlingItemTipPanelData();
                        ShenBingLingItemData.showIsRightBtn = false;
                        ShenBingLingItemData.itemData = Global.mInterClient.ShenBing_LingFuItemData_JiShouHang[itemKey];
                        ShenBingLingItemData.isJiShouHang = true;
                        UIManager.GetInstance().Open("shenbingllingitemtippanel", ShenBingLingItemData);
                    } else {
                        // A static flag shared by all rows, so it applies to whichever item-info
                        // reply comes next.
                        AuctionShelveItemData.showTipsIs = true;
                        CSMsg_Get_Item_Info infoMsg = new CSMsg_Get_Item_Info();
                        infoMsg.dConsignmentItemID = mGoodData.dConsignmentItemID;
                        Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState._LoadInfo);
                        Global.SendLuaMsg<CSMsg_Get_Item_Info>("consign", 1000, infoMsg);
                    }
                }
            }
            else {
                AuctionShelveItemData.showTipsIs = true;
                CSMsg_Get_Item_Info infoMsg = new CSMsg_Get_Item_Info();
                infoMsg.dConsignmentItemID = mGoodData.dConsignmentItemID;
                Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState._LoadInfo);
                Global.SendLuaMsg<CSMsg_Get_Item_Info>("consign", 1000, infoMsg);
            }
        }

        private void UpItemEvent(object param) {
            var itemKey = (long)mGoodData.dConsignmentItemID;
            // With cached details the confirmation opens at once. Otherwise the panel is told the
            // pending reply is of type 1 before the item info is requested.
            if (Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(itemKey)) {
                SureUpItemEvent();
            }
            else {
                MsgDispatch.SendMsg("AuctionShelvePanelLogic_SetReqItemMsgType", 1);
                CSMsg_Get_Item_Info infoMsg = new CSMsg_Get_Item_Info();
                infoMsg.dConsignmentItemID = mGoodData.dConsignmentItemID;
                Global.mInterClient.mReqAuctionDataPanelState.Add(AuctionUIPanelState._LoadInfo);
                Global.SendLuaMsg<CSMsg_Get_Item_Info>("consign", 1000, infoMsg);
            }
        }

        private void SureUpItemEvent() {
            var itemKey = (long)mGoodData.dConsignmentItemID;

            // The cache is checked again because this method does nothing without an entry,
            // sending the good, command 601 and the cached item to the panel logic together.
            if (Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(itemKey)) {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("data", mGoodData);
                data.Add("commond", 601);
                data.Add("item", Global.mInterClient.mConsignEquipInfoMsgTb[itemKey]);
                MsgDispatch.SendMsg("AuctionShelvePanelLogic_ShowItemMsg", data, true);
            }
        }

    }
}
