/*
 * Drives one row of an auction list. Each instance listens for an awake message, binds to the
 * first data holder it receives, and installs its own methods as that holder's callbacks for init,
 * refresh, attention, clicks and destroy. InitData reads a dictionary holding the good, the panel
 * state and optional scroll view and page. It then fills labels, colours, icon, red point, level
 * and job tag, upgrade arrow and stars, and picks a countdown, a delayed removal or a server
 * refresh. Countdowns and removals run as coroutines on the holder. Clicks show cached item info,
 * or request it from the server first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllaNor;
using System;
using InterMsg;

namespace LogicLibrary
{
    /// <summary>
    /// Per-row state. mGoodData is replaced whenever RefreshData finds a newer copy in the client
    /// cache.
    /// </summary>
    public class AuctionItemPrefabLogic
    {
        /// <summary>
        /// Cached follow flag. It is set by InitData and SetAttentionState, and ClickHeart uses it
        /// to choose between the attention and cancel requests.
        /// </summary>
        private bool mIsAttention;
        public ConsignmentAuction.SCMsg_Good mGoodData;
        /// <summary>
        /// True when the server marks the good with iMyGoodFlag == 1. ClickItem uses it to refuse
        /// the player's own goods on the counter panel.
        /// </summary>
        private bool mIsSelf;
        private bool mIsPublicShow;

        /// <summary>
        /// Null until the first awake message arrives. Awake ignores every later message once this
        /// is set, so an instance binds to only one holder.
        /// </summary>
        private AuctionItemPrefabData mData = null;
        /// <summary>
        /// Handle of the running countdown, started on mData so InitData can stop it before
        /// rebinding the row.
        /// </summary>
        private Coroutine mCountTimeCor = null;
        private AuctionUIPanelState mUIPanelState;
        /// <summary>
        /// Handle of the running delayed-delete coroutine, stopped the same way as mCountTimeCor.
        /// </summary>
        private Coroutine mDelayRefreshCor;
        /// <summary>
        /// Taken from the optional "page" key. When a call omits the key, the value from the
        /// previous call stays.
        /// </summary>
        private int mPage;
        private int itemId;
        /// <summary>
        /// Icon id from the latest InitData. LoadIconTexDone compares against it so a slow load for
        /// an earlier icon is dropped.
        /// </summary>
        private string mIconName;

        /// <summary>
        /// Every constructed instance subscribes to the shared awake message and stays subscribed
        /// until OnDestroy removes the listener.
        /// </summary>
        public AuctionItemPrefabLogic()
        {
            MsgDispatch.AddListener("AuctionItemPrefabLogic_Awake", Awake);
        }


        /// <summary>
        /// Receives the holder as an untyped param and casts it, so any other payload type throws
        /// InvalidCastException.
        /// </summary>
        private void Awake(object param)
        {
            if (mData != null)
                return;

            mData = (AuctionItemPrefabData)param;

            // After this, the holder reaches the logic only through these delegates; the logic
            // keeps no other link to the view.
            mData.LogicOnDestroy = this.OnDestroy;

            mData.LogicInitData = this.InitData;
            mData.LogicRefreshData = this.RefreshData;
            mData.LogicSetAttentionState = this.SetAttentionState;
            mData.LogicClickItem = this.ClickItem;
            mData.LogicClickHeart = this.ClickHeart;
            mData.LogicClickBgSpr = ShowItemTips;
        }

        /// <summary>
        /// Only unsubscribes from the awake message; the delegates set on the holder are left in
        /// place.
        /// </summary>
        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("AuctionItemPrefabLogic_Awake", Awake);
        }

        /// <summary>
        /// Expects the keys "data" and "uiState", which are read without checks, so a missing key
        /// throws KeyNotFoundException. "UISv" and "page" are optional. A null param leaves the row
        /// unchanged.
        /// </summary>
        void InitData(object param)
        {
            if (param == null)
                return;
            Dictionary<string, object> dataMap = (Dictionary<string, object>)param;
            UIScrollView sv;
            if (dataMap.ContainsKey("UISv"))
            {
                sv = dataMap["UISv"] as UIScrollView;
                // Lets drags that start on the icon scroll the list instead of being swallowed by
                // the icon's collider.
                UIDragScrollView uiDragScrollView = mData.mIconQuaSpr.transform.GetComponent<UIDragScrollView>();
                if (uiDragScrollView != null)
                    uiDragScrollView.scrollView = sv;
            }



            // A reused row must not keep counting down or deleting the previous good, so both
            // coroutines are stopped before the new data is read.
            if (mCountTimeCor != null)
            {
                mData.StopCoroutine(mCountTimeCor);
                mCountTimeCor = null;
            }
            if (mDelayRefreshCor != null)
            {
                mData.StopCoroutine(mDelayRefreshCor);
                mDelayRefreshCor = null;
            }

            mGoodData = (ConsignmentAuction.SCMsg_Good)dataMap["data"];
            mUIPanelState = (AuctionUIPanelState)dataMap["uiState"];

            if (dataMap.ContainsKey("page"))
            {
                mPage = (int)dataMap["page"];
            }
            
            if(mGoodData == null ||  mGoodData.iItemTypeID != mGoodData.iItemTypeID)
            {
                foreach (Transform item in mData.mItemParent.transform)
                {
                    GameObject.Destroy(item.gameObject);
                }
            }

            // On the public-show panel the buy widget is hidden; on every other panel it is shown
            // again, because rows can be reused across panels.
            if(mUIPanelState == AuctionUIPanelState.PublicPanel)   //公示
            {
                GameObjectExpand.AFHide(mData.buy_go);
            }
            else
            {
                GameObjectExpand.AFShow(mData.buy_go);
            }
        


            //任务红点
            bool isShowRedPoint = false;
            // The red point appears if any task is a run-business task of the count type, still in
            // the unaccepted state, whose target item id equals this good. The lookup key is task
            // id × 100 + state; for example, task 12 in state 3 reads entry 1203.
            foreach (InterMsg.InterTask task in Global.mInterClient.mMainCharacter.mTasks.Values)
            {
                if (InterMsg.InterTask.IsRunBusinessTask(task.mTaskID) && JsonDB.Get_taskRunBusinessRateDB(task.mTaskID)._task_type == (int)InterMsg.TaskRunBusinessType.TaskBusiness_Count && task.mState == (int)InterMsg.TaskState.State_Unaccepted)
                {
                    taskRunBusinessDB db = JsonDB.Get_taskRunBusinessDB(task.mTaskID * 100 + task.mState);
                    if (db != null && mGoodData.iItemTypeID == StringExpand.AFToInt(db._t_target, 0))
                    {
                        isShowRedPoint = true;
                    }
                }
            }
            if (isShowRedPoint)
            {
                GameObjectExpand.AFShow(mData.redPoint);
            }
            else
            {
                GameObjectExpand.AFHide(mData.redPoint);
            }


            // The price label colour depends on whether the check for id 19008 covers the buyout
            // price.
            if (CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(19008, mGoodData.iBuyoutPrice,false,false))
            {
                mData.mMaxPriceLab.color = AFUtil.BuildColor(14, 172, 0, 255);
            }
            else
            {
                mData.mMaxPriceLab.color = AFUtil.BuildColor(211, 47, 29, 255);
            }

            // Concatenating with an empty string turns the integer fields into label text.
            mData.mMaxPriceLab.text = "" + mGoodData.iBuyoutPrice;
            mData.mNumLab.text = "" + mGoodData.iZipNum;
            itemdefDB db2 = JsonDB.Get_itemdefDB(mGoodData.iItemTypeID);
            if (db2 != null)
            {
                string lvTip = Global.GetTip("JiShouHang_LevelTip", Global.GetTotalLevelString(db2._need_level));
                // The level line is wrapped in one of two colour tags, chosen by whether the
                // character's level reaches the item's required level.
                mData.needLv_lbl.text = StringHelper.BuildString(Global.mInterClient.mMainCharacter.mLevel >= db2._need_level ? "[ffffff]" : "[B73527]", lvTip);

                // The tag is reset to hidden, then shown when the item needs a specific job (0
                // means no requirement) that differs from the character's, or when EquipUtil
                // reports the level too low. It is hidden again for item types accepted by either
                // LingFu check.
                GameObjectExpand.AFHide(mData.tag_spr.gameObject);
                if (db2._need_job != 0 && db2._need_job != Global.mInterClient.mMainCharacter.mJob)
                {
                    GameObjectExpand.AFShow(mData.tag_spr.gameObject);
                }
                if (!EquipUtil.IsEnoughLevelToAuction(db2))
                {
                    GameObjectExpand.AFShow(mData.tag_spr.gameObject);
                }
                if (InterItemDef.IsLingFuItemTypeId(db2._item_id) || InterItemDef.ShenBing_IsLingFuItemTypeId(db2._item_id))
                {
                    GameObjectExpand.AFHide(mData.tag_spr.gameObject);
                }

                // The arrow is updated only while the tag is hidden. When the tag shows, the arrow
                // keeps whatever state the row last had.
                if (!mData.tag_spr.gameObject.activeSelf)
                {
                    mData.arrow_go.SetActive(isArrowShow(db2));
                }
                // For both LingFu kinds the arrow is always forced off, regardless of the
                // comparison above.
                if (InterItemDef.IsLingFuItemTypeId(db2._item_id) || InterItemDef.ShenBing_IsLingFuItemTypeId(db2._item_id))
                {
                    mData.arrow_go.SetActive(false);
                }

                // Names longer than 20 characters get a smaller font, fixed dimensions and a moved
                // label, with a separate position when Global.IsVietnam is true. Shorter names do
                // not restore these settings on a reused row.
                if (db2._name.Length > 20)
                {
                    if (Global.IsVietnam())
                    {
                        mData.mItemNameLab.transform.localPosition = new Vector3(-35, 20);
                    }
                    else
                    {
                        mData.mItemNameLab.transform.localPosition = new Vector3(-100, 68);
                    }
                    mData.mItemNameLab.fontSize = 18;
                    mData.mItemNameLab.SetDimensions(140, 44);
                }
                mData.mItemNameLab.text = db2._name;
                mData.mItemNameLab.color = ColorFormatHelper.GetRBGColorByQuality(db2._quality);
                mData.mIconQuaSpr.spriteName = EquipUtil.GetQualityBgSprName(db2._quality);
                EquipUtil.SetItemEffect(mData.mQualityAnim, db2._quality);
                mIconName = db2._icon_id.ToString();
                // LoadIconTexDone names the texture after the icon id, so a reused row that
                // already shows the same icon skips the load.
                if (mData.mIconTex.mainTexture == null || !mData.mIconTex.name.Equals(db2._icon_id.ToString()))
                {
                    Global.netload.LoadTexture(StringHelper.BuildString(AssetsManager.data_GoodIconPath, db2._icon_id), LoadIconTexDone, db2._icon_id);
                }
                this.itemId = db2._item_id;
                // The collider and click handler are added only once per icon object. The handler
                // reads this.itemId when clicked, so it follows later InitData calls.
                if (mData.mIconQuaSpr.GetComponent<BoxCollider>() == null)
                {
                    mData.mIconQuaSpr.gameObject.AddComponent<BoxCollider>().AFAdjustToMatchNGUIWidget();
                UIEventListener.Get(mData.mIconQuaSpr.gameObject).onClick = go =>
                {
                    Global.ShowItemTips(this.itemId);
                    mData.PlaySound();
                };
                    
            }
            // Star display depends only on iEqpStarNum and runs for every good, even when no item
            // definition is found.
            ShowExcellentStar(mGoodData.iEqpStarNum);
        }
        

        //更新关注图标
        mIsAttention = IsAttention((long)mGoodData.dConsignmentItemID);
        // The heart icon is greyed when the good is not followed and coloured when it is.
        if (mIsAttention)
        {
                Global.SetGrey(mData.mHeartIcon, false);
        }
        else
        {
                Global.SetGrey(mData.mHeartIcon, true);
        }

        //是否是自己拍卖的
        if (mGoodData.iMyGoodFlag == 1)
        {
            // The own-item flag is recomputed on every bind so a reused row drops it.
            mIsSelf = true;
            mData.mSelfFlag.SetActive(true);
        }
        else
        {
            mIsSelf = false;
            mData.mSelfFlag.SetActive(false); 
        }

        //倒计时
        if (mGoodData.iState == -1 || mGoodData.iState == (int)EnumAuctionSellState.Destroy)
        {
            // State -1 is set locally once a sold-out good has expired. Together with Destroy, it
            // shows the ended text, schedules removal, and returns before any countdown work.
            mData.mTimeLab.text = Global.GetTip("A_I_P_L_10570");

            //延迟销毁预制体
            mDelayRefreshCor = mData.StartCoroutine(DelayDeleteItem());
            return;
        }
        else if (mGoodData.iState == (int)EnumAuctionSellState.WaitingForDomestic)
        {
            mData.mTimeLab.text = Global.GetTip("A_I_P_L_10571");
        }
        else if (mGoodData.iState == (int)EnumAuctionSellState.Pending && mUIPanelState == AuctionUIPanelState.AttentionPanel)
        {
            mData.mTimeLab.text = Global.GetTip("A_I_P_L_10572");
        }

        // Estimated server time is the converted local time plus TimerManager.mServerTimeDiff. The
        // remaining time is iCountDown minus that; for example, iCountDown 1000 with serverSecs
        // 940 leaves 60.
        int serverSecs = TimeFormatHelper.ConvertDateTimeInt(System.DateTime.Now) + TimerManager.mServerTimeDiff;
        int seconds = mGoodData.iCountDown - serverSecs;

        if (seconds > 0)
        {
            // A sold-out good on the public-show panel is removed even while time remains.
            if(mGoodData.iState == (int)EnumAuctionSellState.SoldOutAndEnd && mUIPanelState == AuctionUIPanelState.PublicPanel)  //公示
            {
                mDelayRefreshCor = mData.StartCoroutine(DelayDeleteItem());
                return;
            }
            // Unity cannot start a coroutine on an inactive object, so an inactive row gets no
            // countdown and nothing further happens until the next InitData.
            if (mData.gameObject.activeInHierarchy)
            {
                    mCountTimeCor = mData.StartCoroutine(CountTime(seconds));
                return;
            }
        }
        else     //已经过了倒计时时间，刷新显示
        {
            // For an expired pending good, one good is requested as Type_MyItem, page 0, with this
            // id. The panel state is appended to the shared mReqAuctionDataPanelState list
            // alongside the request.
            if (mGoodData.iState == (int)EnumAuctionSellState.Pending)
            {
                mData.mTimeLab.text = Global.GetTip("A_I_P_L_10571");
                var msg = new ConsignmentAuction.CSMsg_Get_Goods_Req();
                msg.iType = (int)ConsignmentAuction.ReqType.Type_MyItem;
                msg.iPage = 0;
                msg.aConsignmentItemID.Add((ulong)mGoodData.dConsignmentItemID);
                Global.mInterClient.mReqAuctionDataPanelState.Add(mUIPanelState);
                Global.SendLuaMsg("consign", (ushort)ConsignmentAuction.SubType.CSMsg_Get_Goods_Req,
                    msg);
            }
            else if (mGoodData.iState == (int)EnumAuctionSellState.WaitingForDomestic)
            {
                // On the public-show panel an expired waiting good is simply removed instead of
                // refreshed.
                if(mUIPanelState == AuctionUIPanelState.PublicPanel)
                {
                    mDelayRefreshCor = mData.StartCoroutine(DelayDeleteItem());
                    return;
                }
                mData.mTimeLab.text = Global.GetTip("A_I_P_L_10573");

                var msg = new ConsignmentAuction.CSMsg_Get_Goods_Req();
                msg.iType = (int)ConsignmentAuction.ReqType.Type_MyItem;
                msg.iPage = 0;
                msg.aConsignmentItemID.Add((ulong)mGoodData.dConsignmentItemID);
                Global.mInterClient.mReqAuctionDataPanelState.Add(mUIPanelState);
                Global.SendLuaMsg("consign", (ushort)ConsignmentAuction.SubType.CSMsg_Get_Goods_Req,
                    msg);
            }
            else if (mGoodData.iState == (int)EnumAuctionSellState.SoldOutAndEnd)
            {
                // The expired sold-out good is marked -1 both here and in the client cache, so a
                // later InitData or RefreshData takes the ended branch at once.
                mGoodData.iState = -1;
                mData.mTimeLab.text = Global.GetTip("A_I_P_L_10570");
                if (Global.mInterClient.mAuctionItemDataDic.ContainsKey((long)mGoodData.dConsignmentItemID))
                {
                    Global.mInterClient.mAuctionItemDataDic[(long)mGoodData.dConsignmentItemID].iState = -1;
                }
                //延迟销毁预制体
                mDelayRefreshCor = mData.StartCoroutine(DelayDeleteItem());
            }
        }
    }

        /// <summary>
        /// Returns true only for equipment, and only when the matching slot is empty or the item's
        /// combat effectiveness is strictly higher than the equipped item's. Equal values give
        /// false, and non-equipment always gives false.
        /// </summary>
        private bool isArrowShow(itemdefDB itemDef)
        {
            bool isArrowShow = false;

            if (InterMsg.InterItemDef.IsEquip(itemDef._item_id))
            {
                int equipPosition = 0;
                // The slot is looked up per kind: amulets use the horse equip position, god-power
                // equipment uses its sub type, and all other equipment uses the regular position.
                if (InterMsg.InterItemDef.isAmulet(itemDef._item_id))
                {
                    equipPosition = InterMsg.InterItemDef.GetHorseEquipPosition(itemDef._item_id);
                }
                else if (InterMsg.InterItemDef.IsGodPowerEquip(itemDef._item_id)) //神力装备
                {
                    equipPosition = InterMsg.InterItemDef.GetGodPowerEquipPos(itemDef._sub_type);
                }
                else
                {
                    equipPosition = InterMsg.InterItemDef.GetEquipPosition(itemDef._item_id);
                }

                System.Object obj = null;
                if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(equipPosition, out obj))
                {
                    InterMsg.InterItem temp = obj as InterMsg.InterItem;
                    // The equipped item's definition comes from InterClient.mItemDesp2, indexed by
                    // its type id.
                    if (itemDef._combat_effectiveness > InterClient.mItemDesp2[temp.mTypeID]._DB._combat_effectiveness)
                    {
                        isArrowShow = true;
                    }
                }
                else
                {
                    isArrowShow = true;
                }

            }

            return isArrowShow;
        }

        /// <summary>
        /// Zero hides the whole star group. Otherwise the first N children are shown and the rest
        /// hidden; for example, 3 stars with 5 children shows children 0–2. Counts above the child
        /// count show all children.
        /// </summary>
        private void ShowExcellentStar(int iEqpStarNum)
        {
            if(iEqpStarNum == 0)
            {
                GameObjectExpand.AFHide(mData.star_go);
            }
            else
            {
                int parentCount = mData.star_go.transform.childCount;
                GameObject childGo;
                for (var i = 0; i < parentCount; i++)
                {
                    childGo = mData.star_go.transform.GetChild(i).gameObject;
                    if (i < iEqpStarNum)
                    {
                        GameObjectExpand.AFShow(childGo);
                    }
                    else
                    {
                        GameObjectExpand.AFHide(childGo);
                    }
                }
                GameObjectExpand.AFShow(mData.star_go);
            }
        }

        /// <summary>
        /// Waits 0.3 seconds of real time, so timeScale does not affect it, before asking the buy
        /// panel to delete this good by id.
        /// </summary>
        IEnumerator DelayDeleteItem()
        {
            yield return new WaitForSecondsRealtime(0.3f);
            MsgDispatch.SendMsg("AuctionBuyPanelLogic_DeleteItem", (long)mGoodData.dConsignmentItemID);
        }

        /// <summary>
        /// Ignores the result if the row is unbound, the load failed, or the icon changed since the
        /// request. The param is the icon id passed at load time; for example, a late result for
        /// icon 101 is dropped after the row rebinds to icon 202.
        /// </summary>
        void LoadIconTexDone(object retValue, object param)
        {
            if (mData == null || retValue == null || param.ToString() != mIconName)
                return;
            mData.mIconTex.name = param.ToString();
            mData.mIconTex.mainTexture = (Texture)retValue;
        }

        /// <summary>
        /// Counts from seconds + 2 down to 1, one real second per step; 10 seconds shows 12 through
        /// 1. The label is not written for waiting goods or for pending goods on the attention
        /// panel, which keep the text InitData gave them.
        /// </summary>
        IEnumerator CountTime(int seconds)
        {
            int time = seconds + 2;
            while (time > 0)
            {
                if (mGoodData.iState != (int)EnumAuctionSellState.WaitingForDomestic   //公示
                    )
                {
                    if (mGoodData.iState == (int)EnumAuctionSellState.Pending
                        && mUIPanelState == AuctionUIPanelState.AttentionPanel)
                    {

                    }
                    else
                    {
                        mData.mTimeLab.text = "(" + TimeFormatHelper.ConvertTime(time) + ")";
                    }
                }
                yield return new WaitForSecondsRealtime(1);
                // After each wait the loop ends if the holder has been unbound.
                if (mData == null)
                    yield break;
                time--;
            }
            // Pending and waiting goods get their status text and then fall through to the refresh
            // request below. A sold-out good is marked ended and deleted immediately, without the
            // 0.3-second delay. Any other state goes straight to the request.
            if(mGoodData.iState == (int)EnumAuctionSellState.Pending)
            {
                mData.mTimeLab.text = Global.GetTip("A_I_P_L_10571");
            }else if(mGoodData.iState == (int)EnumAuctionSellState.WaitingForDomestic)
            {
                mData.mTimeLab.text = Global.GetTip("A_I_P_L_10573");
            }else if(mGoodData.iState == (int)EnumAuctionSellState.SoldOutAndEnd)
            {
                mGoodData.iState = -1;
                if (Global.mInterClient.mAuctionItemDataDic.ContainsKey((long)mGoodData.dConsignmentItemID))
                {
                    Global.mInterClient.mAuctionItemDataDic[(long)mGoodData.dConsignmentItemID].iState = -1;
                }
                mData.mTimeLab.text = Global.GetTip("A_I_P_L_10570");
                MsgDispatch.SendMsg("AuctionBuyPanelLogic_DeleteItem", (long)mGoodData.dConsignmentItemID);
                yield break;
            }

            var msg = new ConsignmentAuction.CSMsg_Get_Goods_Req();
            msg.iType = (int)ConsignmentAuction.ReqType.Type_MyItem;
            msg.iPage = 0;
            msg.aConsignmentItemID.Add((ulong)mGoodData.dConsignmentItemID);
            Global.mInterClient.mReqAuctionDataPanelState.Add(mUIPanelState);
            Global.SendLuaMsg("consign", (ushort)ConsignmentAuction.SubType.CSMsg_Get_Goods_Req, 
                msg);
        }

        /// <summary>
        /// On the counter panel only sold-out goods that are not the player's own may open details.
        /// Elsewhere the details come from the cache, or a callback is stored and the info is
        /// requested.
        /// </summary>
        void ClickItem(object param)
        {
            if (mGoodData == null)
            {
                return;
            }
            if(mUIPanelState == AuctionUIPanelState.CounterTopicPanel && mGoodData.iState != (int)EnumAuctionSellState.SoldOutAndEnd)
            {
                Global.Alert(Global.GetTip("TIP_AUCTIONBUYPANEL_CANNOTBUYTIPS"));
                return;
            }
            if (mIsSelf && mUIPanelState == AuctionUIPanelState.CounterTopicPanel)
            {
                Global.Alert(Global.GetTip("TIP_AUCTIONBUYPANEL_CANNOTBUYYOURSELFITEMS"));
                return;
            }

            //拍卖物品详细信息
            long dConsignmentItemID = (long)mGoodData.dConsignmentItemID;
            // The shown id is recorded before either path, so both the cached display and the
            // deferred callback refer to this good.
            Global.mInterClient.mShowAuctionMsgConsingId = dConsignmentItemID;
            if (Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(dConsignmentItemID))
            {
                MsgDispatch.SendMsg("AuctionBuyPanelLogic_ShowItemMsgPanel", mGoodData);
            }
            else
            {
                // The callback reads mGoodData when it runs, so it uses whatever good the row is
                // bound to at that moment, and it checks the cache again before showing anything.
                mData.requestTipDataCallData = () =>
                {
                    long dConsignmentItemID2 = (long)mGoodData.dConsignmentItemID;
                    Global.mInterClient.mShowAuctionMsgConsingId = dConsignmentItemID2;
                    if (Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(dConsignmentItemID2))
                    {
                        MsgDispatch.SendMsg("AuctionBuyPanelLogic_ShowItemMsgPanel", mGoodData);
                    }
                };

                ConsignmentAuction.CSMsg_Get_Item_Info reqMsg = new ConsignmentAuction.CSMsg_Get_Item_Info();
                reqMsg.dConsignmentItemID = dConsignmentItemID;
                Global.SendLuaMsg("consign", (ushort)ConsignmentAuction.SubType.CS_Consign_Item_Info,
                    reqMsg);
            }
        }
        

        /// <summary>
        /// Every tip uses the same fixed position and close options. A cached item that is not
        /// either LingFu kind opens the general tips. LingFu kinds open their own panel from a
        /// per-kind cache. Anything not cached sets AuctionBuyPanelData.showTipsIs and requests the
        /// item info.
        /// </summary>
        void ShowItemTips(object param=null)
        {
            Dictionary<string, object> dataMap = new Dictionary<string, object>();
            dataMap.Add("uipos", new Vector3(-260, 17));
            dataMap.Add("closeBlackBg", true);
            dataMap.Add("closeGoto", true);
            dataMap.Add("showsec", false);
            
            InterMsg.InterItem itemm = null;
            long dConsignmentItemID = (long)mGoodData.dConsignmentItemID;

            if (Global.mInterClient.mConsignEquipInfoMsgTb.ContainsKey(dConsignmentItemID))
            {
                itemm = Global.mInterClient.mConsignEquipInfoMsgTb[dConsignmentItemID];
            }
            if (itemm != null)
            {
                if (!InterMsg.InterItemDef.IsLingFuItemTypeId(itemm.mTypeID) && !InterMsg.InterItemDef.ShenBing_IsLingFuItemTypeId(itemm.mTypeID))
                {
                    dataMap.Add("interitem", itemm);
                    dataMap.Add("typeid", this.mGoodData.iItemTypeID);
                    MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dataMap);
                }
                else
                {
                    if (Global.mInterClient.LingFuItemData_JiShouHang.ContainsKey(dConsignmentItemID))
                    {
                        LlingItemTipPanelData data = new LlingItemTipPanelData();
                        data.showIsRightBtn = false;
                        data.itemData = Global.mInterClient.LingFuItemData_JiShouHang[dConsignmentItemID];
                        data.isJiShouHang = true;
                        // Only this panel is opened with explicit show options and layer; the
                        // ShenBing panel below uses the defaults.
                        UIManager.GetInstance().Open("llingitemtippanel", data
                        , UIManager.ShowOptions.SHOW
                        , null, null, false,UIManager.UILayerType.Default);
                    }
                    else if (Global.mInterClient.ShenBing_LingFuItemData_JiShouHang.ContainsKey(dConsignmentItemID))
                    {
                        ShenBingLlingItemTipPanelData data = new ShenBingLlingItemTipPanelData();
                        data.showIsRightBtn = false;
                        data.itemData = Global.mInterClient.ShenBing_LingFuItemData_JiShouHang[dConsignmentItemID];
                        data.isJiShouHang = true;
                        UIManager.GetInstance().Open("shenbingllingitemtippanel", data);
                    }
                    else
                    {
                        AuctionBuyPanelData.showTipsIs = true;
                        ConsignmentAuction.CSMsg_Get_Item_Info reqMsg = new ConsignmentAuction.CSMsg_Get_Item_Info();
                        reqMsg.dConsignmentItemID = dConsignmentItemID;
                        Global.SendLuaMsg("consign", (ushort)ConsignmentAuction.SubType.CS_Consign_Item_Info,
                            reqMsg);
                    }
                }
            }
            else
            {
                AuctionBuyPanelData.showTipsIs = true;
                ConsignmentAuction.CSMsg_Get_Item_Info reqMsg = new ConsignmentAuction.CSMsg_Get_Item_Info();
                reqMsg.dConsignmentItemID = dConsignmentItemID;
                Global.SendLuaMsg("consign", (ushort)ConsignmentAuction.SubType.CS_Consign_Item_Info,
                    reqMsg);
            }
        }

        /// <summary>
        /// Sends attention or cancel based on the current flag but does not change mIsAttention or
        /// the icon; those follow only when SetAttentionState is called.
        /// </summary>
        void ClickHeart(object param)
        {
            int subType = (int)ConsignmentAuction.SubType.CS_Consign_Attention;
            if (mIsAttention)
            {
                subType = (int)ConsignmentAuction.SubType.CS_Consign_CancelAttention;
            }

            var msg = new ConsignmentAuction.CSMsg_Attention();
            msg.dConsignmentItemID = mGoodData.dConsignmentItemID;

            Global.mInterClient.mReqAuctionDataPanelState.Add(mUIPanelState);
            Global.SendLuaMsg("consign", subType,
                msg);
        }

        /// <summary>
        /// True only when the id is present and mapped to true; a missing id and a false value both
        /// give false.
        /// </summary>
        bool IsAttention(long consignId)
        {
            return Global.mInterClient.mAuctionAttenIDDic.ContainsKey(consignId) && Global.mInterClient.mAuctionAttenIDDic[consignId];
        }

        /// <summary>
        /// The param is unboxed as a bool, so any other type throws. Calls made before any good is
        /// bound are ignored.
        /// </summary>
        void SetAttentionState(object param)
        {
            if (mGoodData == null)
            {
                return;
            }
            mIsAttention = (bool)param;
            if (mIsAttention)
            {
                Global.SetGrey(mData.mHeartIcon, false);
            }
            else
            {
                Global.SetGrey(mData.mHeartIcon, true);
            }
        }

        /// <summary>
        /// Must run after InitData has set mGoodData. It rebinds to the newest cached copy of the
        /// good, and only "data" and "uiState" are passed, so mPage and the scroll binding stay as
        /// they were.
        /// </summary>
        void RefreshData(object param)
        {
            long dConsignmentItemID = (long)mGoodData.dConsignmentItemID;
            if (Global.mInterClient.mAuctionItemDataDic.ContainsKey(dConsignmentItemID))
            {
                ConsignmentAuction.SCMsg_Good good = Global.mInterClient.mAuctionItemDataDic[dConsignmentItemID];
                mGoodData = good;

                Dictionary<string, object> dicParam = new Dictionary<string, object>();

                dicParam.Add("data", mGoodData);
                dicParam.Add("uiState", mUIPanelState);

                InitData(dicParam);
            }
            else
            {
                // A good missing from the cache is treated as ended: with state -1, InitData shows
                // the ended text and schedules removal.
                mGoodData.iState = -1;
                Dictionary<string, object> dicParam = new Dictionary<string, object>();

                dicParam.Add("data", mGoodData);
                dicParam.Add("uiState", mUIPanelState);

                InitData(dicParam);
            }

        }
    }
}
