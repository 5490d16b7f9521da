using System;
using System.Collections.Generic;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of the portable shop: a sell tab and a buy tab, a buy-count panel and a repair
    /// prompt. The view sends "portableShop_" messages with itself, or a "this"/"param"
    /// dictionary, as the payload.
    /// </summary>
    internal class PortableShopLogic
    {
        private PortableShopData DataClass;

        /// <summary>
        /// The entry the buy-count panel was opened for.
        /// </summary>
        private PortableShopBuyItem mBuyItem;

        private int mBuyNum;

        public PortableShopLogic()
        {
            MsgDispatch.AddListener("portableShop_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener("portableShop_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("portableShop_Tab_SellPanel", new Action<object>(Tab_SellPanel));
            MsgDispatch.AddListener("portableShop_Tab_BuyPanel", new Action<object>(Tab_BuyPanel));
            MsgDispatch.AddListener("portableShop_BuyPanel", new Action<object>(BuyPanel));
            MsgDispatch.AddListener("portableShop_AddBuyNum", new Action<object>(AddBuyNum));
            MsgDispatch.AddListener("portableShop_CutBuyNum", new Action<object>(CutBuyNum));
            MsgDispatch.AddListener("portableShop_BuyItemNumChange", new Action<object>(BuyItemNumChange));
            MsgDispatch.AddListener("portableShop_RepairPanel", new Action<object>(RepairPanel));
            MsgDispatch.AddListener("portableShop_CancelRepair", new Action<object>(CancelRepair));
            MsgDispatch.AddListener("portableShop_PlaySound", new Action<object>(PlaySound));
            MsgDispatch.AddListener("portableShop_ItemTip", new Action<object>(ItemTip));
            MsgDispatch.AddListener("portableShop_OnSliderChange", new Action<object>(OnSliderChange));
        }

        private void Awake(object param)
        {
            if (this.DataClass == null)
            {
                this.DataClass = (PortableShopData)param;
                // The shop opens on the sell tab; the buy-count panel and the repair prompt open
                // from their buttons.
                this.ShowTab(true);
                this.DataClass.mBuyNumPanel.AFHide();
                this.DataClass.mRepairPanel.AFHide();
            }
        }

        private void OnDestroy(object param)
        {
            if (this.DataClass != (PortableShopData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("portableShop_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener("portableShop_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("portableShop_Tab_SellPanel", new Action<object>(Tab_SellPanel));
            MsgDispatch.RemoveListener("portableShop_Tab_BuyPanel", new Action<object>(Tab_BuyPanel));
            MsgDispatch.RemoveListener("portableShop_BuyPanel", new Action<object>(BuyPanel));
            MsgDispatch.RemoveListener("portableShop_AddBuyNum", new Action<object>(AddBuyNum));
            MsgDispatch.RemoveListener("portableShop_CutBuyNum", new Action<object>(CutBuyNum));
            MsgDispatch.RemoveListener("portableShop_BuyItemNumChange", new Action<object>(BuyItemNumChange));
            MsgDispatch.RemoveListener("portableShop_RepairPanel", new Action<object>(RepairPanel));
            MsgDispatch.RemoveListener("portableShop_CancelRepair", new Action<object>(CancelRepair));
            MsgDispatch.RemoveListener("portableShop_PlaySound", new Action<object>(PlaySound));
            MsgDispatch.RemoveListener("portableShop_ItemTip", new Action<object>(ItemTip));
            MsgDispatch.RemoveListener("portableShop_OnSliderChange", new Action<object>(OnSliderChange));
        }

        private void Tab_SellPanel(object param)
        {
            if (this.DataClass != (PortableShopData)param)
            {
                return;
            }
            this.ShowTab(true);
        }

        private void Tab_BuyPanel(object param)
        {
            if (this.DataClass != (PortableShopData)param)
            {
                return;
            }
            this.ShowTab(false);
        }

        /// <summary>
        /// Shows one tab's panel and hides the other's; the one-key sell button belongs to the
        /// sell tab.
        /// </summary>
        private void ShowTab(bool sell)
        {
            this.DataClass.mSellPanel.SetActive(sell);
            this.DataClass.OneKeySellButton.SetActive(sell);
            this.DataClass.mBuyPanel.SetActive(!sell);
        }

        /// <summary>
        /// Opens the buy-count panel for the chosen entry with a count of one.
        /// </summary>
        private void BuyPanel(object param)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            if (this.DataClass != (PortableShopData)dic["this"])
            {
                return;
            }
            this.mBuyItem = (PortableShopBuyItem)dic["param"];
            this.DataClass.mBuyItemName.text = this.mBuyItem.mItemName.text;
            this.DataClass.mBuyItemPrice.text = this.mBuyItem.mPrice.ToString();
            this.DataClass.mBuyItemTexture.mainTexture = this.mBuyItem.mItemIcon.mainTexture;
            this.SetBuyNum(1);
            this.DataClass.mBuyNumPanel.AFShow();
        }

        private void AddBuyNum(object param)
        {
            if (this.DataClass != (PortableShopData)param)
            {
                return;
            }
            this.SetBuyNum(this.mBuyNum + 1);
        }

        /// <summary>
        /// The count never goes below one.
        /// </summary>
        private void CutBuyNum(object param)
        {
            if (this.DataClass != (PortableShopData)param || this.mBuyNum <= 1)
            {
                return;
            }
            this.SetBuyNum(this.mBuyNum - 1);
        }

        /// <summary>
        /// A typed count is taken as typed; text that is no count, or a count below one, becomes
        /// one.
        /// </summary>
        private void BuyItemNumChange(object param)
        {
            if (this.DataClass != (PortableShopData)param)
            {
                return;
            }
            int num;
            if (!int.TryParse(this.DataClass.mBuyItemNum.text, out num) || num < 1)
            {
                num = 1;
            }
            this.SetBuyNum(num);
        }

        private void SetBuyNum(int num)
        {
            this.mBuyNum = num;
            this.DataClass.mBuyItemNum.text = num.ToString();
            this.DataClass.mBuyItemTotal.text = (num * this.mBuyItem.mPrice).ToString();
        }

        private void RepairPanel(object param)
        {
            if (this.DataClass != (PortableShopData)param)
            {
                return;
            }
            this.DataClass.mRepairPanel.AFShow();
        }

        private void CancelRepair(object param)
        {
            if (this.DataClass != (PortableShopData)param)
            {
                return;
            }
            this.DataClass.mRepairPanel.AFHide();
        }

        private void PlaySound(object param)
        {
            if (this.DataClass != (PortableShopData)param)
            {
                return;
            }
            Global.OpenCloseSound();
        }

        /// <summary>
        /// Shows the tip of a goods entry's item.
        /// </summary>
        private void ItemTip(object param)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            if (this.DataClass != (PortableShopData)dic["this"])
            {
                return;
            }
            Global.ShowItemTips((int)dic["itemType"]);
        }

        /// <summary>
        /// The slider runs over the goods' stock, as in the buy window of the shop's goods: the
        /// count rounds down unless within 0.1 of the next one, stays between one and the stock,
        /// and the slider snaps to it.
        /// </summary>
        private void OnSliderChange(object param)
        {
            if (this.DataClass != (PortableShopData)param)
            {
                return;
            }
            int limit = this.mBuyItem.mInterGoods.number;
            float value = this.DataClass.mBuySlider.value * limit;
            int num = (int)value;
            if (value - num > 0.9f)
            {
                num++;
            }
            if (num < 1)
            {
                num = 1;
            }
            else if (num > limit)
            {
                num = limit;
            }
            this.SetBuyNum(num);
            this.DataClass.mBuySlider.value = limit == 0 ? 0f : (float)num / limit;
        }
    }
}
