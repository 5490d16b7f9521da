using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// Logic of one shop entry. Every entry's logic hears every entry's "ShopItem_" messages, so
    /// each handler acts only for the entry this logic was bound to.
    /// </summary>
    internal class ShopItemLogic
    {
        private ShopItemData DataClass;

        /// <summary>
        /// The shop_item row the entry shows.
        /// </summary>
        private shop_itemDB mGood;

        private float StartDragPosX;

        public ShopItemLogic()
        {
            MsgDispatch.AddListener("ShopItem_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener("ShopItem_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("ShopItem_InitGood", new Action<object>(InitGood));
            MsgDispatch.AddListener("ShopItem_On_Click", new Action<object>(On_Click));
            MsgDispatch.AddListener("ShopItem_Item_Click", new Action<object>(Item_Click));
            MsgDispatch.AddListener("ShopItem_On_DragStart", new Action<object>(On_DragStart));
            MsgDispatch.AddListener("ShopItem_On_DragEnd", new Action<object>(On_DragEnd));
        }

        private void Awake(object param)
        {
            if (this.DataClass == null)
            {
                this.DataClass = (ShopItemData)param;
            }
        }

        private void OnDestroy(object param)
        {
            if (this.DataClass != (ShopItemData)param)
            {
                return;
            }
            MsgDispatch.RemoveListener("ShopItem_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener("ShopItem_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("ShopItem_InitGood", new Action<object>(InitGood));
            MsgDispatch.RemoveListener("ShopItem_On_Click", new Action<object>(On_Click));
            MsgDispatch.RemoveListener("ShopItem_Item_Click", new Action<object>(Item_Click));
            MsgDispatch.RemoveListener("ShopItem_On_DragStart", new Action<object>(On_DragStart));
            MsgDispatch.RemoveListener("ShopItem_On_DragEnd", new Action<object>(On_DragEnd));
        }

        /// <summary>
        /// Shows the row's name, price and currency; the count mark shows only for rows sold in
        /// piles of more than one.
        /// </summary>
        private void InitGood(object param)
        {
            Dictionary<string, object> dic = (Dictionary<string, object>)param;
            if (this.DataClass != (ShopItemData)dic["data"])
            {
                return;
            }
            this.mGood = (shop_itemDB)dic["good"];
            this.DataClass.mNameLabel.text = this.mGood._name;
            this.DataClass.mValueLabel.text = this.mGood._price.ToString();
            this.DataClass.mValueType.spriteName = Global.GetMoneyTypeSpriteName(this.mGood._moneyid);
            if (this.mGood._buypile > 1)
            {
                this.DataClass.NumLabel.text = this.mGood._buypile.ToString();
                this.DataClass.NumObj.AFShow();
            }
            else
            {
                this.DataClass.NumObj.AFHide();
            }
        }

        /// <summary>
        /// Opens the buy window for the row, in its "typeId_shopId" form.
        /// </summary>
        private void On_Click(object param)
        {
            if (this.DataClass != (ShopItemData)param)
            {
                return;
            }
            Global.OpenCloseSound();
            MsgDispatch.SendMsg(MessageDefine.MSG_BUYSELLITEM_WINDOW, this.mGood._itemid + "_" + this.mGood._shopid, true);
        }

        /// <summary>
        /// The icon shows the tip of the row's item.
        /// </summary>
        private void Item_Click(object param)
        {
            if (this.DataClass != (ShopItemData)param)
            {
                return;
            }
            Global.OpenCloseSound();
            Global.ShowItemTips(this.mGood._itemid);
        }

        /// <summary>
        /// A drag over a row pages the shop, as a drag over the bag's items does while it sells.
        /// </summary>
        private void On_DragStart(object param)
        {
            if (this.DataClass != (ShopItemData)param)
            {
                return;
            }
            if (Input.touchCount == 0)
            {
                this.StartDragPosX = Input.mousePosition.x;
            }
            else if (Input.touchCount == 1)
            {
                this.StartDragPosX = Input.GetTouch(0).position.x;
            }
            else
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Began)
                    {
                        this.StartDragPosX = Input.GetTouch(i).position.x;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// A drag to the right pages up, one to the left pages down.
        /// </summary>
        private void On_DragEnd(object param)
        {
            if (this.DataClass != (ShopItemData)param)
            {
                return;
            }
            float EndDragPosX = 0;
            if (Input.touchCount == 0)
            {
                EndDragPosX = Input.mousePosition.x;
            }
            else if (Input.touchCount == 1)
            {
                EndDragPosX = Input.GetTouch(0).position.x;
            }
            else
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    if (Input.GetTouch(i).phase == TouchPhase.Ended)
                    {
                        EndDragPosX = Input.GetTouch(i).position.x;
                        break;
                    }
                }
            }
            string dir = "";
            if (EndDragPosX > this.StartDragPosX)
            {
                dir = "PageUp";
            }
            else if (EndDragPosX < this.StartDragPosX)
            {
                dir = "PageDown";
            }
            MsgDispatch.SendMsg("EquipShop_" + dir, null, true);
        }
    }
}
