/*
 * Drives one shop entry's display and purchase request from dispatcher messages. The constructor
 * subscribes to string-named messages that every instance receives, so each handler first checks
 * that the payload's MallPanelItemData is the view this instance adopted in Awake. SetJsonData
 * loads a shop row and fills in the price and item icon. SetSeverData and ShowBuyTimes show the
 * purchase count, and they read mJson, so SetJsonData must run first. ShowBuyPanel then either
 * alerts or sends a buy message. OnDestroy removes every subscription, including the numeric one
 * that Awake adds.
 */
namespace LogicLibrary
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;
    using AllaNor;

    internal class MallPanelItemLogic
    {
        /// <summary>
        /// The view this instance is bound to; the first Awake sets it, and after that it filters
        /// every broadcast payload.
        /// </summary>
        private MallPanelItemData DataClass;
        private MallPanelData mTarget;
        private shop_itemDB mJson;
        private int mItemId;
        private int mShopId;
        private int mMoneyid;
        private InterMsg.InterItemDef mInterItemDef;
        /// <summary>
        /// Stays -1 until GetItemDef copies the row's item id into it.
        /// </summary>
        private int mTypeId;
        /// <summary>
        /// mbuyTimes is the row's purchase limit and mHaveTime the remaining count last shown;
        /// ShowBuyPanel checks both.
        /// </summary>
        private int mbuyTimes;
        private int mHaveTime;
        private ShopType curShopType;
        private PubItemView pubItemData;

        /// <summary>
        /// Subscribes before any view is known, so the handlers get messages for every mall item
        /// and must filter themselves.
        /// </summary>
        public MallPanelItemLogic()
        {
            mTypeId = -1;
            MsgDispatch.AddListener("MallPanelItemData_Awake", Awake);
            MsgDispatch.AddListener("MallPanelItemData_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("MallPanelItemData_SetJsonData", SetJsonData);
            MsgDispatch.AddListener("MallPanelItemData_SetSeverData", SetSeverData);
            MsgDispatch.AddListener("MallPanelItemData_ShowBuyTimes", ShowBuyTimes);
            MsgDispatch.AddListener("MallPanelItemData_ShowBuyPanel", ShowBuyPanel);
        }

        private void OnDestroy(object param)
        {
            // Messages for other views are ignored, so destroying one item leaves the others
            // subscribed.
            if (this.DataClass != ((MallPanelItemData) param))
            {
                return;
            }
            MsgDispatch.RemoveListener("MallPanelItemData_Awake", Awake);
            MsgDispatch.RemoveListener("MallPanelItemData_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("MallPanelItemData_SetJsonData", SetJsonData);
            MsgDispatch.RemoveListener("MallPanelItemData_SetSeverData", SetSeverData);
            MsgDispatch.RemoveListener("MallPanelItemData_ShowBuyTimes", ShowBuyTimes);
            MsgDispatch.RemoveListener("MallPanelItemData_ShowBuyPanel", ShowBuyPanel);
            MsgDispatch.RemoveListener(1000003, ItemChange);
        }

        /// <summary>
        /// Only the first Awake binds DataClass; later Awake messages for different views return
        /// early.
        /// </summary>
        private void Awake(object param)
        {
            if (DataClass == null)
            {
                DataClass = (MallPanelItemData) param;
            }
            if (DataClass != ((MallPanelItemData) param))
            {
                return;
            }
            // Only the bound instance subscribes to message 1000003, which ItemChange handles.
            MsgDispatch.AddListener(1000003, ItemChange);
        }

        /// <summary>
        /// Reads the position entry and does not use it; a wrong payload type or missing key is
        /// caught and ignored.
        /// </summary>
        private void Process_ITEM_CHANGE(object param)
        {
            try
            {
                Dictionary<string, int> dictionary = param as Dictionary<string, int>;
                int position = dictionary["position"];
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Expects the keys this, dataParam, target and shopType, and ignores payloads whose this
        /// is another view.
        /// </summary>
        private void SetJsonData(object param)
        {
            Dictionary<string, object> dictionary = (Dictionary<string, object>) param;
            if (this.DataClass != ((MallPanelItemData) dictionary["this"]))
            {
                return;
            }
            this.mJson = (shop_itemDB) dictionary["dataParam"];
            this.mTarget = (MallPanelData) dictionary["target"];
            this.curShopType = (ShopType) dictionary["shopType"];
            // Stores the row id on the view so that SetSeverData can match server updates by
            // itemkey.
            this.DataClass.mItemKey = this.mJson._id;
            this.mItemId = this.mJson._itemid;
            this.mShopId = this.mJson._shopid;
            this.mMoneyid = this.mJson._moneyid;
            this.DataClass.data_Icon.spriteName = Global.GetMoneyTypeSpriteName(this.mJson._moneyid);
            // Shows the Tip object only when the row's _firstappear is 1.
            if (this.mJson._firstappear == 1)
            {
                GameObjectExpand.AFShow(this.DataClass.Tip);
            }
            else
            {
                GameObjectExpand.AFHide(this.DataClass.Tip);
            }
            // Both of these calls read mJson, so they must follow the assignments above.
            this.ShowMoney();
            this.GetItemDef();
        }

        /// <summary>
        /// Matches by item key rather than by view, then forwards a dictionary without a this
        /// entry, so ShowBuyTimes skips its view check.
        /// </summary>
        public void SetSeverData(object param)
        {
            Dictionary<string, object> dictionary = (Dictionary<string, object>) param;
            if (this.DataClass.mItemKey == ((int) dictionary["itemkey"]))
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("havetime", (int) dictionary["havetime"]);
                data.Add("sumTime", (int) dictionary["sumTime"]);
                this.ShowBuyTimes(data);
            }
        }

        public void ShowBuyTimes(object param)
        {
            Dictionary<string, object> dictionary = (Dictionary<string, object>) param;
            // The view filter applies only when the caller supplied this.
            if (dictionary.ContainsKey("this") && (this.DataClass !=((MallPanelItemData)dictionary["this"])))
            {
                return;
            }
            int count = (int) dictionary["havetime"];
            int sumTime = (int) dictionary["sumTime"];
            this.mbuyTimes = this.mJson._buytimes;
            this.mHaveTime = count;
            // A sumTime of 0 hides the counter. Otherwise, havetime 0 with sumTime 5 gives red
            // "[FF0000]0[-]/5", and havetime 3 gives green "[00FF00]3[-]/5".
            if (sumTime != 0)
            {
                if (count == 0)
                {
                    this.DataClass.buyTimes.text = "[FF0000]" + count.ToString() + "[-]/" + sumTime.ToString();
                }
                else
                {
                    this.DataClass.buyTimes.text = "[00FF00]" + count.ToString() + "[-]/" + sumTime.ToString();
                }
                GameObjectExpand.AFShow(this.DataClass.shuLiangBg.gameObject);
            }
            else
            {
                this.DataClass.buyTimes.text = "";
                GameObjectExpand.AFHide(this.DataClass.shuLiangBg.gameObject);
            }
        }

        private void ItemChange(object param)
        {
            Dictionary<string, int> dictionary = param as Dictionary<string, int>;
            // Payloads whose clientmsg is 1 are skipped; others refresh the price only when their
            // typeID equals this row's money id.
            if (dictionary["clientmsg"] != 1)
            {
                int typeId = dictionary["typeID"];
                if (typeId == this.mMoneyid)
                {
                    this.ShowMoney();
                }
            }
        }

        /// <summary>
        /// Chooses one of three layouts. Shop 1 with an original price above the price shows both
        /// prices. Shop 11 shows the bag count against the price, for example 30 held and a price
        /// of 50 gives "[FF0000FF]30[-]/50", in red because it falls short. Every other case shows
        /// the price alone.
        /// </summary>
        private void ShowMoney()
        {
            if ((this.mShopId == 1) && (this.mJson._originalprice > this.mJson._price))
            {
                GameObjectExpand.AFShow(this.DataClass.XianGoudata);
                GameObjectExpand.AFHide(this.DataClass.NormalData);
                this.DataClass.yuanjiaLabel.text = this.mJson._originalprice.ToString();
                this.DataClass.xianjiaLabel.text = this.mJson._price.ToString();
            }
            else if (this.mShopId == 11)
            {
                GameObjectExpand.AFHide(this.DataClass.XianGoudata);
                GameObjectExpand.AFShow(this.DataClass.NormalData);
                int itemNumInBag = InterMsg.InterItemDef.GetItemNumInBag(this.mMoneyid);
                if (itemNumInBag < this.mJson._price)
                {
                    this.DataClass.data.text = "[FF0000FF]" + itemNumInBag.ToString() + "[-]/" + this.mJson._price.ToString();
                }
                else
                {
                    this.DataClass.data.text = itemNumInBag.ToString() + "/" + this.mJson._price.ToString();
                }
            }
            else
            {
                GameObjectExpand.AFHide(this.DataClass.XianGoudata);
                GameObjectExpand.AFShow(this.DataClass.NormalData);
                this.DataClass.data.text = this.mJson._price.ToString();
            }
        }

        private void GetItemDef()
        {
            this.mTypeId = this.mJson._itemid;
            // The indexer throws if the item id has no entry in mItemDesp2.
            this.mInterItemDef = InterClient.mItemDesp2[this.mTypeId];
            if (InterClient.mItemDesp2.ContainsKey(this.mInterItemDef._DB._item_id))
            {
                this.DataClass.name.text = EquipUtil.GetEffectLabelColor(this.mInterItemDef._DB._quality) + this.mInterItemDef._DB._name + "[-]";
            }
            UtilItemParam param = new UtilItemParam();
            param.mParent = this.DataClass.IconParent;
            param.mTypeID = this.mTypeId;
            // The tag is shown for type ids of 0x4e20 (20000) and above.
            param.ShowTag = this.mTypeId >= 0x4e20;
            param.CanClick = false;
            // Passes the pile count except for Shop-type rows whose _buypile is 1 or less.
            if ((this.curShopType != ShopType.Shop) || (this.mJson._buypile > 1))
            {
                param.mZipNum = this.mJson._buypile;
            }
            // Reuses the item widget on later SetJsonData calls instead of creating another.
            if (this.pubItemData == null)
            {
                this.pubItemData = Global.uiMsgReceive.CreatPubItem(param);
            }
            else
            {
                this.pubItemData.Create(param);
            }
        }

        public void ShowBuyPanel(object param)
        {
            if (this.DataClass == ((MallPanelItemData) param))
            {
                // A non-zero limit with nothing left raises an alert instead of sending the
                // purchase.
                if ((this.mbuyTimes != 0) && (this.mHaveTime == 0))
                {
                    Global.Alert(Global.GetTip("M_D_H_I_L_10796", new object[0]), false, new object[0]);
                }
                else
                {
                    // Builds "item_shop_remaining", for example item 1001 in shop 1 with 3 left
                    // gives "1001_1_3".
                    string content = this.mItemId.ToString() + "_" + this.mShopId.ToString() + "_" + this.mHaveTime.ToString();
                    AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUYSELLITEM, content, true);
                }
            }
        }
    }
}
