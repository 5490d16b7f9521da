/*
 * Runs the logic behind a bag panel's decompose list. It tracks which bag positions can be broken
 * down and totals what breaking them would yield: copper and silver go to two labels, and other
 * rewards become icons in a grid. The constructor subscribes to dispatcher messages. The first
 * EquipShop_Awake then binds a QuickSellView and wires its callbacks, and the other handlers read
 * that view, so Awake has to come first. Item-change, add/remove, sort and filter messages keep
 * the list current, either one position at a time or by a full rebuild. DecomposeAll_Click turns
 * the list into a 0/1 string per bag slot and sends it. The static clientBrokenSetting holds four
 * decompose settings, filled from message 228 and pushed back when the view is destroyed.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;
using LogicLibrary;
using System.Timers;
using InterMsg;
using AllaNor;

namespace LogicLibrary
{
    public class QuickSellLogic
    {
        public enum EquipShopCategory
        {
            /// <summary>
            /// 阶
            /// </summary>
            Level = 1,
            /// <summary>
            /// 卓越星级
            /// </summary>
            Quality = 2,
            /// <summary>
            /// 品级
            /// </summary>
            Phase = 3,
            /// <summary>
            /// 锻造阶
            /// </summary>
            GodPowerQuality = 4,
        }

        public const string CLICK_SELECT_ITEM = "QuickSellLogic_CLICK_SELECT_ITEM";

        /// <summary>
        /// Filter read by CheckItemType: 0 shows every item, 1 shows equipment, 2 shows materials
        /// other than IsBaoXiang ones, and 3 shows only IsBaoXiang ones. Any other value filters
        /// out everything. It starts at 0 and changes only through SetShowType.
        /// </summary>
        private int mShowType;

        List<shop_itemDB> mGoodDate = new List<shop_itemDB>();
        Dictionary<int, ShopItemData> AllGoods = new Dictionary<int, ShopItemData>();
        /// <summary>
        /// key  item.position
        /// </summary>
        Dictionary<int, EQItemData> AllItemDataInBag = new Dictionary<int, EQItemData>();
        /// <summary>
        /// key  item.position
        /// </summary>
        Dictionary<int, BrokenItemInfo> allCanBreakItems = new Dictionary<int, BrokenItemInfo>();
        /// <summary>
        /// 要得到的材料
        /// </summary>
        Dictionary<int, PubItemView> breakItemGetList = new Dictionary<int, PubItemView>();
        //铜钱和银子是货币没有itemid 所以另外处理
        Dictionary<int, int> breakMoneyGetDic = new Dictionary<int, int>();
        List<BagNullItemView> bagNullItemList = new List<BagNullItemView>();
        /// <summary>
        /// Reward totals keyed by reward type id, filled only by CountaReward.
        /// </summary>
        Dictionary<int, int> RewardNum = new Dictionary<int, int>();
        /// <summary>
        /// One character per bag slot, '1' for a position to decompose and '0' otherwise.
        /// DecomposeAll_Click builds it, and SendDecomposeMsg sends it and empties it.
        /// </summary>
        String positionFlag = "";
        /// <summary>
        /// True between sort begin and sort end for ITEM_LOC_STORE. While it is set,
        /// Process_Item_Change ignores bag changes, and Sort_Item_End then reconciles the list in
        /// one pass.
        /// </summary>
        bool inSorting = false;
        /// <summary>
        /// The view this instance drives. Handlers that test !quickSellData use Unity's object
        /// test, which is also true for a destroyed view, and they return early in that case.
        /// </summary>
        QuickSellView quickSellData;

        //客户端分解设置
        public static Dictionary<int, setInfo> clientBrokenSetting = new Dictionary<int, setInfo>();
        /// <summary>
        /// Fills keys 1 to 4 before first use. SetClientBrokenSetting only replaces keys that
        /// already exist, so without this every incoming setting would be dropped.
        /// </summary>
        static QuickSellLogic()
        {
            Reset();
        }

        /// <summary>
        /// Each message name or number is paired with one handler. OnDestroy removes exactly the
        /// same pairs, so any listener added here needs a matching removal there.
        /// </summary>
        public QuickSellLogic()
        {
            MsgDispatch.AddListener((object)"EquipShop_Awake", (Action<object>)Awake);
            MsgDispatch.AddListener((object)"EquipBag_Show_Shop", (Action<object>)Show_Shop);
            MsgDispatch.AddListener((object)"EquipBag_Close_Shop", (Action<object>)Close_Shop);
            MsgDispatch.AddListener((object)"EQItem_Add_DecomposeItem", (Action<object>)Add_DecomposeItem);
            MsgDispatch.AddListener((object)"EQItem_Remove_DecomposeItem", (Action<object>)Remove_DecomposeItem);
            MsgDispatch.AddListener((object)"EquipShop_SetShowType", (Action<object>)SetShowType);
            MsgDispatch.AddListener((object)1000003, (Action<object>)Process_Item_Change);
            MsgDispatch.AddListener((object)141, (Action<object>)Sort_Item_Begin);
            MsgDispatch.AddListener((object)142, (Action<object>)Sort_Item_End);
            MsgDispatch.AddListener((object)228, (Action<object>)OnReceiveBrokenSetting);
        }

        /// <summary>
        /// Only checks that the caller is the bound view. It has no other effect.
        /// </summary>
        private void Start(object param)
        {
            QuickSellView tempData = (QuickSellView)param;
            if (quickSellData != tempData)
            {
                return;
            }
        }

        /// <summary>
        /// Ignored unless param is the bound view. The current settings are pushed to the server
        /// first, while clientBrokenSetting still holds them. The reward grid and labels are
        /// cleared next, then the listeners are removed, and the auto-sell list is built last
        /// because it reads autoSellFlag_go on the view.
        /// </summary>
        private void OnDestroy(object param)
        {
            QuickSellView tempData = (QuickSellView)param;
            if (quickSellData != tempData)
            {
                return;
            }
            RefreshAutoBreakDown();
            breakItemGetList.Clear();
            // The child count is checked first, so an empty grid is left alone.
            if (quickSellData.getItem_grid.transform.childCount > 0)
            {
                NGUITools.DestroyChildren(quickSellData.getItem_grid.transform);
            }
            quickSellData.tongqianNum_lbl.text = "0";
            quickSellData.yinziNum_lbl.text = "0";
            QuickSellView.instance = null;

            MsgDispatch.RemoveListener("EquipShop_Awake", (Action<object>)Awake);
            MsgDispatch.RemoveListener("EquipBag_Show_Shop", (Action<object>)Show_Shop);
            MsgDispatch.RemoveListener("EquipBag_Close_Shop", (Action<object>)Close_Shop);
            MsgDispatch.RemoveListener("EQItem_Add_DecomposeItem", (Action<object>)Add_DecomposeItem);
            MsgDispatch.RemoveListener("EQItem_Remove_DecomposeItem", (Action<object>)Remove_DecomposeItem);
            MsgDispatch.RemoveListener("EquipShop_SetShowType", (Action<object>)SetShowType);
            MsgDispatch.RemoveListener((object)1000003, (Action<object>)Process_Item_Change);
            MsgDispatch.RemoveListener((object)141, (Action<object>)Sort_Item_Begin);
            MsgDispatch.RemoveListener((object)142, (Action<object>)Sort_Item_End);
            MsgDispatch.RemoveListener((object)228, (Action<object>)OnReceiveBrokenSetting);

            this.ReqAutoSell();
        }

        /// <summary>
        /// Builds the auto-sell settings list. Entry k=1 carries the switch, which is 1 when
        /// autoSellFlag_go is active. Each of the four client settings follows with its key shifted
        /// up by one, so for example {k=2, v=3} becomes {k=3, v=3} and the list holds keys 1 to 5.
        /// </summary>
        void ReqAutoSell()
        {
            List<setInfo> setting = new List<setInfo>();
            setInfo info = new setInfo();
            info.k = 1;//开关
            info.v = quickSellData.autoSellFlag_go.activeSelf ? 1 : 0;
            setting.Add(info);

            foreach (var kvp in clientBrokenSetting)
            {
                setInfo value = new setInfo();
                value.k = kvp.Value.k + 1;
                value.v = kvp.Value.v;
                setting.Add(value);
            }
        }

        //下发分解设置消息
        private void OnReceiveBrokenSetting(object msg)
        {
            // Expects a List<setInfo>. A null message changes nothing.
            if (msg != null)
            {
                List<setInfo> tempData = (List<setInfo>)msg;
                for (int i = 0; i < tempData.Count; i++)
                {
                    // Entries whose k is not 1 to 4 are dropped by SetClientBrokenSetting. Entry
                    // k=1 is stored under key 1 like the others.
                    SetClientBrokenSetting(tempData[i].k, tempData[i]);
                    // This only turns the auto-sell flag on. A k=1 entry with v=0 leaves the flag
                    // as it was.
                    if (tempData[i].k == 1 && tempData[i].v == 1)
                    {
                        GameObjectExpand.AFShow(quickSellData.autoSellFlag_go);
                    }
                }
                quickSellData.Reset();
                // In this class, Decompose is reached only from here. It opens the decompose
                // section and rebuilds the list from the bag.
                Decompose();
            }
        }

        /// <summary>
        /// Restores the four default entries, each with v = -1 and k equal to its key. Entries
        /// already stored are removed first, so calling this again never throws on duplicate keys.
        /// </summary>
        public static void Reset()
        {
            if (clientBrokenSetting.Count > 0)
            {
                clientBrokenSetting.Clear();
            }
            for (int k = 1; k < 5; k++)
            {
                clientBrokenSetting.Add(k, new setInfo { k = k, v = -1 });
            }
        }
        /// <summary>
        /// Stores the given object itself under the key, so later changes to it show in
        /// clientBrokenSetting. Unknown keys are ignored.
        /// </summary>
        public static void SetClientBrokenSetting(int key, setInfo setting)
        {
            if (clientBrokenSetting.ContainsKey(key))
            {
                clientBrokenSetting[key] = setting;
            }
        }
        /// <summary>
        /// Returns null when the key is missing.
        /// </summary>
        public static setInfo GetClientBrokenSetting(int key)
        {
            setInfo value = null;
            clientBrokenSetting.TryGetValue(key, out value);
            return value;
        }
        private void Awake(object param)
        {
            // Only the first Awake binds. While a live view is bound, later Awake calls are
            // ignored.
            if (quickSellData == null)
            {
                quickSellData = (QuickSellView)param;
                quickSellData.LogicStart = new DataCallLogic(this.Start);
                quickSellData.LogicOnDestroy = new DataCallLogic(this.OnDestroy);
                quickSellData.LogicDecompose_Click = new DataCallLogic(this.Decompose_Click);
                quickSellData.LogicPreView_Click = new DataCallLogic(this.PreView_Click);
                quickSellData.LogicDecomposeAll_Click = new DataCallLogic(this.DecomposeAll_Click);
                quickSellData.LogicSet_Click = new DataCallLogic(this.Set_Click);
                QuickSellView.instance = quickSellData;
                HideShop();

                //处理自动售卖
                int limitVipLevel = 1;
                // The VIP limit defaults to 1 when the config value is null or empty.
                string flag = Global.GetGlobalConfig("AutoSellEquip_VipLevel");
                if (!string.IsNullOrEmpty(flag))
                {
                    limitVipLevel = flag.AFToInt();
                }
                // The saved preference is per role, under roleID followed by _EquipAutoSell.
                var key = StringHelper.BuildString(Global.mInterClient.mMainCharacter.roleID, "_EquipAutoSell");
                // This tests the flag's state before the saved preference is applied. Example:
                // with a config value of 3, VIP level 2 and the flag already active, the flag is
                // hidden, 0 is saved, and Awake returns.
                if (quickSellData.autoSellFlag_go.activeSelf && Global.mInterClient.mMainCharacter.mVipLevel < limitVipLevel)
                {//vip等级不足，取消自动售卖
                    GameObjectExpand.AFHide(quickSellData.autoSellFlag_go);
                    PlayerPrefs.SetInt(key, 0);
                    return;
                }
                // A role with no saved value starts with auto-sell off, and 0 is written so the
                // key exists next time.
                if (PlayerPrefs.HasKey(key))
                {
                    quickSellData.autoSellFlag_go.SetActive(PlayerPrefs.GetInt(key) == 1);
                }
                else
                {
                    GameObjectExpand.AFHide(quickSellData.autoSellFlag_go);
                    PlayerPrefs.SetInt(key, 0);
                }
            }
        }

        /// <summary>
        /// 刷新自动分解设置
        /// </summary>
        public void RefreshAutoBreakDown()
        {
            // Sends all entries of clientBrokenSetting, including any still at the default -1.
            List<setInfo> tempList = new List<setInfo>(clientBrokenSetting.Values);
            Global.mInterClient.ReqAutoDecomQualitySet(tempList.ToArray());
        }
        /// <summary>
        /// 请求品质分解设置
        /// </summary>
        public void RequestBrokenSetting()
        {
            //请求快捷售卖设置
            var data = InterClient.BuildByteArray((short)InterMsgDef.INTER_MSG_ID_AUTO_DECOM_QUALITY_GET);
            Global.mInterClient.SendByteArrayMsg(data);
        }
        /// <summary>
        /// Requests the settings and slides the panel in. Moving from zero to 450 units left over
        /// 0.3 s counters HideShop, which parks the panel 620 units right.
        /// </summary>
        private void Show_Shop(object param)
        {
            RequestBrokenSetting();

            GameObjectExpand.AFShow(quickSellData.obj_go);
            PlayAnim(quickSellData.obj_go, Vector3.zero, Vector3.left * 450, 0.3f, 0, UITweener.Style.Once);
        }
        /// <summary>
        /// Clears the listed positions, the reward icons and both labels, then hides the panel.
        /// breakMoneyGetDic is not touched here; CheckAllItem clears it on the next rebuild.
        /// </summary>
        private void Close_Shop(object param)
        {
            allCanBreakItems.Clear();
            breakItemGetList.Clear();
            if (quickSellData.getItem_grid.transform.childCount > 0)
            {
                NGUITools.DestroyChildren(quickSellData.getItem_grid.transform);
            }
            quickSellData.tongqianNum_lbl.text = "0";
            quickSellData.yinziNum_lbl.text = "0";
            HideShop();
        }

        private void Sort_Item_Begin(object param)
        {
            try
            {
                if (!quickSellData)
                {
                    return;
                }
                // Only the store location starts a sort. If param is not an int, the cast throws
                // and the empty catch swallows it.
                if ((int)param == (int)ITEM_LOCATION.ITEM_LOC_STORE)
                {
                    inSorting = true;
                }
            }
            catch { }
        }
        private void Sort_Item_End(object param)
        {
            try
            {
                if (!quickSellData)
                {
                    return;
                }
                // ClearList is emptied first so positions from an earlier sort are not removed
                // again.
                if ((int)param == (int)ITEM_LOCATION.ITEM_LOC_STORE)
                {
                    inSorting = false;
                    ClearList.Clear();
                    List<int> temp = new List<int>(allCanBreakItems.Keys);
                    for (int i = 0; i < temp.Count; i++)
                    {
                        int pos = temp[i];
                        InterItem item = null;
                        if (Global.mInterClient.BagItemDic.TryGetValue(pos, out item))
                        {
                            // A listed position is queued for removal when the bag has no item
                            // there or the item's type differs from the itemID recorded for it.
                            // This is how positions moved by the sort are found.
                            if (!allCanBreakItems.ContainsKey(pos) || item.mTypeID != allCanBreakItems[pos].itemID)
                            {
                                ClearList.Add(pos);
                            }
                        }
                        else
                        {
                            ClearList.Add(pos);
                        }
                    }
                    // The coroutine runs on the view, so that MonoBehaviour has to be active for
                    // the removal and the rebuild to happen.
                    quickSellData.StartCoroutine(WaitDestroyItem());
                }
            }
            catch { }
        }
        /// <summary>
        /// Positions found stale by Sort_Item_End, consumed by WaitDestroyItem.
        /// </summary>
        private List<int> ClearList = new List<int>();

        private void Process_Item_Change(object param)
        {
            if (!quickSellData)
            {
                return;
            }
            // Message 1000003 carries a Dictionary<string, int>. A null payload returns below,
            // while a payload of any other type makes this cast throw.
            var aParam = (Dictionary<string, int>)param;
            // Changes marked clientmsg = 1 are skipped here.
            if (aParam == null || (aParam.ContainsKey("clientmsg") && aParam["clientmsg"] == 1))
            {//客户端处理的物品变化消息不客户端重复处理
                return;
            }
            int theIndex = 0;
            // A payload without a position key is ignored.
            if (!aParam.TryGetValue("position", out theIndex))
            {
                return;
            }
            if (EquipUtil.IsItemInBag(theIndex))
            {
                if (inSorting)
                {
                    return;
                }
                InterItem theItem = null;
                // An empty slot means the item left the bag, so its yields are taken out of the
                // totals.
                if (!Global.mInterClient.BagItemDic.TryGetValue(theIndex, out theItem))
                {
                    DestroyItem(theIndex);
                    Reposition();
                    return;
                }
                // Items that still pass both the decompose condition and the current filter are
                // recomputed by CreatItem. Items that no longer pass are removed.
                if (QuickSellView.CheckDecomposeCondition(theItem) && CheckItemType(theItem.mTypeID))
                {
                    CreatItem(theIndex);
                }
                else
                {
                    DestroyItem(theIndex);
                }
                Reposition();
            }
        }

        /// <summary>
        /// Adds the position without checking CheckDecomposeCondition or the filter. CreatItem
        /// still removes it if the bag has no item there.
        /// </summary>
        private void Add_DecomposeItem(object param)
        {
            int pos = (int)param;
            CreatItem(pos);
            Reposition();
        }

        private void Remove_DecomposeItem(object param)
        {
            int pos = (int)param;
            DestroyItem(pos);
            Reposition();
        }

        /// <summary>
        /// Changing the filter rebuilds the whole list rather than adjusting it.
        /// </summary>
        private void SetShowType(object param)
        {
            mShowType = (int)param;
            CheckAllItem();
        }

        /// <summary>
        /// Works out one position's yield into info.mTypeID_num_dic, then adds it to the shared
        /// totals. Copper and silver go to breakMoneyGetDic and their labels, and every other type
        /// id goes to breakItemGetList. If the bag has no item at pos, its old entry is removed
        /// instead.
        /// </summary>
        private void CreatItem(int pos)
        {
            if (!quickSellData)
            {
                return;
            }
            InterItem item = null;
            if (Global.mInterClient.BagItemDic.TryGetValue(pos, out item))
            {
                BrokenItemInfo info;
                if (allCanBreakItems.ContainsKey(pos))
                {
                    // itemID is set only when a position is first added. A re-add keeps the old
                    // value, which Sort_Item_End later compares against.
                    info = allCanBreakItems[pos];
                    DestroyItem(pos);
                    allCanBreakItems.Add(pos, info);
                }
                else
                {
                    info = new BrokenItemInfo();
                    info.pos = pos;
                    info.itemID = item.mTypeID;
                    allCanBreakItems.Add(pos, info);
                }
                // Yields are rebuilt from scratch on each call. For a position that is already
                // listed, its old yield is first taken out of breakMoneyGetDic and
                // breakItemGetList, so it is counted only once.
                info.mTypeID_num_dic.Clear();
                // For spirit equipment the record key is phase * 1000 + upgrade count, so phase 3
                // with 2 upgrades reads record 3002. Its _decompose field is read as one
                // "id;count" pair, and the count is not multiplied by the stack size.
                if (InterMsg.InterItemDef.IsSpiritEquip(item.mTypeID))
                {
                    int index = item.mUpgradeCount;
                    spirit_equip_purify_consumeDB upgradeRequrie = JsonDB.Get_spirit_equip_purify_consumeDB(item._DB._phase * 1000 + index);
                    if (upgradeRequrie != null)
                    {
                        string[] temp = upgradeRequrie._decompose.Split(';');
                        info.mTypeID_num_dic.Add(AFUtil.ParseInt(temp[0], 0), AFUtil.ParseInt(temp[1], 0));
                    }
                }
                else
                {
                    // A lookup can add null to this list. Null records are skipped in the loop
                    // below.
                    List<DecomposeDB> temp = new List<DecomposeDB>();
                    if (InterMsg.InterItemDef.IsNormalEquip(item.mTypeID))
                    {
                        if (item.mExcellentStar > 0)
                        {
                            // Example: type id 5 with 3 excellent stars reads record 5 * 10000 + 3
                            // * 100 + 1 = 50301.
                            int id = item.mTypeID * 10000 + item.mExcellentStar * 100 + 1;
                            temp.Add(JsonDB.Get_DecomposeDB(id));
                        }

                        if (item.mSpiritLevel > 0)
                        {
                            // The key combines the negated item position times 1000000, the spirit
                            // level times 100, and the CL_SPIRIT_LEVEL index.
                            int spritIndex = (-item.mPosition) * 1000000 + item.mSpiritLevel * 100 + (int)InterMsgDef.INDEX.CL_SPIRIT_LEVEL;
                            temp.Add(JsonDB.Get_DecomposeDB(spritIndex));
                        }
                    }

                    // CountNum reads mMainCharacter.mItems, not BagItemDic. When the position is
                    // missing there it returns 0, and every count below becomes 0.
                    int itemNum = CountNum(pos);
                    for (int i = 0; i < temp.Count; i++)
                    {
                        DecomposeDB decomposeDB = temp[i];
                        if (decomposeDB != null)
                        {
                            for (int j = 0; j < decomposeDB._decompose.Length; j++)
                            {
                                int key = decomposeDB._decompose[j]._key;
                                int value = decomposeDB._decompose[j]._value * itemNum;
                                if (info.mTypeID_num_dic.ContainsKey(key))
                                {
                                    info.mTypeID_num_dic[key] += value;
                                }
                                else
                                {
                                    info.mTypeID_num_dic.Add(key, value);
                                }
                            }
                        }
                    }

                    // The item's base yield is read as "id;count" pairs joined by ':'. Example:
                    // "101;2:102;5" with a stack of 3 gives 101 → 6 and 102 → 15, each added to
                    // any count the records above already gave.
                    string reward = item._DB._decompose;
                    if (reward.Contains(":"))
                    {
                        string[] tempFiled = reward.Split(':');
                        // A string containing ':' but no ';' adds nothing.
                        if (reward.Contains(";"))
                        {
                            for (int j = 0; j < tempFiled.Length; j++)
                            {
                                string[] tempSubFiled = tempFiled[j].Split(';');
                                if (info.mTypeID_num_dic.ContainsKey(AFUtil.ParseInt(tempSubFiled[0], 0)))
                                {
                                    info.mTypeID_num_dic[AFUtil.ParseInt(tempSubFiled[0], 0)] += AFUtil.ParseInt(tempSubFiled[1], 0) * itemNum;
                                }
                                else
                                {
                                    info.mTypeID_num_dic.Add(AFUtil.ParseInt(tempSubFiled[0], 0), AFUtil.ParseInt(tempSubFiled[1], 0) * itemNum);
                                }
                            }
                        }
                    }
                    else if (reward.Contains(";"))
                    {
                        // With no ':', only the first "id;count" pair is read.
                        string[] tempFiled = reward.Split(';');
                        if (info.mTypeID_num_dic.ContainsKey(AFUtil.ParseInt(tempFiled[0], 0)))
                        {
                            info.mTypeID_num_dic[AFUtil.ParseInt(tempFiled[0], 0)] += AFUtil.ParseInt(tempFiled[1], 0) * itemNum;
                        }
                        else
                        {
                            info.mTypeID_num_dic.Add(AFUtil.ParseInt(tempFiled[0], 0), AFUtil.ParseInt(tempFiled[1], 0) * itemNum);
                        }
                    }
                }
                // Each type id in this item's yield is added to the panel totals.
                if (info.mTypeID_num_dic.Count > 0)
                {
                    foreach (KeyValuePair<int, int> res in info.mTypeID_num_dic)
                    {
                        if (res.Key == (int)RewardType.COPPER)
                        {
                            if (breakMoneyGetDic.ContainsKey((int)RewardType.COPPER))
                            {
                                breakMoneyGetDic[(int)RewardType.COPPER] += res.Value;
                            }
                            else
                            {
                                breakMoneyGetDic.Add((int)RewardType.COPPER, res.Value);
                            }
                            quickSellData.tongqianNum_lbl.text = breakMoneyGetDic[(int)RewardType.COPPER].ToString();
                        }
                        else if (res.Key == (int)RewardType.silver)
                        {
                            if (breakMoneyGetDic.ContainsKey((int)RewardType.silver))
                            {
                                breakMoneyGetDic[(int)RewardType.silver] += res.Value;
                            }
                            else
                            {
                                breakMoneyGetDic.Add((int)RewardType.silver, res.Value);
                            }
                            quickSellData.yinziNum_lbl.text = breakMoneyGetDic[(int)RewardType.silver].ToString();
                        }
                        else
                        {
                            // The first time a reward type id appears, a new icon is created in
                            // the grid showing this count.
                            if (!breakItemGetList.ContainsKey(res.Key))
                            {
                                UtilItemParam param = new UtilItemParam();
                                param.mParent = quickSellData.getItem_grid.transform;
                                param.mLocalPos = Vector3.zero;
                                param.mTypeID = res.Key;
                                param.mZipNum = res.Value;
                                var goodsItem = Global.uiMsgReceive.CreatPubItem(param);
                                breakItemGetList.Add(res.Key, goodsItem);
                            }
                            else
                            {
                                // For a type id already shown, the count is added to its total and
                                // the same view is re-created with the new total.
                                breakItemGetList[res.Key].itemParam.mZipNum += res.Value;
                                UtilItemParam param = new UtilItemParam();
                                param.mParent = quickSellData.getItem_grid.transform;
                                param.mLocalPos = Vector3.zero;
                                param.mTypeID = res.Key;
                                param.mZipNum = breakItemGetList[res.Key].itemParam.mZipNum;
                                breakItemGetList[res.Key].Create(param);
                            }
                            quickSellData.getItem_grid.Reposition();

                        }
                    }
                    quickSellData.getItem_sv.ResetPosition();
                }
            }
            else
            {
                DestroyItem(pos);
            }

        }

        //延迟分解操作过的格子，否则看不到操作动画
        IEnumerator WaitDestroyItem()
        {
            // Removes every queued position right away, waits 0.6 s, repositions, then one frame
            // later rebuilds the whole list with CheckAllItem. The final state comes from that
            // rebuild.
            for (int i = 0; i < ClearList.Count; i++)
            {
                DestroyItem(ClearList[i]);
            }
            yield return new WaitForSeconds(0.6f);

            Reposition();
            yield return null;
            this.CheckAllItem();
        }
        /// <summary>
        /// Undoes one position's share of the totals. Example: an icon showing 10 loses 4 and is
        /// re-created with 6, while losing all 10 removes and destroys it. Only that destruction
        /// triggers Reposition here. A position that is not listed changes nothing.
        /// </summary>
        private void DestroyItem(int pos)
        {
            bool changed = false;
            BrokenItemInfo info = null;
            if (allCanBreakItems.TryGetValue(pos, out info))
            {
                foreach (KeyValuePair<int, int> sum in info.mTypeID_num_dic)
                {
                    PubItemView pubItemView = null;
                    // Only copper and silver keys are ever put in breakMoneyGetDic, so only those
                    // are subtracted here and reflected in their labels. A total that falls to 0
                    // keeps its entry.
                    if (breakMoneyGetDic.ContainsKey(sum.Key))
                    {
                        breakMoneyGetDic[sum.Key] -= sum.Value;
                        if (sum.Key == (int)RewardType.COPPER)
                        {
                            quickSellData.tongqianNum_lbl.text = breakMoneyGetDic[sum.Key].ToString();
                        }
                        else if (sum.Key == (int)RewardType.silver)
                        {
                            quickSellData.yinziNum_lbl.text = breakMoneyGetDic[sum.Key].ToString();
                        }
                    }
                    else if (breakItemGetList.TryGetValue(sum.Key, out pubItemView))
                    {
                        if ((pubItemView.itemParam.mZipNum - sum.Value) > 0)
                        {
                            breakItemGetList[sum.Key].itemParam.mZipNum -= sum.Value;
                            UtilItemParam param = new UtilItemParam();
                            param.mParent = quickSellData.getItem_grid.transform;
                            param.mLocalPos = Vector3.zero;
                            param.mTypeID = sum.Key;
                            param.mZipNum = breakItemGetList[sum.Key].itemParam.mZipNum;
                            pubItemView.Create(param);
                        }
                        else
                        {
                            breakItemGetList.Remove(sum.Key);
                            GameObjectExpand.AFHide((pubItemView.gameObject));
                            UnityEngine.GameObject.Destroy(pubItemView.gameObject);
                            if (!changed)
                            {
                                changed = true;
                            }
                        }
                    }
                    quickSellData.getItem_grid.repositionNow = true;
                }
                // The position is removed last, after its yields are taken out, so the loop still
                // has its counts to subtract.
                allCanBreakItems.Remove(pos);
            }
            if (changed)
            {
                Reposition();
            }
        }

        /// <summary>
        /// Parks the panel 620 units right, hides it, and marks the decompose section closed.
        /// </summary>
        private void HideShop()
        {
            quickSellData.obj_go.transform.localPosition = Vector3.right * 620;
            GameObjectExpand.AFHide(quickSellData.obj_go);
            quickSellData.isDecomposeOpen = false;
        }

        private void Decompose_Click(object param)
        {
        }

        /// <summary>
        /// Marks the section open, resets and shows it, then builds the list from the bag.
        /// </summary>
        private void Decompose()
        {
            quickSellData.isDecomposeOpen = true;
            quickSellData.Reset();
            GameObjectExpand.AFShow(quickSellData.down_go);
            CheckAllItem();
        }

        private void PreView_Click(object param)
        {
        }

        /// <summary>
        /// Opens the settings panel on its decompose page. A param that is not the bound view is
        /// ignored, and exceptions are swallowed.
        /// </summary>
        private void Set_Click(object param)
        {
            try
            {
                QuickSellView tempData = (QuickSellView)param;
                if (quickSellData != tempData)
                {
                    return;
                }
                //打开设置面板
                SystemOpenUtil.OpenPanel(PanelDefine.SettingView, (int)SettingView.PageType.DecomposeSetting);
                return;
            }
            catch { }
        }

        /// <summary>
        /// Marks every listed position that is still in mMainCharacter.mItems. The confirm check
        /// stops running once one item needs it.
        /// </summary>
        private void DecomposeAll_Click(object param)
        {
            QuickSellView tempData = (QuickSellView)param;
            if (quickSellData != tempData)
            {
                return;
            }
            ButtonSound();

            int[] nEqitemPos = new int[InterMsg.InterItemDef.BagSize()];
            nEqitemPos.Initialize();
            bool isShowLimitWarning = false;
            var keys = new List<int>(allCanBreakItems.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                int pos = keys[i];
                object itemObject = null;
                if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(pos, out itemObject))
                {
                    InterItem item = (InterItem)itemObject;
                    var itDesp = InterClient.mItemDesp2[item.mTypeID];
                    // Each position is used as an array index, so it must lie between 0 and
                    // BagSize() - 1.
                    nEqitemPos[pos] = 1;
                    if (!isShowLimitWarning)
                    {
                        isShowLimitWarning = IsShowDecomposeLimit(item, itDesp);
                    }
                }
            }
            positionFlag = "";
            // Example: with a bag size of 5 and positions 1 and 3 listed, the string is "01010".
            // With nothing listed it is all zeros but not empty, so SendDecomposeMsg still sends
            // it.
            for (int i = 0; i < nEqitemPos.Length; i++)
            {
                positionFlag += nEqitemPos[i].ToString();
            }

            // If any marked item is upgraded, a confirm dialog is sent as message 100095 and
            // SendDecomposeMsg runs from its right button. Otherwise the request is sent at once.
            if (isShowLimitWarning)
            {
                TipParam tp = new TipParam();
                tp.Width = 468;
                tp.Height = 360;
                tp.Title = Global.GetTip("A_U_G_P_L_10119");
                tp.Text = Global.GetTip("TIP_BAG_DECOMPOSE_CONFIRM");
                tp.LButtonFont = Global.GetTip("C_cancel2");
                tp.RButtonFont = Global.GetTip("Sure_tip2");
                tp.RCallBack = SendDecomposeMsg;
                tp.TextPivot = UIWidget.Pivot.Center;

                MsgDispatch.SendMsg((object)100095, (object)tp, true);
            }
            else
            {
                SendDecomposeMsg();
            }
        }

        /// <summary>
        /// True when the item has 2 or more excellent stars, any upgrades, or any of its six wash
        /// values above 0.
        /// </summary>
        private bool IsShowDecomposeLimit(InterItem it, InterItemDef def)
        {
            if (it.mExcellentStar >= 2 || it.mUpgradeCount > 0 || it.mWashPrayAdd1 > 0 || it.mWashPrayAdd2 > 0 || it.mWashPrayAdd3 > 0 || it.mWashPrayAdd4 > 0 || it.mWashPrayAdd5 > 0 || it.mWashPrayAdd6 > 0)
            {
                return true;
            }
            return false;
        }
        void SendDecomposeMsg()
        {
            LoggerHelper.Debug("背包==一键分解==positionFlag-->" + positionFlag);
            if (!string.IsNullOrEmpty(positionFlag))
            {
                // positionFlag is emptied after sending, so a second call sends nothing until
                // DecomposeAll_Click builds a new string.
                Global.mInterClient.OneKeyDecomposeEquip(0, positionFlag);
                positionFlag = "";
            }
        }

        //检查背包里面的物品
        public void CheckAllItem()
        {
            allCanBreakItems.Clear();
            breakMoneyGetDic.Clear();
            if (quickSellData.getItem_grid.transform.childCount > 0)
            {
                NGUITools.DestroyChildren(quickSellData.getItem_grid.transform);
            }
            quickSellData.getItem_grid.Reposition();
            breakItemGetList.Clear();
            quickSellData.tongqianNum_lbl.text = "0";
            quickSellData.yinziNum_lbl.text = "0";
            quickSellData.getItem_sv.ResetPosition();
            var keys = new List<int>(Global.mInterClient.BagItemDic.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                InterItem item = null;
                if (!Global.mInterClient.BagItemDic.TryGetValue(keys[i], out item))
                {
                    LoggerHelper.Error("!ItemDesp.ContainsKey " + item.mTypeID + "\nPosition = " + item.mPosition);
                    continue;
                }
                if (QuickSellView.CheckDecomposeCondition(item) && CheckItemType(item.mTypeID))
                {
                    CreatItem(keys[i]);
                    quickSellData.getItem_grid.Reposition();
                    // The messages sent here are named EquipShop_..., not the EQItem_... names
                    // this class listens to, so they do not call back into Add_DecomposeItem or
                    // Remove_DecomposeItem.
                    MsgDispatch.SendMsg("EquipShop_Add_DecomposeItem", keys[i]);
                }
                else
                {
                    DestroyItem(keys[i]);
                    MsgDispatch.SendMsg("EquipShop_Remove_DecomposeItem", keys[i]);
                }
            }
            Reposition();
        }

        //更新分解设置UI
        public void UpdateEquipCompose()
        {
            // Reports keys 1 to 3 as level, quality and phase; key 4 is not sent. The indexers
            // rely on Reset having created those keys.
            var param = new Dictionary<string, int>();
            param.Add("level", clientBrokenSetting[1].v);
            param.Add("quality", clientBrokenSetting[2].v);
            param.Add("phase", clientBrokenSetting[3].v);
            MsgDispatch.SendMsg("EquipBag_Update_DecomposeEquip", param);
        }
        private bool CheckItemType(int type_id)
        {
            bool showType = false;
            switch (mShowType)
            {
                case 0:
                    showType = true;
                    break;
                case 1:
                    if (InterMsg.InterItemDef.IsEquip(type_id))
                    {
                        showType = true;
                    }
                    break;
                case 2:
                    if (InterMsg.InterItemDef.IsMaterial(type_id) && !InterMsg.InterItemDef.IsBaoXiang(type_id))
                    {
                        showType = true;
                    }
                    break;
                case 3:
                    if (InterMsg.InterItemDef.IsBaoXiang(type_id))
                    {
                        showType = true;
                    }
                    break;
            }
            return showType;
        }
        /// <summary>
        /// Shows the empty-list hint when there are no reward icons, and the scroll view otherwise.
        /// Copper and silver do not count, so a list that yields only money still shows the hint.
        /// </summary>
        private void Reposition()
        {
            var brokenItemKeys = new List<int>(breakItemGetList.Keys);
            if (breakItemGetList.Count == 0)
            {
                quickSellData.brokenItemTipsWord_go.SetActive(true);
                quickSellData.getItem_sv.gameObject.SetActive(false);
            }
            else
            {
                quickSellData.brokenItemTipsWord_go.SetActive(false);
                quickSellData.getItem_sv.gameObject.SetActive(true);
            }
            quickSellData.getItem_sv.ResetPosition();
        }

        private void CountReward()
        {
        }
        /// <summary>
        /// Works out the same yields as CreatItem, but totals them into RewardNum. Base strings "0"
        /// and "-1" are skipped, and every ':' part is read as an "id;count" pair.
        /// </summary>
        private void CountaReward(int pos)
        {
            try
            {
                InterItem item = (InterItem)Global.mInterClient.mMainCharacter.mItems[pos];
                InterItemDef itDesp = InterClient.mItemDesp2[item.mTypeID];
                List<DecomposeDB> decomposeData = new List<DecomposeDB>();
                if (InterMsg.InterItemDef.IsNormalEquip(itDesp._DB._item_id))
                {
                    if (item.mExcellentStar > 0)
                    {
                        int id = item.mTypeID * 10000 + item.mExcellentStar * 100 + 1;
                        decomposeData.Add(JsonDB.Get_DecomposeDB(id));
                    }

                    if (item.mSpiritLevel > 0)
                    {
                        int index = (-item.mPosition) * 1000000 + item.mSpiritLevel * 100 + (int)InterMsgDef.INDEX.CL_SPIRIT_LEVEL;
                        decomposeData.Add(JsonDB.Get_DecomposeDB(index));
                    }
                }

                for (int j = 0; j < decomposeData.Count; j++)
                {
                    DecomposeDB decomposeDB = decomposeData[j];
                    if (decomposeDB != null)
                    {
                        for (int i = 0; i < decomposeDB._decompose.Length; i++)
                        {
                            int itTypeId = decomposeDB._decompose[i]._key;
                            int num = decomposeDB._decompose[i]._value * CountNum(pos);
                            if (RewardNum.ContainsKey(itTypeId))
                            {
                                RewardNum[itTypeId] += num;
                            }
                            else
                            {
                                RewardNum.Add(itTypeId, num);
                            }
                        }
                    }
                }
                string rew = itDesp._DB._decompose;
                if (rew != "0" && rew != "-1")
                {
                    string[] rewData = rew.Split(':');
                    for (int i = 0; i < rewData.Length; i++)
                    {
                        string[] rewPair = rewData[i].Split(';');
                        try
                        {
                            // Add throws on a type id that is already present, and the catch adds
                            // to the existing total instead. The outer catch ends the method if
                            // the position or type is missing.
                            RewardNum.Add(AFUtil.ParseInt(rewPair[0], 0), AFUtil.ParseInt(rewPair[1], 0) * CountNum(pos));
                        }
                        catch
                        {
                            RewardNum[AFUtil.ParseInt(rewPair[0], 0)] += AFUtil.ParseInt(rewPair[1], 0) * CountNum(pos);
                        }
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Prefers the stacked count mZipNum, then mNum, otherwise 0. Example: mZipNum 0 and mNum 5
        /// gives 5. A position missing from mItems gives 0.
        /// </summary>
        private int CountNum(int pos)
        {
            int num = 0;
            object itemObject = null;
            if (Global.mInterClient.mMainCharacter.mItems.TryGetValue(pos, out itemObject))
            {
                InterItem item = (InterItem)itemObject;
                if (item.mZipNum > 0)
                {
                    num = item.mZipNum;
                }
                else if (item.mNum > 0)
                {
                    num = item.mNum;
                }
            }
            return num;
        }
        /// <summary>
        /// 开始动作
        /// </summary>
        private void PlayAnim(GameObject obj, Vector3 from, Vector3 to, float time, float delay = 0, UITweener.Style style = UITweener.Style.Once)
        {
            // Any running TweenPosition is disabled first. from is set after Begin, so the tween
            // starts at the given point rather than wherever the object currently sits.
            StopAnim(obj);
            TweenPosition go2DissPos = TweenPosition.Begin(obj, time, to);
            go2DissPos.from = from;
            go2DissPos.to = to;
            go2DissPos.delay = delay;
            go2DissPos.style = style;
        }

        /// <summary>
        /// 停止移动
        /// </summary>
        private void StopAnim(GameObject obj)
        {
            // Only disables the tween, and does nothing for a null object or one without a
            // TweenPosition.
            if (obj != null && obj.GetComponent<TweenPosition>() != null)
            {
                obj.GetComponent<TweenPosition>().enabled = false;
            }
        }
        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }
    }
}
