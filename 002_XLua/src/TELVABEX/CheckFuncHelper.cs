// About fifty files call CheckFuncHelper unqualified without importing TELVABEX, so the namespace
// is imported for the whole assembly.
global using TELVABEX;
using System;
using System.Collections.Generic;
using UnityEngine;
using ObnoRio;
using AllaNor;

namespace TELVABEX
{
    public class CheckFuncHelper
    {
        public CheckFuncHelper()
        {
        }

        /// <summary>
        /// Tests bit rightPosition, counted from 1 at the lowest bit, using the base-2 string; for
        /// example, 5 gives "101", so position 1 is true, position 2 is false and position 4 is
        /// false because the string is too short.
        /// </summary>
        public static bool CheckBinary(int intFlag, int rightPosition)
        {
            string binary = Convert.ToString(intFlag, 2);
            // A negative intFlag gives a 32-character two's-complement string, so its high bits
            // test as set.
            return binary.Length >= rightPosition && binary[binary.Length - rightPosition] == '1';
        }

        /// <summary>
        /// Reports full when the number of distinct bag entries reaches the slot count; if any
        /// exception is thrown during the lookup, the bag is treated as not full.
        /// </summary>
        public static bool checkBagFull()
        {
            bool result;
            try
            {
                result = Global.mInterClient.BagItemDic.Count >= InterMsg.InterItemDef.GetBagSlotNum();
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Checks currency 19009 against the shop 2 price first, silently, and only if that fails
        /// checks currency 19008 against the shop 1 price with the caller's alert flags. An item
        /// missing from a shop is priced at 0, which passes its check.
        /// </summary>
        public static bool CheckIsCanBuy(int id, int num = 0, bool showAlert = false, bool showSource = false)
        {
            return CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(19009, CheckFuncHelper.InShopPrice_19009(id, num), false, false) || CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(19008, CheckFuncHelper.InShopPrice_19008(id, num), showAlert, showSource);
        }

        /// <summary>
        /// Returns the price of the first shop 1 listing found for the item, times num; it returns
        /// 0 when there is no listing.
        /// </summary>
        public static int InShopPrice_19008(int id, int num = 0)
        {
            using (Dictionary<int, shop_itemDB>.Enumerator enumerator = JsonDB.shop_itemDBDict.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<int, shop_itemDB> keyValuePair = enumerator.Current;
                    if (keyValuePair.Value._shopid == 1 && keyValuePair.Value._itemid == id)
                    {
                        // A num of 0 is treated as one unit, so a price of 50 gives 50, and num 3
                        // gives 150.
                        if (num == 0)
                        {
                            num = 1;
                        }
                        return keyValuePair.Value._price * num;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Same lookup as the shop 1 version, but it reads shop 2 listings.
        /// </summary>
        public static int InShopPrice_19009(int id, int num = 0)
        {
            using (Dictionary<int, shop_itemDB>.Enumerator enumerator = JsonDB.shop_itemDBDict.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<int, shop_itemDB> keyValuePair = enumerator.Current;
                    if (keyValuePair.Value._shopid == 2 && keyValuePair.Value._itemid == id)
                    {
                        if (num == 0)
                        {
                            num = 1;
                        }
                        return keyValuePair.Value._price * num;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Maps the type to a shop: 19008 to 1, 19009 to 2 and 19017 to 20, with any other type
        /// falling back to shop 1.
        /// </summary>
        public static int GetShopPrice(int type, int id, int num = 0)
        {
            int shopId = 1;
            if (type != 19008)
            {
                if (type != 19009)
                {
                    if (type == 19017)
                    {
                        shopId = 20;
                    }
                }
                else
                {
                    shopId = 2;
                }
            }
            else
            {
                shopId = 1;
            }
            int price = 0;
            // Scans every listing without stopping early, so when several listings match, the last
            // one enumerated sets the price.
            foreach (KeyValuePair<int, shop_itemDB> keyValuePair in JsonDB.shop_itemDBDict)
            {
                if (keyValuePair.Value._shopid == shopId && keyValuePair.Value._itemid == id)
                {
                    if (num == 0)
                    {
                        num = 1;
                    }
                    price = keyValuePair.Value._price * num;
                }
            }
            // For shops 1 and 2, a zero price (no listing, or a listing priced at 0) retries in
            // the other shop, because 3 - shopId swaps 1 and 2. For example, type 19009 with no
            // shop 2 listing but a shop 1 price of 40 and num 2 gives 80. Shop 20 has no fallback.
            if (shopId <= 2 && price == 0)
            {
                shopId = 3 - shopId;
                using (Dictionary<int, shop_itemDB>.Enumerator enumerator = JsonDB.shop_itemDBDict.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        KeyValuePair<int, shop_itemDB> keyValuePair2 = enumerator.Current;
                        if (keyValuePair2.Value._shopid == shopId && keyValuePair2.Value._itemid == id)
                        {
                            if (num == 0)
                            {
                                num = 1;
                            }
                            price = keyValuePair2.Value._price * num;
                        }
                    }
                }
            }
            return price;
        }

        public static bool CheckBagNumOrCurrencyIsEnough(int typeId, int needNum, bool showAlert = true, bool showSource = true)
        {
            int ownedNum = 0;
            // The owned amount comes from the currency table first, then from the bag item counts,
            // and is 0 when the id is in neither.
            if (!Global.mInterClient.CurrencyNumDic.TryGetValue(typeId, out ownedNum) && !Global.mInterClient.BagItemNumDic.TryGetValue(typeId, out ownedNum))
            {
                ownedNum = 0;
            }
            if (ownedNum < needNum)
            {
                if (showAlert)
                {
                    // The alert is skipped when no item description exists for typeId.
                    InterMsg.InterItemDef interItemDef = Global.mInterClient.TryGetItemDesp(typeId);
                    if (interItemDef != null)
                    {
                        global::Global.Alert(global::Global.GetTip("TIP_ITEM_INSUFFICIENT", new object[]
                        {
                            EquipUtil.GetEffectLabelColor(interItemDef._DB._quality),
                            interItemDef._DB._name
                        }), false, Array.Empty<object>());
                    }
                }
                if (showSource)
                {
                    // When 19008 runs short, a confirm window opens whose right-hand callback
                    // opens panel 122901; any other type sends an item-tips message carrying its
                    // typeid.
                    if (typeId == 19008)
                    {
                        TipParam tipParam = new TipParam();
                        tipParam.Text = global::Global.GetTip("TIP_COMMON_FAST_RECHARGE", Array.Empty<object>());
                        tipParam.RCallBack = delegate()
                        {
                            SystemOpenUtil.OpenPanel(122901, null, false, null, 0);
                        };
                        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, false);
                    }
                    else
                    {
                        Dictionary<string, object> dictionary = new Dictionary<string, object>();
                        dictionary.Add("typeid", typeId);
                        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary, false);
                    }
                }
                // Returns false whenever owned < needNum, after any alert or source prompt; a
                // needNum of 0 or less always passes.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Allows refining only when every gate passes in order and the candidate's quality does
        /// not exceed the quality of the item worn in the same slot.
        /// </summary>
        public static bool CheckIfCanRefine(InterMsg.InterItem interItem, itemdefDB itemDef, InterMsg.InterItem wearedInterItem, itemdefDB wearedItemDef)
        {
            if (interItem == null || itemDef == null || itemDef._quality < 3)
            {
                return false;
            }
            // Only positions 0 to 99 qualify, and the position must also key into the refine data
            // table.
            if (interItem.mPosition < 0 || interItem.mPosition >= 100)
            {
                return false;
            }
            int mTypeID = interItem.mTypeID;
            if (!InterMsg.InterItemDef.IsEquip(mTypeID))
            {
                return false;
            }
            // A _need_job of 0 accepts any job.
            if (itemDef._need_job != 0 && itemDef._need_job != Global.mInterClient.mMainCharacter.mGhostJob)
            {
                return false;
            }
            if (!Global.mInterClient.mEquipRefineDataDic.ContainsKey((long)interItem.mPosition))
            {
                return false;
            }
            // An empty refine list for the position fails the check, just like a missing entry.
            if (Global.mInterClient.mEquipRefineDataDic[(long)interItem.mPosition].Count > 0)
            {
                // The worn item is looked up only when both worn arguments are null; lookup
                // exceptions are swallowed and leave them null. If only one of them is supplied,
                // the result depends on wearedItemDef alone.
                if (wearedItemDef == null && wearedInterItem == null)
                {
                    try
                    {
                        wearedInterItem = (InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[InterMsg.InterItemDef.GetEquipPosition(mTypeID)];
                    }
                    catch
                    {
                    }
                    if (wearedInterItem != null)
                    {
                        try
                        {
                            wearedItemDef = JsonDB.Get_itemdefDB(wearedInterItem.mTypeID);
                        }
                        catch
                        {
                        }
                    }
                }
                // With no worn definition found, the result is false; equal quality counts as
                // allowed.
                if (wearedItemDef != null && itemDef._quality <= wearedItemDef._quality)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Debounces clicks: a click within 0.3 s of the last accepted one is rejected, and a
        /// clickTime of 0 or less always accepts.
        /// </summary>
        public static bool CheckClickTime(ref float clickTime)
        {
            float time = RealTime.time;
            // Rejected clicks leave clickTime unchanged; for example, with the last click at 10.0,
            // a click at 10.2 fails, a click at 10.31 passes, and 10.31 is then stored.
            if (clickTime > 0f && clickTime + 0.3f >= time)
            {
                return false;
            }
            clickTime = time;
            return true;
        }

        /// <summary>
        /// Invokes the callback only when the callback and retVal are non-null, its target still
        /// exists, and param is not a destroyed Unity object.
        /// </summary>
        public static void SafeCallBack(LoadCallback callback, object retVal, object param)
        {
            if (callback == null || retVal == null)
            {
                return;
            }
            if (!CheckFuncHelper.ShouldCallbackBeCalled(callback))
            {
                return;
            }
            if (!CheckFuncHelper.ShouldParamNotBeDestroyed(param))
            {
                return;
            }
            callback(retVal, param);
        }

        private static bool ShouldCallbackBeCalled(LoadCallback callback)
        {
            // Static methods have no target; for instance methods, a destroyed Unity object
            // compares equal to null through Unity's Equals override, so the call is skipped.
            return callback.Method.IsStatic || (callback.Target != null && !callback.Target.Equals(null));
        }

        private static bool ShouldParamNotBeDestroyed(object param)
        {
            if (!(param is UnityEngine.Object))
            {
                return true;
            }
            UnityEngine.Object @object = param as UnityEngine.Object;
            // Unity's overloaded == reports destroyed objects as null, so a destroyed param blocks
            // the call; params that are not Unity objects always pass.
            return !(@object == null) && (@object == null || !@object.Equals(null));
        }
    }
}
