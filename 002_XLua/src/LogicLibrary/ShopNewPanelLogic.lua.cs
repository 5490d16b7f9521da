/*
 * Classifies shop ids into ordinary and exchange shops, looks up shop item table rows, and handles
 * the server reply that reports how many times an item can still be bought. GetShopType and
 * GetItemShopType test the same two id lists, so a change to one list must be made in both. The
 * buy-times reply either raises an alert or forwards an underscore-joined string to local
 * listeners.
 */
namespace LogicLibrary
{
    using System.IO;
    using XLua;
    using ProtoBuf;

    public class ShopNewPanelLogic : ModelBase
    {
        //商城打开后的返回数据
        public const string ShopNewPanel_BackInfo = "ShopNewPanel_BackInfo";
        public const string debugLogTitle = "商城页面==";
        public void UpdateWinPanelInfo(Stream cmd)
        {
            this.MyDebugLog("返回商城页面信息");
        }
        /// <summary>
        /// Returns true only when shopType is given and matches the list that shopId belongs to;
        /// for example shopId 5 with ShopType.Shop gives false, and any id outside both lists gives
        /// false whatever shopType is.
        /// </summary>
        public bool GetShopType(int shopId, ShopType shopType= ShopType.None)
        {
            if (shopType == ShopType.None)
            {
                return false;
            }
            //是商店
            else if (shopId == 1 || shopId == 2 || shopId == 3 || shopId == 21 || shopId == 20)
            {
                return shopType == ShopType.Shop;
            }
            //是兑换商店
            else if (shopId == 5 || shopId == 6 || shopId == 7 || shopId == 23 || shopId == 24 || shopId==10)
            {
                return shopType == ShopType.Change;
            }
            return false;
        }
        /// <summary>
        /// Unlike GetShopType, ids in neither list, including the default 0, fall back to
        /// ShopType.Shop instead of signalling a miss.
        /// </summary>
        public ShopType GetItemShopType(int shopId=0)
        {
            if (shopId == 1 || shopId == 2 || shopId == 3 || shopId == 21 || shopId == 20)
            {
                return ShopType.Shop;
            }
            else if (shopId == 5 || shopId == 6 || shopId == 7 || shopId == 23 || shopId == 24 || shopId == 10)
            {
                return ShopType.Change;
            }
            return ShopType.Shop;
        }
        //商品Db那边
        public shop_itemDB GetShopItemDb_shopItemId(int shopItemId)
        {
            shop_itemDB itemDB=null;
            foreach (var value in JsonDB.shop_itemDBDict.Values)
            {
                if (value._itemid == shopItemId)
                {
                    itemDB = value;
                    break;
                }
            }
            return itemDB;
        }
        public shop_itemDB GetShopItemDb_shopItemKey(int shopItemKey)
        {
            return JsonDB.Get_shop_itemDB(shopItemKey);
        }
        public void MyDebugLog(string content = "")
        {
        }
        public void MyDebugError(string content = "")
        {
        }
        //请求剩余购买次数返回
        public void GetItemBuyTimesInShop(Stream stream)
        {
            shopsystem.S_C_GoodsRemainBuyTimes GetItemBuyTimes_Data = Global
                .ProtoDeserialize<shopsystem.S_C_GoodsRemainBuyTimes>(stream);
            // A count of zero shows a tip and stops, so BUYSELLITEM listeners never receive a zero
            // count.
            if (GetItemBuyTimes_Data.nRemainBuyTimes == 0)
            {
                //提示不足
                Global.Alert(Global.GetTip("M_D_H_I_L_10796"));
                return;
            }
            // The field order is itemid, shopid, remaining count; item 1001 in shop 2 with 3 buys
            // left becomes "1001_2_3".
            string value = StringHelper.BuildString(GetItemBuyTimes_Data.itemid, "_", GetItemBuyTimes_Data.shopid, "_", GetItemBuyTimes_Data.nRemainBuyTimes);
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUYSELLITEM, value, true);
        }
    }
}
