/*
 * Drives one exchange-shop item cell, filtering broadcast messages so that each instance acts on
 * its own MallDuiHuanItemData. The constructor subscribes to six named messages. Awake keeps the
 * first data object and adds an item-change listener, and OnDestroy removes all seven listeners
 * when its own data object is destroyed. SetJsonData must come first: it stores the shop row that
 * ShowMoney, ShowBuyTimes and SetUpPowerTag read, and it builds the name and icon. Server data
 * then fills the remaining-purchase count and the upgrade tag, item-change messages refresh the
 * money display, and ShowBuyPanel sends a purchase-confirm message unless the purchase limit is
 * used up.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
namespace LogicLibrary
{
    class MallDuiHuanItemLogic
    {
        /// <summary>
        /// Data object this instance serves; most handlers compare the incoming object with it and
        /// ignore the message on a mismatch.
        /// </summary>
        MallDuiHuanItemData DataClass;
        MallPanelData mTarget;
        /// <summary>
        /// Shop row set by SetJsonData; price, currency type, item id and purchase limit are read
        /// from it.
        /// </summary>
        shop_itemDB mJson;
        int mItemId;
        int mShopId;
        int mMoneyid;
        InterMsg.InterItemDef mInterItemDef;

        /// <summary>
        /// Set to -1 in the constructor and to the row's item id in GetItemDef.
        /// </summary>
        int mTypeId;
        /// <summary>
        /// mbuyTimes holds the row's purchase limit and mHaveTime the remaining count from the last
        /// ShowBuyTimes; ShowBuyPanel blocks when a limit exists and none remain.
        /// </summary>
        int mbuyTimes;
        int mHaveTime;

        public MallDuiHuanItemLogic()
        {
            mTypeId = -1;
            MsgDispatch.AddListener("MallDuiHuanItemData_Awake", Awake);
            MsgDispatch.AddListener("MallDuiHuanItemData_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("MallDuiHuanItemData_SetJsonData", SetJsonData);
            MsgDispatch.AddListener("MallDuiHuanItemData_SetSeverData", SetSeverData);
            MsgDispatch.AddListener("MallDuiHuanItemData_ShowBuyTimes", ShowBuyTimes);
            MsgDispatch.AddListener("MallDuiHuanItemData_ShowBuyPanel", ShowBuyPanel);
        }

        private void OnDestroy(object param)
        {
            var currentDataClass = (MallDuiHuanItemData)param;
            // Every instance hears the same broadcast, so only the one owning this data object
            // unsubscribes.
            if (DataClass != currentDataClass)
            {
                return;
            }

            MsgDispatch.RemoveListener("MallDuiHuanItemData_Awake", Awake);
            MsgDispatch.RemoveListener("MallDuiHuanItemData_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("MallDuiHuanItemData_SetJsonData", SetJsonData);
            MsgDispatch.RemoveListener("MallDuiHuanItemData_SetSeverData", SetSeverData);
            MsgDispatch.RemoveListener("MallDuiHuanItemData_ShowBuyTimes", ShowBuyTimes);
            MsgDispatch.RemoveListener("MallDuiHuanItemData_ShowBuyPanel", ShowBuyPanel);
            MsgDispatch.RemoveListener((int)MSGDef.MSG_ITEM_CHANGE, ItemChange);

        }

        private void Awake(object param)
        {
            // The first Awake payload becomes this instance's data object; later payloads for
            // other items return before any listener is added.
            if (DataClass == null)
            {
                DataClass = (MallDuiHuanItemData)param;
            }
            var currentDataClass = (MallDuiHuanItemData)param;
            if (DataClass != currentDataClass)
            {
                return;
            }
            MsgDispatch.AddListener((int)MSGDef.MSG_ITEM_CHANGE, ItemChange);
        }

        private void Process_ITEM_CHANGE(object param)
        {
            try
            {
                var data = param as Dictionary<string, int>;

                var position = data["position"];
            }
            catch
            {
            }

        }

        private void SetJsonData(object param)
        {
            Dictionary<string, object> data = (Dictionary<string, object>)param;
            // The payload carries the sender under "this", the shop row under "dataParam" and the
            // panel under "target".
            if (DataClass != (MallDuiHuanItemData)data["this"])
            {
                return;
            }
            mJson = (shop_itemDB)data["dataParam"];
            mTarget = (MallPanelData)data["target"];
            // SetSeverData later matches the server's itemkey against this mItemKey.
            DataClass.mItemKey = mJson._id;
            mItemId = mJson._itemid;
            mShopId = mJson._shopid;
            mMoneyid = mJson._moneyid;

            DataClass.data_Icon.spriteName = Global.GetMoneyTypeSpriteName(mJson._moneyid);
            // A _firstappear of 1 shows the Tip marker; any other value hides it.
            if (mJson._firstappear == 1)
            {
                DataClass.Tip.AFShow();
            }
            else
            {
                DataClass.Tip.AFHide();
            }

            ShowMoney();
            GetItemDef();
        }

        public void SetSeverData(object param)
        {
            Dictionary<string, object> dictionary = (Dictionary<string, object>)param;
            // Only the cell whose key matches itemkey updates; the count is shown only when both
            // havetime and sumTime are present, and the tag is refreshed either way.
            if (dictionary.TryGetValue("itemkey", out var result) && DataClass.mItemKey == (int)result)
            {
                if (dictionary.TryGetValue("havetime", out var result2) && dictionary.TryGetValue("sumTime", out var result3))
                {
                    Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
                    // The new dictionary has no "this" key, so ShowBuyTimes skips its ownership
                    // check.
                    dictionary2.Add("havetime", (int)result2);
                    dictionary2.Add("sumTime", (int)result3);
                    ShowBuyTimes(dictionary2);
                }
                SetUpPowerTag();
            }
        }

        //设置战力标签显示
        private void SetUpPowerTag()
        {
            // Only shop 7 can show the tag: it appears when the row's item id exceeds the type ID
            // stored under key -34 (for example 1005 against 1003) or when there is no such entry,
            // and an entry that is not an InterItem leaves it unchanged.
            if (this.mShopId == 7)
            {
                object itemObj;
                if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(-34, out itemObj))
                {
                    InterMsg.InterItem levelItem = itemObj as InterMsg.InterItem;
                    if (levelItem != null)
                    {
                        if (this.mJson._itemid > levelItem.mTypeID)
                        {
                            SetUpPowerShow(true);
                            return;
                        }
                        SetUpPowerShow(false);
                        return;
                    }
                }
                else
                {
                    SetUpPowerShow(true);
                    return;
                }
            }
            else
            {
                SetUpPowerShow(false);
            }
        }

        private void SetUpPowerShow(bool isShow)
        {
            if (isShow)
            {
                this.DataClass.upTag.AFShow();
                return;
            }
            this.DataClass.upTag.AFHide();
        }

        public void ShowBuyTimes(object param)
        {
            Dictionary<string, object> data = (Dictionary<string, object>)param;
            if (data.ContainsKey("this") && DataClass != (MallDuiHuanItemData)data["this"])
            {
                return;
            }
            var havetime = (int)data["havetime"];
            var sumTime = (int)data["sumTime"];

            mbuyTimes = mJson._buytimes;
            mHaveTime = havetime;
            // A sumTime of 0 clears the text and hides its background; otherwise 0 and 5 show 0 in
            // red as 0/5, and 3 and 5 show 3 in green as 3/5.
            if (sumTime != 0)
            {
                if (havetime == 0)
                {
                    DataClass.buyTimes.text = "[FF0000]" + havetime + "[-]/" + sumTime;
                }
                else
                {
                    DataClass.buyTimes.text = "[00FF00]" + havetime + "[-]/" + sumTime;
                }
                DataClass.shuLiangBg.gameObject.AFShow();
            }
            else
            {
                DataClass.buyTimes.text = "";
                DataClass.shuLiangBg.gameObject.AFHide();
            }


        }

        private void ItemChange(object param)
        {
            Dictionary<string, int> data = param as Dictionary<string, int>;
            // Messages flagged clientmsg 1 are ignored; only a change to this cell's currency type
            // redraws the money.
            if (data["clientmsg"] == 1)
            {
                return;
            }
            if (data["typeID"] == mMoneyid)
            {
                ShowMoney();
            }
        }

        private void ShowMoney()
        {
            int money;
            // Shop 1 shows the original and current price in the limited layout; shop 11 shows
            // owned currency against the price, in red when short (40 owned at price 100 shows
            // 40/100 with 40 in red); other shops show the price alone.
            if (mShopId == 1)
            {
                DataClass.XianGoudata.AFShow();
                DataClass.NormalData.AFHide();
                DataClass.yuanjiaLabel.text = mJson._originalprice.ToString();
                DataClass.xianjiaLabel.text = mJson._price.ToString();
            }
            else if (mShopId == 11)
            {
                DataClass.XianGoudata.AFHide();
                DataClass.NormalData.AFShow();
                money = InterMsg.InterItemDef.GetItemNumInBag(mMoneyid);
                if (money < mJson._price)
                {
                    DataClass.data.text = "[FF0000FF]" + money.ToString() + "[-]" + "/" + mJson._price.ToString();
                }
                else
                {
                    DataClass.data.text = money.ToString() + "/" + mJson._price.ToString();
                }
            }
            else
            {
                DataClass.XianGoudata.AFHide();
                DataClass.NormalData.AFShow();
                DataClass.data.text = mJson._price.ToString();
            }
        }

        private void GetItemDef()
        {

            // Old icons under IconParent are destroyed before a new one is requested.
            foreach (Transform child in DataClass.IconParent.transform)
            {
                UnityEngine.Object.Destroy(child.gameObject);
            }
            mTypeId = mJson._itemid;
            mInterItemDef = InterClient.mItemDesp2[mTypeId];
            if (InterClient.mItemDesp2.ContainsKey(mInterItemDef._DB._item_id))
            {

                DataClass.nameLab.text = EquipUtil.GetEffectLabelColor(mInterItemDef._DB._quality) + mInterItemDef._DB._name + "[-]";
            }
            // The icon is built by the UTIL_SHOW_ITEM_ICON_PARENT handler; item ids of 20000 and
            // above get ShowTag, and the icon does not respond to clicks.
            UtilItemParam param = new UtilItemParam();
            param.mParent = DataClass.IconParent;
            param.mTypeID = mTypeId;
            param.ShowTag = mTypeId >= 20000;
            param.CanClick = false;
            MsgDispatch.SendMsg((int)MSGDef.UTIL_SHOW_ITEM_ICON_PARENT, param);

        }

        public void ShowBuyPanel(object param)
        {
            if (DataClass != (MallDuiHuanItemData)param)
            {
                return;
            }
            // A limit of 0 means no limit; otherwise, with no purchases left, only an alert is
            // shown and no panel opens.
            if (mbuyTimes != 0 && mHaveTime == 0)
            {
                Global.Alert(Global.GetTip("M_D_H_I_L_10796"), false);
                return;
            }
            // The payload joins item id, shop id and remaining count with underscores and ends in
            // true, for example 2001_11_3_true.
            var param1 = mItemId + "_" + mShopId + "_" + mHaveTime + "_true";
            MsgDispatch.SendMsg((int)MSGDef.MSG_MALL_DUIHUAN_SHOW_YESORNO, param1);
        }
    }
}
