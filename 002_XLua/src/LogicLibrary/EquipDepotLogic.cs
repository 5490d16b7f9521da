/*
 * Runs a depot (warehouse) panel. It subscribes to named and numeric MsgDispatch messages, and the
 * first EquipDepot_Awake message binds its handlers into an EquipDepotView. Each time the filter,
 * sort state, items or unlocked slots change, it rebuilds the slot data. Reassigning mShowType
 * rebuilds IndexDic and posIndexDic, which map server positions to display indices, with the All
 * filter subtracting 1000 from a position. SetShowList then fills the shared
 * EquipDepotView.warehouseParamList, marks slots past GetDepotSlotNum as locked (first by VIP
 * level, then by purchase order) and refreshes the grid cells. A separate coroutine path places
 * cached EQItemData widgets by grid coordinates, and tabs, page tweens, swipes and a slot purchase
 * dialog make up the rest of the panel.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using System;
using bagdepotsystem;
using InterMsg;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 仓库Logic
    /// </summary>
    public class EquipDepotLogic
    {
        /// <summary>
        /// Scroll view taken from the bound view in Start. SetShowList uses it only to create cells
        /// while the item grid has no children yet.
        /// </summary>
        private NGUIInfiniteScroll scroll;

        /// <summary>
        /// 背包大小
        /// </summary>
        private int warehouseMaxNum;

        /// <summary>
        /// 当前背包页
        /// </summary>
        private int mPage;

        /// <summary>
        /// 当前显示物品类型
        /// </summary>
        private int _ShowType;

        /// <summary>
        /// 背包页面间隔
        /// </summary>
        private float PageDistance = 540;

        private float AnimToX = -564;

        /// <summary>
        /// 开始滑动的位置
        /// </summary>
        private float StartDragPosX;

        /// <summary>
        /// 仓库已开格页锁定等级的附加参数 Vip等级
        /// </summary>
        private Dictionary<int, int> mLockParam = new Dictionary<int, int>();

        /// <summary>
        /// 索引与当前位置相关
        /// </summary>
        private Dictionary<string, int> IndexDic = new Dictionary<string, int>();

        /// <summary>
        /// 缓存EQItemData，当实际地址中有物品时，取出EQItemData放到指定位置，减少对象销毁和创建
        /// </summary>
        private Dictionary<int, EQItemData> AllItemDataInDepot = new Dictionary<int, EQItemData>();

        /// <summary>
        /// Empty-slot widgets created by CreateSlot, one per possible depot slot.
        /// CheckDepotOpenState walks this list by index to set each slot's lock icon.
        /// </summary>
        private List<BagNullItemView> nullItemList = new List<BagNullItemView>();

        /// <summary>
        /// 是否开始排序
        /// </summary>
        private bool inSorting;

        /// <summary>
        /// The single bound view. Only the first Awake message sets it, and every view callback
        /// compares its argument against it, so events from any other EquipDepotView instance are
        /// ignored.
        /// </summary>
        private EquipDepotView EquipDepot;

        /// <summary>
        /// 排序后把物品放到新地址 按顺序排好后，刷新装备地址时，取服务器原数据
        /// </summary>
        Dictionary<int, int> posIndexDic = new Dictionary<int, int>();

        /// <summary>
        /// Subscribes on construction because the EquipDepot_Awake message is what hands over the
        /// view. Every listener added here has a matching removal in OnDestroy, so keep the two
        /// lists in step.
        /// </summary>
        public EquipDepotLogic()
        {
            MsgDispatch.AddListener("EquipDepot_Awake", Awake);
            MsgDispatch.AddListener("EquipDepot_PageUp", PageUp);
            MsgDispatch.AddListener("EquipDepot_PageDown", PageDown);
            MsgDispatch.AddListener("EquipDepot_Show_Depot", Show_Depot);
            MsgDispatch.AddListener("EquipDepot_Close_Depot", Close_Depot);
            MsgDispatch.AddListener(1000003, Process_Item_Change);
            MsgDispatch.AddListener(141, Sort_Item_Begin);
            MsgDispatch.AddListener(142, Sort_Item_End);
            MsgDispatch.AddListener(219, CommonLuaMsg);
            MsgDispatch.AddListener(191, SlotAdd);
        }

        /// <summary>
        /// Assigning this property, even to its current value, rebuilds IndexDic and posIndexDic
        /// through SetIndexDic. Handlers write mShowType = mShowType only for that side effect,
        /// before calling SetShowList.
        /// </summary>
        private int mShowType
        {
            get { return _ShowType; }
            set
            {
                _ShowType = value;
                SetIndexDic();
            }
        }

        void Awake(object param)
        {
            // Only the first view is bound. Later Awake messages are ignored while EquipDepot is
            // non-null.
            if (EquipDepot == null)
            {
                EquipDepot = (EquipDepotView)param;

                EquipDepot.LogicStart = this.Start;
                EquipDepot.LogicOnDestroy = this.OnDestroy;
                EquipDepot.LogicClick_All = this.Click_All;
                EquipDepot.LogicClick_Equip = this.Click_Equip;
                EquipDepot.LogicClick_Item = this.Click_Item;
                EquipDepot.LogicClick_BaoXiang = this.Click_BaoXiang;
                EquipDepot.LogicClick_Refresh = this.Click_Refresh;
                EquipDepot.LogicClick_Locked = this.Click_Locked;
                EquipDepot.LogicDragStart = this.DragStart;
                EquipDepot.LogicDragEnd = this.DragEnd;
            }
        }

        void Start(object param)
        {
            try
            {
                EquipDepotView temp_view = (EquipDepotView)param;
                // Captures the scroll only when the starting view is the bound one. A failed cast
                // is swallowed and leaves scroll unchanged.
                if (EquipDepot != temp_view)
                    return;
                scroll = temp_view.scroll;
            }
            catch
            {
            }
        }

        void OnDestroy(object param)
        {
            EquipDepotView temp_view = (EquipDepotView)param;
            if (EquipDepot != temp_view)
                return;
            // Removes exactly the listeners the constructor added. After this, no depot message
            // reaches this instance.
            MsgDispatch.RemoveListener("EquipDepot_Awake", Awake);
            MsgDispatch.RemoveListener("EquipDepot_PageUp", PageUp);
            MsgDispatch.RemoveListener("EquipDepot_PageDown", PageDown);
            MsgDispatch.RemoveListener("EquipDepot_Show_Depot", Show_Depot);
            MsgDispatch.RemoveListener("EquipDepot_Close_Depot", Close_Depot);
            MsgDispatch.RemoveListener(1000003, Process_Item_Change);
            MsgDispatch.RemoveListener(141, Sort_Item_Begin);
            MsgDispatch.RemoveListener(142, Sort_Item_End);
            MsgDispatch.RemoveListener(219, CommonLuaMsg);
            MsgDispatch.RemoveListener(191, SlotAdd);
        }

        private void CommonLuaMsg(object param)
        {
            // The dictionary must carry an int windowid, an int talkid and a Stream msg. The casts
            // and indexers throw otherwise, and nothing here catches them.
            Dictionary<object, object> temp_param = (Dictionary<object, object>) param;
            int windowID = (int) temp_param["windowid"];
            int talkID = (int) temp_param["talkid"];
            Stream msg = (Stream) temp_param["msg"];
            if (null != msg)
            {
                // Only window 122 with talk 2, the price reply for buying depot slots, is handled.
                // Every other combination falls through without effect.
                switch (windowID)
                {
                    //仓库购买商店
                    case 122:
                            switch (talkID)
                            {
                                case 2:
                                    s_c_buy_depotCell_price cost =
                                        Global.ProtoDeserialize<s_c_buy_depotCell_price>(msg);
                                    // A price of zero or less shows nothing, so no purchase
                                    // request can come from this path.
                                    if (cost.costDiamond > 0)
                                    {
                                        var tempParam = new TipParam();
                                        tempParam.Title = Global.GetTip("A_U_G_P_L_10119");
                                        tempParam.Text = Global.GetTip("ID_BAG_LOCK_ITEM_INFO3",
                                            cost.costDiamond, cost.buyNum);
                                        tempParam.RCallBack = () =>
                                        {
                                            // Blocks the purchase only when both the bound and the
                                            // unbound diamond balances are below the price. If
                                            // either balance covers it, the request goes through;
                                            // for example, a price of 50 with 30 bound and 60
                                            // unbound proceeds.
                                            if (Global.mInterClient.mMainCharacter.mDiamondBind < cost.costDiamond &&
                                                Global.mInterClient.mMainCharacter.mDiamond < cost.costDiamond)
                                            {
                                                TipParam tp = new TipParam();
                                                tp.Title = Global.GetTip("A_U_G_P_L_10119");
                                                tp.Text = Global.GetTip("TIP_MATERIAL_MONEY_NOT_ENOUGH");
                                                tp.LButtonFont = Global.GetTip("C_cancel2");
                                                tp.RButtonFont = Global.GetTip("Sure_tip2");
                                                // Confirming the shortage dialog opens the DaLiYuan
                                                // panel on its JinBi page instead of buying.
                                                tp.RCallBack = () =>
                                                {
                                                    SystemOpenUtil.OpenPanel((int)OpenSystemName.DaLiYuan,
                                                        (int)DaLiYuanView.PageTyp.JinBi, false, null, 0);
                                                };
                                                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tp);
                                                return;
                                            }
                                            // Echoes buyNum from the server's price reply, so the
                                            // confirmed quantity matches the quoted cost.
                                            c_s_buy_bagCell_confirm msgreq = new c_s_buy_bagCell_confirm();
                                            msgreq.buyNum = cost.buyNum;
                                            Global.SendLuaMsg("bagdepot", 104,
                                                msgreq);
                                        };
                                        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tempParam);
                                    }
                                    break;
                            }
                        break;
                }
            }
        }

        void Sort_Item_Begin(object param)
        {
            // Unity's object-to-bool check also treats a destroyed view as missing, so a destroyed
            // panel skips this.
            if (!EquipDepot)
            {
                return;
            }
            // Only sort requests tagged 1 affect this panel, the same value that Click_Refresh
            // passes to SortItem.
            if ((int)param == 1)
            {
                // While this is set, Process_Item_Change drops item updates, so the grid is not
                // rebuilt for every move during the sort.
                inSorting = true;
            }
        }

        void Sort_Item_End(object param)
        {
            if (!EquipDepot)
            {
                return;
            }
            if ((int)param == 1)
            {
                inSorting = false;
                // Rebuilds the index maps from the sorted server data, then refreshes slot data
                // once for the whole sort.
                mShowType = mShowType;
                SetShowList();
            }
        }

        /// <summary>
        /// 打开
        /// </summary>
        /// <param name="param"></param>
        void Show_Depot(object param)
        {
            // InitDefault resets the filter, tab highlight and page, and also hides the panel, so
            // the show call must come after it.
            InitDefault();
            GameObjectExpand.AFShow(EquipDepot.mObj);
            SetShowList();
            // Undoes the x = 620 offset that HideDepot applies.
            EquipDepot.mObj.transform.localPosition = Vector3.zero;
            if (EquipDepotView.instance != null)
            {
                EquipDepotView.instance.depotIsOpen = true;
            }
        }

        /// <summary>
        /// 关闭
        /// </summary>
        /// <param name="param"></param>
        private void Close_Depot(object param)
        {
            // Closing goes through InitDefault, so the next open starts on the All tab and the
            // first page.
            InitDefault();
        }

        void SlotAdd(object param)
        {
            //仓库解锁
            mShowType = mShowType;
            SetShowList();
            CheckDepotOpenState();
        }

        /// <summary>
        /// 物品变化
        /// </summary>
        /// <param name="param"></param>
        private void Process_Item_Change(object param)
        {
            if (!EquipDepot)
            {
                return;
            }
            // Messages flagged clientmsg 1 are skipped. Any other change rebuilds the whole depot
            // view, not just the changed position.
            var message = (Dictionary<string, int>)param;
            if (message["clientmsg"] == 1)
            {
                return;
            }
            var posIndex = message["position"];
            // Changes during a sort are dropped because Sort_Item_End does one full refresh
            // afterwards.
            if (inSorting)
            {
                return;
            }
            mShowType = mShowType;
            SetShowList();
        }

        /// <summary>
        /// Handle to the running InitItemList coroutine, kept so that a new refresh can stop an
        /// unfinished one.
        /// </summary>
        private Coroutine InitItem;

        /// <summary>
        /// 创建背包格子
        /// </summary>
        void CreatPageItem()
        {
            try
            {
                // Stops the previous pass first, so two passes do not position the same cached
                // widgets at the same time.
                if (InitItem != null)
                {
                    EquipDepot.StopCoroutine(InitItem);
                }
                // StartCoroutine cannot run on an inactive object, so an inactive view gets no
                // refresh. Any exception from these calls is swallowed.
                if (EquipDepot.gameObject.activeInHierarchy)
                {
                    InitItem = EquipDepot.StartCoroutine(InitItemList());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 加载已有物品数据
        /// </summary>
        void SetWarehouseBagInfo()
        {
            //已购背包格子数
            var warehouseNum = Global.mInterClient.mMainCharacter.mDepotBasicSize;

            int lockNum = 0;
            int basicNum = 0;
            //加载默认和VIP的锁格子
            int number = InterItemDef.GetDepotSlotNum();
            int showItemCount = 0;
            Dictionary<int, int> tempVipNumDic = new Dictionary<int, int>();
            var keys = new List<int>(Global.mInterClient.DepotItemDic.Keys);
            // Adds every depot_slotDB row into basicNum. For rows whose VIP requirement exceeds
            // the player's level, it also keeps a running locked count stored per VIP level. For
            // example, rows (vip 3, 10 slots) and (vip 5, 10 slots) with player VIP 2 give lockNum
            // 20 and {3:10, 5:20}.
            foreach (depot_slotDB _value in JsonDB.depot_slotDBDict.Values)
            {
                basicNum += _value._slotcount;

                if (_value._vip > Global.mInterClient.mMainCharacter.mVipLevel)
                {
                    lockNum += _value._slotcount;
                    tempVipNumDic[_value._vip] = lockNum;
                }
            }
            // Total slot count is the purchased base size, plus all configured VIP-row slots, plus
            // one slot per buy_depot_slotDB row.
            warehouseMaxNum = Global.mInterClient.mMainCharacter.mDepotBasicSize + basicNum +
                              JsonDB.buy_depot_slotDBDict.Values.Count;
            for (int i = 0; i < warehouseMaxNum; i++)
            {
                BagItemParam cItem = null;
                // The param list is static and shared on EquipDepotView. Existing entries are
                // reset and reused, and the list only grows.
                if (i < EquipDepotView.warehouseParamList.Count)
                {
                    EquipDepotView.warehouseParamList[i].Reset();
                }
                else
                {
                    cItem = new BagItemParam();
                    EquipDepotView.warehouseParamList.Add(cItem);
                }
                if (i >= number)
                {
                    cItem = EquipDepotView.warehouseParamList[i];
                    // The first lockNum locked slots are VIP-locked. The level comes from the
                    // first dictionary entry, in enumeration order, whose running count exceeds
                    // the offset. With {3:10, 5:20}, offset 12 fails 12 < 10 and matches 12 < 20,
                    // so it needs VIP 5.
                    if ((i - number) < lockNum)
                    {
                        int tempVipLv = 999999;
                        int curLv = (i - number);
                        foreach (KeyValuePair<int, int> _pair in tempVipNumDic)
                        {
                            if (curLv < _pair.Value && tempVipLv > _pair.Key)
                            {
                                tempVipLv = _pair.Key;
                                break;
                            }
                        }

                        cItem.lockType = UtilBagLockType.VipLevel;
                        cItem.unLockNeedVipLv = tempVipLv;
                    }
                    else
                    {
                        //购买
                        int needBuy = i - number - lockNum + 1;
                        // Slots after the VIP-locked block count purchases in order: the first buy
                        // slot gets 1, the next 2. That count is stored in unLockNeedVipLv.
                        cItem.lockType = UtilBagLockType.DepotBuy;
                        cItem.unLockNeedVipLv = needBuy;
                    }
                    // Locked slots skip item assignment and keep their lock type.
                    continue;
                }

                cItem = EquipDepotView.warehouseParamList[i];
                // posIndexDic maps this display index to a server position. In filter modes it
                // holds only items of the chosen type.
                if (posIndexDic.ContainsKey(i))
                {
                    InterItem temp_item_data = Global.mInterClient.DepotItemDic[posIndexDic[i]];
                    int typeID = temp_item_data.mTypeID;
                    int type = SetShowType(typeID);

                    cItem.type = type;
                    if (InterClient.mItemDesp2.ContainsKey(typeID))
                    {
                        // The item is decomposable only when its config does not mark decompose as
                        // -1 and it is an equip, pet material or spirit equip. The flag is not
                        // touched when the typeID has no mItemDesp2 entry.
                        cItem.canDepose = temp_item_data._DB._decompose != "-1" && (InterItemDef.IsEquip(typeID)||InterItemDef.IsPetMaterial(typeID)|| InterItemDef.IsSpiritEquip(typeID));
                    }
                    // An item that does not match the active filter leaves the cell empty, yet it
                    // still counts toward showItemCount.
                    if (mShowType != (int)BagShowType.All && type != mShowType)
                    {
                        cItem.it = null;
                    }
                    else
                    {
                        cItem.it = temp_item_data;
                    }
                    showItemCount++;
                }
                else
                {
                    cItem.it = null;
                }
                // Reached only for indices below number, which are always unlocked.
                cItem.lockType = UtilBagLockType.None;
            }
            // The label shows the counted items against the usable slot count.
            EquipDepot.depotNumLbl.text = Global.GetTip("E_B_L_2", showItemCount, number);
        }

        /// <summary>
        /// Classifies by the first match: equip, then chest, then material, otherwise 0. A chest
        /// that is also a material is therefore classed as BaoXiang.
        /// </summary>
        private int SetShowType(int typeID)
        {
            int type = 0;
            if (InterItemDef.IsEquip(typeID))
            {
                type = (int)BagShowType.Equip;
            }
            else if (InterItemDef.IsBaoXiang(typeID))
            {
                type = (int)BagShowType.BaoXiang;
            }
            else if (InterItemDef.IsMaterial(typeID))
            {
                type = (int)BagShowType.Material;
            }
            return type;
        }

        /// <summary>
        /// 设置显示物品列表
        /// </summary>
        void SetShowList()
        {
            SetWarehouseBagInfo();

            // Once cells exist, each is refreshed in place. Child names are parsed as the slot
            // position, so they must be integers or int.Parse throws.
            if (EquipDepot.itemBGGrid.transform.childCount > 0)
            {
                //显示物品列表
                for (int i = 0; i < EquipDepot.itemBGGrid.transform.childCount; i++)
                {
                    Transform childTran = EquipDepot.itemBGGrid.transform.GetChild(i);
                    int pos = int.Parse(childTran.name);
                    roleBagItemView rbiv = childTran.GetComponent<roleBagItemView>();
                    if (rbiv != null)
                    {
                        rbiv.DataConfig(pos);
                    }
                }
            }
            else
            {
                // With an empty grid, the infinite scroll creates BagSize cells from the prefab.
                // Without a scroll, nothing is created.
                if (scroll != null)
                {
                    scroll.InitCellData(InterItemDef.BagSize(), EquipDepot.roleBagItem_pref, EquipDepot.itemBGGrid.transform, true);
                }
            }
        }

        /// <summary>
        /// 创建背包空位
        /// </summary>
        void CreateSlot()
        {
            // Uses the same total as warehouseMaxNum in SetWarehouseBagInfo, so there is one
            // empty-slot widget per possible depot slot.
            int tempSlotAdd = 0;
            foreach (depot_slotDB _value in JsonDB.depot_slotDBDict.Values)
            {
                tempSlotAdd += _value._slotcount;
            }
            int itemSize = Global.mInterClient.mMainCharacter.mDepotBasicSize + tempSlotAdd + JsonDB.buy_depot_slotDBDict.Values.Count;
            for (int i = 0; i < itemSize; i++)
            {
                BagNullItemView item =
                    Global.AddWidget<BagNullItemView>(EquipDepot.itemBGGrid.transform, EquipDepot.bagNullItemPrefab);
                nullItemList.Add(item);
                // The grid is repositioned after each widget is added.
                EquipDepot.itemBGGrid.Reposition();
            }

            // Lock icons are applied only after all widgets exist, because CheckDepotOpenState
            // indexes nullItemList.
            CheckDepotOpenState();
        }

        private void CheckDepotOpenState()
        {
            var warehouseNum = Global.mInterClient.mMainCharacter.mDepotBasicSize;

            int lockNum = 0;
            int basicNum = 0;
            //加载默认和VIP的锁格子
            Dictionary<int, int> tempVipNumDic = new Dictionary<int, int>();
            // Same running sums as SetWarehouseBagInfo: total configured slots, and locked slots
            // cumulated per VIP level above the player's.
            foreach (depot_slotDB _value in JsonDB.depot_slotDBDict.Values)
            {
                basicNum += _value._slotcount;

                if (_value._vip > Global.mInterClient.mMainCharacter.mVipLevel)
                {
                    lockNum += _value._slotcount;
                    tempVipNumDic[_value._vip] = lockNum;
                }
            }

            int number = InterItemDef.GetDepotSlotNum();
            for (int i = 0; i < nullItemList.Count; i++)
            {
                if (i < number)
                {
                    nullItemList[i].ShowLock(UtilBagLockType.None, 0);
                    continue;
                }
                if ((i - number) < lockNum)
                {
                    //VIP限制解锁
                    int tempVipLv = 999999;
                    int curLv = (i - number);
                    // Unlike SetWarehouseBagInfo, this loop has no break. It ends on the lowest
                    // VIP level whose running count exceeds the offset, whatever the dictionary
                    // order.
                    foreach (KeyValuePair<int, int> _pair in tempVipNumDic)
                    {
                        if (curLv < _pair.Value && tempVipLv > _pair.Key)
                        {
                            tempVipLv = _pair.Key;
                        }
                    }
                    nullItemList[i].ShowLock(UtilBagLockType.DepotVipLevel, tempVipLv);
                }
                else
                {//购买
                    int needBuy = i - number - lockNum + 1;
                    // needBuy is 1 for the first slot after the VIP-locked block, 2 for the next,
                    // and so on.
                    nullItemList[i].ShowLock(UtilBagLockType.DepotBuy, needBuy);
                }
            }
            int count = 0;
            // Counts active cached widgets, which are the items CheckShowData last made visible.
            foreach (EQItemData item in AllItemDataInDepot.Values)
            {
                if (item.gameObject.activeSelf)
                {
                    count++;
                }
            }
            EquipDepot.depotNumLbl.text = Global.GetTip("E_B_L_2", count, number);
        }

        /// <summary>
        /// 刷新背包格子 背包存在物品后格子放这里
        /// </summary>
        /// <returns></returns>
        IEnumerator InitItemList()
        {
            // Without a client there is no depot data to read.
            if (!Global.mInterClient)
            {
                yield break;
            }
            SetIndexDic();
            // Yielding a plain value waits one frame. This spreads index building, cleanup and
            // placement over several frames.
            yield return 1;
            //清除没用的inter
            {
                List<int> overPosList = new List<int>(AllItemDataInDepot.Keys);
                for (int i = 0; i < overPosList.Count; i++)
                {
                    try
                    {
                        // This lookup only tests whether the position still exists. The resulting
                        // KeyNotFoundException marks a cached widget whose item is gone, which is
                        // then destroyed and dropped. Iterating a copied key list keeps the
                        // removal legal.
                        var tempTestItem = Global.mInterClient.DepotItemDic[overPosList[i]];
                    }
                    catch
                    {
                        GameObject.Destroy(AllItemDataInDepot[overPosList[i]].gameObject);
                        AllItemDataInDepot.Remove(overPosList[i]);
                        continue;
                    }
                }
            }
            yield return 1;
            //设置格子
            {
                var keys = new List<int>(Global.mInterClient.DepotItemDic.Keys);
                int showCount = 0;
                for (int i = 0; i < keys.Count; i++)
                {
                    //装备是否展示
                    if (CheckShowData(keys[i]))
                    {
                        showCount++;
                    }
                    // Waits a frame after every 20 items; with 45 items it pauses at i = 20 and i
                    // = 40.
                    if (i > 0 && i % 20 == 0)
                    {
                        yield return 3;
                    }
                }
                EquipDepot.depotNumLbl.text = Global.GetTip("E_B_L_2", showCount, InterItemDef.GetDepotSlotNum());
            }
        }

        /// <summary>
        /// 设置物品索引和排序
        /// </summary>
        void SetIndexDic()
        {
            if (!Global.mInterClient)
            {
                return;
            }
            IndexDic.Clear();
            posIndexDic.Clear();
            // Starts at -1 so the first matching item in a filter mode gets index 0.
            int tempRealIndex = -1;
            var keys = new List<int>(Global.mInterClient.DepotItemDic.Keys);
            for (int i = 0; i < keys.Count; i++)
            {
                int pos = keys[i];
                switch (mShowType)
                {
                    case (int)BagShowType.All:
                        {
                            // Under All, the index is the server position minus 1000, so each item
                            // keeps a fixed slot; position 1007 shows at index 7.
                            tempRealIndex = pos - 1000;
                            break;
                        }
                    // Filter modes pack matching items into consecutive indices in key enumeration
                    // order. Non-matching items just keep the current counter value.
                    case (int)BagShowType.Equip:
                        {
                            if (InterItemDef.IsEquip(Global.mInterClient.DepotItemDic[pos].mTypeID))
                            {
                                tempRealIndex++;
                            }
                            break;
                        }
                    case (int)BagShowType.Material:
                        {
                            if (InterItemDef.IsMaterial(Global.mInterClient.DepotItemDic[pos].mTypeID) &&
                                !InterItemDef.IsBaoXiang(Global.mInterClient.DepotItemDic[pos].mTypeID))
                            {
                                tempRealIndex++;
                            }
                            break;
                        }
                    case (int)BagShowType.BaoXiang:
                        {
                            if (InterItemDef.IsMaterial(Global.mInterClient.DepotItemDic[pos].mTypeID) &&
                                InterItemDef.IsBaoXiang(Global.mInterClient.DepotItemDic[pos].mTypeID))
                            {
                                tempRealIndex++;
                            }
                            break;
                        }
                }
                int tempTypeID = Global.mInterClient.DepotItemDic[pos].mTypeID;
                // The key combines filter and position, for example "1_1005". GetIndex reads this
                // map.
                IndexDic.Add(mShowType + "_" + pos, tempRealIndex);
                // Negative indices are never mapped. That drops non-matching items before the
                // first match and All-mode positions below 1000.
                if (tempRealIndex >= 0)
                {
                    // Only items whose SetShowType class equals the filter, or every item under
                    // filter 0, reach posIndexDic. A non-matching item that reuses the counter
                    // therefore cannot overwrite a slot.
                    if ((SetShowType(tempTypeID) == mShowType && mShowType > 0) || mShowType == 0)
                    {
                        posIndexDic.Add(tempRealIndex, pos);
                    }
                }
            }
        }

        /// <summary>
        /// 刷新背包格子 判断是否显示
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private bool CheckShowData(int pos)
        {
            //装备与当前状态是否匹配
            bool isShow = false;
            InterItem intItem = null;

            try
            {
                // A missing position throws here and is swallowed, leaving isShow false.
                intItem = Global.mInterClient.DepotItemDic[pos];
                //当前状态与物品类型是否匹配
                switch (mShowType)
                {
                    case (int)BagShowType.All:
                        isShow = true;
                        break;
                    case (int)BagShowType.Equip:
                        {
                            if (InterItemDef.IsEquip(intItem.mTypeID))
                            {
                                isShow = true;
                            }
                        }
                        break;
                    case (int)BagShowType.Material:
                        {
                            if (InterItemDef.IsMaterial(intItem.mTypeID) && !InterItemDef.IsBaoXiang(intItem.mTypeID))
                            {
                                isShow = true;
                            }
                        }
                        break;
                    case (int)BagShowType.BaoXiang:
                        {
                            if (InterItemDef.IsBaoXiang(intItem.mTypeID))
                            {
                                isShow = true;
                            }
                            break;
                        }
                }
            }
            catch
            {
            }

            // Stays true unless the item gets placed. It is the inverse of the active state
            // applied below.
            bool isCreat = true;
            //背包中是否有物品，并创建
            try
            {
                if (EquipDepot && isShow && intItem != null)
                {
                    isCreat = false;
                    // The position comes from IndexDic. An unknown key yields int.MaxValue from
                    // GetIndex.
                    int indexInSortingPos = GetIndex(pos);
                    Vector3 newPos = SetTransformPos(indexInSortingPos);
                    EQItemData data = null;
                    // Cached widgets are reused per server position instead of being recreated on
                    // every refresh.
                    if (AllItemDataInDepot.ContainsKey(pos))
                    {
                        data = AllItemDataInDepot[pos];
                    }
                    else
                    {
                        data = Global.AddWidget<EQItemData>(EquipDepot.mItemTran, EquipDepot.mItemPrefab);
                        AllItemDataInDepot.Add(pos, data);
                    }
                    data.transform.localPosition = newPos;
                    data.InitPos(pos);
                }
                else
                {
                    isShow = false;
                }
            }
            catch
            {
            }

            //刷新背包格子是否显示
            try
            {
                // Toggles only when the state is wrong: a placed item becomes active, and any
                // other cached widget becomes inactive. Positions with no cached widget throw
                // here, and that is ignored.
                if (AllItemDataInDepot[pos].gameObject.activeSelf == isCreat)
                {
                    AllItemDataInDepot[pos].gameObject.SetActive(!isCreat);
                }
            }
            catch
            {
            }
            return isShow;
        }

        /// <summary>
        /// 根据pos获取新的索引
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private int GetIndex(int pos)
        {
            int index;
            try
            {
                // A missing key falls back to int.MaxValue instead of propagating the exception.
                index = IndexDic[mShowType + "_" + pos];
            }
            catch
            {
                index = int.MaxValue;
            }
            return index;
        }

        /// <summary>
        /// 根据新的索引重新获取位置
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private Vector3 SetTransformPos(int index)
        {
            // Column is index modulo maxPerLine and row is index divided by it, with rows going
            // downward. For example, maxPerLine 5 with 100 by 100 cells puts index 7 at (200,
            // -100). maxPerLine must be non-zero.
            return new Vector3(
                (index % EquipDepot.itemBGGrid.maxPerLine) * EquipDepot.itemBGGrid.cellWidth,
                -(index / EquipDepot.itemBGGrid.maxPerLine) * EquipDepot.itemBGGrid.cellHeight);
        }

        #region 背包根据按钮功能显示

        /// <summary>
        /// 初始化默认状态
        /// </summary>
        private void InitDefault()
        {
            try
            {
                // Assigning through the property also rebuilds the index maps for the All filter.
                mShowType = (int)BagShowType.All;
                ChangeButton();
                mPage = 0;
                EquipDepot.mPageAnim.localPosition = Vector3.zero;
                // An exception in an earlier step skips everything after it, including the hide.
                HideDepot();
            }
            catch
            {
            }
        }

        private void HideDepot()
        {
            try
            {
                // Parks the panel 620 units to the right before hiding. Show_Depot moves it back
                // to zero.
                EquipDepot.mObj.transform.localPosition = Vector3.right * 620;
                GameObjectExpand.AFHide(EquipDepot.mObj);
                EquipDepotView.instance.depotIsOpen = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 锁头点击
        /// </summary>
        /// <param name="param"></param>
        void Click_Locked(object param)
        {
            try
            {
                EquipDepotView temp_view = (EquipDepotView)param;
                if (EquipDepot != temp_view)
                    return;
                // Shows a tip with the mLockParam entry for the current page. A page with no entry
                // throws KeyNotFoundException, which is swallowed, so no alert appears.
                Global.Alert(Global.GetTip("E_D_L_10614", mLockParam[mPage].ToString()));
            }
            catch
            {
            }
        }

        void DragStart(object param)
        {
            EquipDepotView temp_view = (EquipDepotView)param;
            if (EquipDepot != temp_view)
                return;

            // No touches means mouse input, so the mouse x is used.
            if (Input.touchCount == 0)
            {
                StartDragPosX = Input.mousePosition.x; 
                return;
            }
            if (Input.touchCount == 1)
            { 
                StartDragPosX = Input.GetTouch(0).position.x; 
                return;
            }
            // With several touches, the first one in its Began phase wins. If none began this
            // frame, the previous start x is kept.
            for (int i = 0; i < Input.touchCount; i++)
            {
                Touch touch = Input.GetTouch(i);
                if (touch.phase == TouchPhase.Began)
                { 
                    StartDragPosX = Input.GetTouch(i).position.x; 
                    return;
                }
            }
        }
        void DragEnd(object param)
        {
            EquipDepotView temp_view = (EquipDepotView)param;
            if (EquipDepot != temp_view)
                return;

            // Stays 0 if several touches are down and none ended this frame. Compared with any
            // positive start, that reads as a leftward drag.
            float endDragPosX = 0;
            if (Input.touchCount == 0)
            {
                endDragPosX = Input.mousePosition.x;
            }
            else if (Input.touchCount == 1)
            {
                endDragPosX = Input.GetTouch(0).position.x;
            }
            else
            {
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i); 
                    if (touch.phase == TouchPhase.Ended)
                    { 
                        endDragPosX = Input.GetTouch(i).position.x;
                        break; 
                    }
                }
            } 
            // Dragging right goes to the previous page and dragging left to the next. Equal
            // positions do nothing.
            if (endDragPosX > StartDragPosX)
            { 
                PageUp(null);
                return;
            } 
            if (endDragPosX < StartDragPosX)
            { 
                PageDown(null);
            } 
        }

        /// <summary>
        /// 改变按钮表现
        /// </summary>
        private void ChangeButton()
        {
            try
            {
                // Button highlight and page reset always happen together, so any tab change also
                // returns to page 0.
                SetButtonBG();
                SetButtonFont();
                mPage = 0;
                EquipDepot.mPageAnim.transform.localPosition = Vector3.zero;
            }
            catch
            {
            }
        }

        private void SetButtonBG()
        {
            try
            {
                for (int i = 0; i < EquipDepot.mButtonBG.Count; i++)
                {
                    // Button index i is compared with the show type value directly, so buttons
                    // must be ordered by their BagShowType value.
                    EquipDepot.mButtonBG[i].spriteName = i == mShowType ? EquipDepot.SelectedButtonName : EquipDepot.unSelectedButtonName;
                }
            }
            catch
            {
            }
        }

        private void SetButtonFont()
        {
            try
            {
                for (int i = 0; i < EquipDepot.mButtonFont.Count; i++)
                {
                    EquipDepot.mButtonFont[i].color = i == mShowType ? EquipDepot.SelectedButtonFont : EquipDepot.unSelectedButtonFont;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 全部按钮
        /// </summary>
        /// <param name="param"></param>
        private void Click_All(object param)
        {
            try
            {
                EquipDepotView temp_view = (EquipDepotView)param;
                if (EquipDepot != temp_view)
                    return;
                ButtonSound();
                // Reselecting the active tab only plays the sound, which avoids a full rebuild.
                if (mShowType == (int)BagShowType.All)
                {
                    return;
                }
                // The setter rebuilds the indices before ChangeButton and SetShowList read them.
                mShowType = (int)BagShowType.All;
                ChangeButton();
                SetShowList();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 装备按钮
        /// </summary>
        /// <param name="param"></param>
        private void Click_Equip(object param)
        {
            try
            {
                EquipDepotView temp_view = (EquipDepotView)param;
                if (EquipDepot != temp_view)
                    return;
                ButtonSound();
                if (mShowType == (int)BagShowType.Equip)
                {
                    return;
                }
                // Same flow as Click_All, with the Equip filter.
                mShowType = (int)BagShowType.Equip;
                ChangeButton();
                SetShowList();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 物品按钮
        /// </summary>
        /// <param name="param"></param>
        private void Click_Item(object param)
        {
            try
            {
                EquipDepotView temp_view = (EquipDepotView)param;
                if (EquipDepot != temp_view)
                    return;
                ButtonSound();
                if (mShowType == (int)BagShowType.Material)
                {
                    return;
                }
                // The item tab maps to the Material filter, which in SetIndexDic excludes chests.
                mShowType = (int)BagShowType.Material;
                ChangeButton();
                SetShowList();
            }
            catch
            {
            }
        }
        /// <summary>
        /// 宝箱按钮
        /// </summary>
        /// <param name="param"></param>
        private void Click_BaoXiang(object param)
        {
            try
            {
                EquipDepotView temp_view = (EquipDepotView)param;
                if (EquipDepot != temp_view)
                    return;
                ButtonSound();
                if (mShowType == (int)BagShowType.BaoXiang)
                {
                    return;
                }
                // Same flow as Click_All, with the chest filter.
                mShowType = (int)BagShowType.BaoXiang;
                ChangeButton();
                SetShowList();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 上翻页
        /// </summary>
        /// <param name="param"></param>
        private void PageUp(object param)
        {
            try
            {
                // Page 0 is the first page. Moving back tweens the page root to x = -mPage *
                // PageDistance, so going from page 2 to page 1 targets x = -540.
                if (mPage > 0)
                {
                    mPage--;
                    var from = new Vector3(EquipDepot.mPageAnim.localPosition.x, EquipDepot.mPageAnim.localPosition.y);
                    var to = new Vector3(-mPage * PageDistance, EquipDepot.mPageAnim.localPosition.y);
                    PlayAnim(EquipDepot.mPageAnim.gameObject, from, to, 0.3f);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 下翻页
        /// </summary>
        /// <param name="param"></param>
        private void PageDown(object param)
        {
            try
            {
                // Pages run from 0 to 4. From page 0, the tween targets x = -540.
                if (mPage < 4)
                {
                    mPage++;
                    var from = new Vector3(EquipDepot.mPageAnim.localPosition.x, EquipDepot.mPageAnim.localPosition.y);
                    var to = new Vector3(-mPage * PageDistance, EquipDepot.mPageAnim.localPosition.y);
                    PlayAnim(EquipDepot.mPageAnim.gameObject, from, to, 0.3f);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 刷新按钮
        /// </summary>
        /// <param name="param"></param>
        private void Click_Refresh(object param)
        {
            try
            {
                EquipDepotView temp_view = (EquipDepotView)param;
                if (EquipDepot != temp_view)
                    return;
                ButtonSound();
                // Requests a sort only when none is in progress. The argument 1 is the same value
                // that Sort_Item_Begin and Sort_Item_End check for.
                if (!inSorting)
                {
                    Global.mInterClient.SortItem(1);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 播放动画
        /// </summary>
        private void PlayAnim(GameObject obj, Vector3 from, Vector3 to, float time, float delay = 0, UITweener.Style style = UITweener.Style.Once)
        {
            try
            {
                // Stops any running tween first, so a quick second page change starts from the
                // current position.
                StopAnim(obj);
                // TweenPosition.Begin starts the tween. From, delay and style are set right after
                // it, so it runs from the given start.
                TweenPosition tween = TweenPosition.Begin(obj, time, to);
                tween.from = from;
                tween.to = to;
                tween.delay = delay;
                tween.style = style;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 停止动画
        /// </summary>
        private void StopAnim(GameObject obj)
        {
            try
            {
                // With no TweenPosition on the object this is null, and the resulting exception is
                // swallowed.
                TweenPosition tween = obj.GetComponent<TweenPosition>();
                tween.enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 是否是默认仓库位置
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private bool IsDepotPos(int pos)
        {
            // The range is [1000, 1000 + DepotSize), the same 1000 base that SetIndexDic subtracts
            // in All mode. With a size of 100, 1099 is inside and 1100 is not.
            if (1000 <= pos &&
                pos < 1000 + InterItemDef.DepotSize())
            {
                return true;
            }
            return false;
        }

        void ButtonSound()
        {
            Global.OpenCloseSound();
        }
        #endregion
    }
}
