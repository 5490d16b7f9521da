/*
 * Runs the equipment bag panel: tab, depot, quick-sell, sort, market and shop buttons change the
 * view, and dispatcher messages report item changes, sort start and end, slot extension and
 * decompose selection. The main refresh path is SetShowList, which refills the static bagParamList
 * through SetBagInfo and then either reconfigures each cell under item_tf from its numeric name
 * or, when there are none yet, has the infinite scroll create them. mShowType (the active tab) and
 * isOpenDepose (decompose mode) are the shared filters read by SetBagInfo, SetIndexDic and
 * CheckShowData. A second path, CreatePageItem to InitItemList to CheckShowData, keeps one
 * EQItemData widget per bag position in AllItemDataInBag. Listeners added in Awake are removed in
 * OnDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using InterMsg;
using MessageLibrary;
using UnityEngine;
using XLua;
using AllaNor;
using numtype = System.Int32;

/// <summary>
/// Marked for XLua hotfix injection, so Lua code can replace its methods at runtime.
/// </summary>
[Hotfix]
public class EquipBagView : MonoBehaviour
{
    public Transform item_tf;
    public GameObject nextPage_go, lastPage_go;
    public UIGrid page_grid;
    public Transform pageSelect_tf;
    public GameObject closeDepot_go, singleShop_go, tagAll_go, tagEquip_go, tagMaterial_go, tagBox_go, zhengli_go, depot_go, quickSell_go, closeQuickSell_go, showMarket_go;

    public UIGrid paper_grid, nullItem_grid;

    public Transform buttonAnim_tf;

    public UILabel bagNum_lbl;
    public UIScrollView bagItem_sv;
    public UIGrid bagItem_grid;

    public GameObject eqitemprefab_pref;
    public GameObject BagNullItem_pref;
    public GameObject BagPageItem_pref;
    public GameObject roleBagItem_pref;

    /// <summary>
    /// Taken from bagItem_sv in Awake; if that component is missing this stays null and SetShowList
    /// cannot create cells.
    /// </summary>
    private NGUIInfiniteScroll scroll = null;

    /// <summary>
    /// Parallel to mButtonFont and indexed by show type; SetButtonBG reads both with the same
    /// index, so mButtonFont needs at least as many entries.
    /// </summary>
    public List<UISprite> mButtonBG = new List<UISprite>();
    public List<UILabel> mButtonFont = new List<UILabel>();

    public Color SelectedButtonFont;
    public Color unSelectedButtonFont;
    /// <summary>
    /// Keyed by bag position (a BagItemDic key); CheckShowData adds widgets here and InitItemList
    /// destroys those whose position has left BagItemDic.
    /// </summary>
    private Dictionary<int, EQItemData> AllItemDataInBag = new Dictionary<int, EQItemData>();
    private List<BagNullItemView> bagNullItemList = new List<BagNullItemView>();
    /// <summary>
    /// The tab clicks set 0 to 3; SetIndexDic and CheckShowData cast it to ShowType, and
    /// SetButtonBG uses it as the index of the highlighted button.
    /// </summary>
    private int _ShowType = 0;
    /// <summary>
    /// Static, so every instance shares it; SetBagInfo grows it to BagSize and then resets and
    /// refills existing entries in place, so each entry stays the same object across refreshes.
    /// </summary>
    public static List<BagItemParam> bagParamList = new List<BagItemParam>();
    public List<BagItemParam> allBagList = new List<BagItemParam>();
    private List<int> posInRole = new List<int> { -4, -6, -8, -10, -12, -14, -16, -18, -20, -22, -4, -4 };
    /// <summary>
    /// True between a sort start and sort end message for a normal or server sort; while set,
    /// ZhengliClick sends no new request and Process_Item_Change skips refreshing.
    /// </summary>
    private bool inSorting = false;

    /// <summary>
    /// Maps "showType_position" to the item's index within that tab, as built by SetIndexDic.
    /// </summary>
    private Dictionary<string, int> IndexDic = new Dictionary<string, int>();

    /// <summary>
    /// True in decompose mode (Shop_Sell) and false after Shop_Buy; it filters out items whose
    /// decompose value is "-1" and keeps selection flags through rebuilds.
    /// </summary>
    private bool isOpenDepose = false;
    private int mShowType
    {
        get
        {
            return _ShowType;
        }
        // The order here matters: _ShowType is stored before SetIndexDic reads it and before the
        // new value is broadcast; there is no equality check, so assigning the same value still
        // rebuilds and broadcasts.
        set
        {
            _ShowType = value;
            SetIndexDic();
            MsgDispatch.SendMsg("EquipShop_SetShowType", _ShowType);
        }
    }

    /// <summary>
    /// Sprite names SetButtonBG puts on the active and inactive tab backgrounds.
    /// </summary>
    private string SelectedButtonName = "img_bb_yqxz1";
    private string unSelectedButtonName = "img_bb_yqxz";

    public void NextPageClick(GameObject go)
    {
    }
    public void LastPageClick(GameObject go)
    {
    }
    /// <summary>
    /// Reverse of DepotClick: returns to the normal show mode, slides the button panel back to the
    /// origin and shows the market and single shop buttons again.
    /// </summary>
    public void CloseDepotClick(GameObject go)
    {
        PlaySound();

        MsgDispatch.SendMsg("EquipBagSystemLogic_ShowMode", true, true);
        MsgDispatch.SendMsg("EquipDepot_Close_Depot", null, true);

        // The tween starts from the panel's current local position with z dropped, so a click
        // during a running slide continues from where it stands.
        Vector3 from = new Vector3(buttonAnim_tf.localPosition.x, buttonAnim_tf.localPosition.y);
        Vector3 to = Vector3.zero;
        PlayAnim(buttonAnim_tf.gameObject, from, to);

        GameObjectExpand.AFShow(showMarket_go);
        GameObjectExpand.AFShow(singleShop_go);
    }
    /// <summary>
    /// Switches the show mode off, opens the depot, slides the button panel down to (0, -90) and
    /// hides the market and single shop buttons while the depot is open.
    /// </summary>
    public void DepotClick(GameObject go)
    {
        PlaySound();

        MsgDispatch.SendMsg("EquipBagSystemLogic_ShowMode", false, true);
        MsgDispatch.SendMsg("EquipDepot_Show_Depot", null, true);
        Vector3 pos1 = new Vector3(buttonAnim_tf.localPosition.x, buttonAnim_tf.localPosition.y);
        Vector3 pos2 = new Vector3(0, -90);
        PlayAnim(buttonAnim_tf.gameObject, pos1, pos2);

        GameObjectExpand.AFHide(showMarket_go);
        GameObjectExpand.AFHide(singleShop_go);
    }
    public void ShowMarketClick(GameObject go)
    {
        PlaySound();

        SystemOpenUtil.OpenPanel((numtype)eSystemId.Market);
    }
    public void SingleShopClick(GameObject go)
    {
        PlaySound();

        SystemOpenUtil.OpenPanel((numtype)eSystemId.SingleSell);
    }
    /// <summary>
    /// The early return skips a rebuild when this tab is already active; the new type is assigned
    /// before HideBagItem and SetShowList so they filter by the new tab.
    /// </summary>
    public void TagAllClick(GameObject go)
    {
        PlaySound();

        if (mShowType == 0)
            return;

        mShowType = 0;

        HideBagItem();
        ChangeButton();
        SetShowList();
    }
    public void TagEquipClick(GameObject go)
    {
        PlaySound();

        if (mShowType == 1)
            return;

        mShowType = 1;

        HideBagItem();
        ChangeButton();
        SetShowList();
    }
    public void TagMaterialClick(GameObject go)
    {
        PlaySound();

        if (mShowType == 2)
            return;

        mShowType = 2;

        HideBagItem();
        ChangeButton();
        SetShowList();
    }
    public void TagBoxClick(GameObject go)
    {
        PlaySound();

        if (mShowType == 3)
            return;

        mShowType = 3;

        HideBagItem();
        ChangeButton();
        SetShowList();
    }
    /// <summary>
    /// Only asks the server for a normal sort; the list is rebuilt when the matching sort-end
    /// message reaches Sort_Item_End.
    /// </summary>
    public void ZhengliClick(GameObject go)
    {
        PlaySound();

        if (!inSorting)
            Global.mInterClient.SortItem((int)stMsgSortItem.emSortType_Normal);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Enters decompose mode directly through Shop_Sell, which sets isOpenDepose and rebuilds the
    /// list, then slides the button panel up to (0, 90); Open_Break calls this with null.
    /// </summary>
    public void QuickSellClick(GameObject go)
    {
        PlaySound();

        MsgDispatch.SendMsg("EquipBagSystemLogic_ShowMode", false, true);
        MsgDispatch.SendMsg("EquipBag_Show_Shop", null, true);
        Shop_Sell(null);
        Vector3 pos1 = new Vector3(buttonAnim_tf.localPosition.x, buttonAnim_tf.localPosition.y);
        Vector3 pos2 = new Vector3(0, 90);
        GameObjectExpand.AFHide(showMarket_go);
        GameObjectExpand.AFHide(singleShop_go);
        PlayAnim(buttonAnim_tf.gameObject, pos1, pos2);
    }
    public void CloseQuickSellClick(GameObject go)
    {
        PlaySound();

        MsgDispatch.SendMsg("EquipBagSystemLogic_ShowMode", true, true);
        MsgDispatch.SendMsg("EquipBag_Close_Shop", null, true);
        Shop_Buy(null);
        Vector3 from = new Vector3(buttonAnim_tf.localPosition.x, buttonAnim_tf.localPosition.y);
        Vector3 to = Vector3.zero;
        GameObjectExpand.AFShow(showMarket_go);
        GameObjectExpand.AFShow(singleShop_go);
        PlayAnim(buttonAnim_tf.gameObject, from, to);
    }

    /// <summary>
    /// The scroll is fetched before any listener is registered, so a message that triggers
    /// SetShowList can already use it. The market button is shown only when both the system check
    /// and the UID check pass.
    /// </summary>
    void Awake()
    {
        scroll = bagItem_sv.GetComponent<NGUIInfiniteScroll>();

        AddUIListeners();
        AddListeners();

        showMarket_go.SetActive(SystemOpenUtil.CheckSystemOpen((int)eSystemId.Market) && SystemOpenUtil.CheckUIDOpen(((int)eSystemId.Market).ToString()));
    }

    // Use this for initialization
    void Start()
    {
        InitDefault();
        SetShowList();
        ChangeBagNum();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(showMarket_go).onClick = ShowMarketClick;
        UIEventListener.Get(singleShop_go).onClick = SingleShopClick;
        UIEventListener.Get(depot_go).onClick = DepotClick;
        UIEventListener.Get(zhengli_go).onClick = ZhengliClick;
        UIEventListener.Get(quickSell_go).onClick = QuickSellClick;

        UIEventListener.Get(closeDepot_go).onClick = CloseDepotClick;
        UIEventListener.Get(closeQuickSell_go).onClick = CloseQuickSellClick;

        UIEventListener.Get(tagAll_go).onClick = TagAllClick;
        UIEventListener.Get(tagEquip_go).onClick = TagEquipClick;
        UIEventListener.Get(tagMaterial_go).onClick = TagMaterialClick;
        UIEventListener.Get(tagBox_go).onClick = TagBoxClick;

        UIEventListener.Get(lastPage_go).onClick = LastPageClick;
        UIEventListener.Get(nextPage_go).onClick = NextPageClick;

    }

    /// <summary>
    /// Each registration here has a matching removal in RemoveListeners; a pair left out of that
    /// list keeps calling this view after it is destroyed.
    /// </summary>
    void AddListeners()
    {
        MsgDispatch.AddListener("EquipShop_Buy_Click", Shop_Buy);
        MsgDispatch.AddListener("EquipShop_Decompose_Click", Shop_Sell);

        MsgDispatch.AddListener("EQItem_Add_DecomposeItem", Add_DecomposeItem);
        MsgDispatch.AddListener("EquipShop_Add_DecomposeItem", Add_DecomposeItem);
        MsgDispatch.AddListener("EQItem_Remove_DecomposeItem", Remove_DecomposeItem);
        MsgDispatch.AddListener("EquipShop_Remove_DecomposeItem", Remove_DecomposeItem);

        MsgDispatch.AddListener("EquipBag_Update_DecomposeEquip", NewUpdate_DecomposeEquip);

        MsgDispatch.AddListener((int)TipDefine.EST_ITEM_CHANGE, Process_Item_Change);
        MsgDispatch.AddListener((int)TipDefine.MSG_SORT_ITEM_START, Sort_Item_Begin);
        MsgDispatch.AddListener((int)TipDefine.MSG_SORT_ITEM, Sort_Item_End);
        MsgDispatch.AddListener((int)TipDefine.MSG_EXTENT_BAG_SLOT, SlotAdd);
        MsgDispatch.AddListener((int)TipDefine.EST_ITEM_EXTRA_PARAM_COMMON_CHANGE_NTFY, Process_Item_Extra_Param_Common_Change_Ntfy);
        MsgDispatch.AddListener((int)(TipDefine.EST_COMMON_LUA_MSG), CommonLuaMsg);

        MsgDispatch.AddListener("Open_break", Open_Break);
    }
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("EquipShop_Buy_Click", Shop_Buy);
        MsgDispatch.RemoveListener("EquipShop_Decompose_Click", Shop_Sell);

        MsgDispatch.RemoveListener("EQItem_Add_DecomposeItem", Add_DecomposeItem);
        MsgDispatch.RemoveListener("EquipShop_Add_DecomposeItem", Add_DecomposeItem);
        MsgDispatch.RemoveListener("EQItem_Remove_DecomposeItem", Remove_DecomposeItem);
        MsgDispatch.RemoveListener("EquipShop_Remove_DecomposeItem", Remove_DecomposeItem);

        MsgDispatch.RemoveListener("EquipBag_Update_DecomposeEquip", NewUpdate_DecomposeEquip);

        MsgDispatch.RemoveListener((int)TipDefine.EST_ITEM_CHANGE, Process_Item_Change);
        MsgDispatch.RemoveListener((int)TipDefine.MSG_SORT_ITEM_START, Sort_Item_Begin);
        MsgDispatch.RemoveListener((int)TipDefine.MSG_SORT_ITEM, Sort_Item_End);
        MsgDispatch.RemoveListener((int)TipDefine.MSG_EXTENT_BAG_SLOT, SlotAdd);
        MsgDispatch.RemoveListener((int)TipDefine.EST_ITEM_EXTRA_PARAM_COMMON_CHANGE_NTFY, Process_Item_Extra_Param_Common_Change_Ntfy);
        MsgDispatch.RemoveListener((int)(TipDefine.EST_COMMON_LUA_MSG), CommonLuaMsg);

        MsgDispatch.RemoveListener("Open_break", Open_Break);
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    void Open_Break(object param)
    {
        QuickSellClick(null);
    }

    /// <summary>
    /// Packs this view and the clicked object's name, or an empty string when go is null, under
    /// "this" and "type"; LogicClick_GoStronger is invoked without a null check, so it must be
    /// assigned before a click arrives.
    /// </summary>
    public void OnClickGoStronger(GameObject go)
    {
        string type = "";
        Dictionary<string, object> param = new Dictionary<string, object>();
        if (go != null)
        {
            type = go.name;
        }

        param.Add("this", this);
        param.Add("type", type);

        LogicClick_GoStronger.Invoke(param);
    }

    public DataCallLogic LogicOnDestroy;

    public DataCallLogic LogicClick_GoStronger;

    /// <summary>
    /// param must be a boxed int; sort types other than normal and server are ignored.
    /// </summary>
    void Sort_Item_Begin(object param)
    {
        int type = (int)param;
        if (type == (int)stMsgSortItem.emSortType_Normal ||
            type == (int)EMSortType.Server)
        {
            inSorting = true;
        }
    }
    /// <summary>
    /// Both sort types clear inSorting and rebuild the list, but only a normal sort also goes back
    /// to the all tab and resets the buttons through InitDefault.
    /// </summary>
    void Sort_Item_End(object param)
    {
        int type = (int)param;
        if (type == (int)stMsgSortItem.emSortType_Normal ||
            type == (int)EMSortType.Server)
        {
            inSorting = false;

            if (type == (int)stMsgSortItem.emSortType_Normal)
            {
                InitDefault();
            }
            SetShowList();
        }
    }

    void SlotAdd(object param)
    {
        ChangeBagNum();
        SetShowList();
    }

    /// <summary>
    /// Shows occupied entries against unlocked slots through the "E_B_L_1" tip; with 23 items and
    /// 60 slots the tip gets 23 and 60.
    /// </summary>
    void ChangeBagNum()
    {
        int avl = Global.mInterClient.BagItemDic.Values.Count;
        bagNum_lbl.text = Global.GetTip("E_B_L_1", avl, InterItemDef.GetBagSlotNum());
    }

    /// <summary>
    /// param must hold "clientmsg" and "position" keys or the indexer throws. Messages with
    /// clientmsg 1 are skipped, and so are changes during a sort, since Sort_Item_End rebuilds
    /// afterwards.
    /// </summary>
    void Process_Item_Change(object param)
    {
        Dictionary<string, int> dic = (Dictionary<string, int>)param;
        if (dic["clientmsg"] == 1)
        {
            return;
        }
        int pos = dic["position"];
        if (inSorting)
            return;

        //切页面
        SetShowList();
        ChangeBagNum();
    }

    /// <summary>
    /// Fills bagParamList for bag indices 0 to BagSize-1. Indices below the unlocked slot count
    /// hold items sorted by mPosition and packed to the front; indices past it are locked, first by
    /// character level, then by VIP level, then by purchase. The lock lookup dictionaries map
    /// running slot totals to the level that unlocks them, built from config rows above the
    /// character's current level.
    /// </summary>
    private void SetBagInfo()
    {
         int slot = InterItemDef.GetBagSlotNum();
        int extraNums = 0;
        int unlockFromLevel = 0;
        int unlockFromVipLevel = 0;
        // 记录服务器中可以存放的物品列表
        List<int> posList = new List<int>(Global.mInterClient.BagItemDic.Keys);
        // 升序排序
        posList.Sort((left, right) => Global.mInterClient.BagItemDic[left].mPosition.CompareTo(Global.mInterClient.BagItemDic[right].mPosition));

        // 真实可存放物品的个数（除去分页界面）
        int nums = 0;

        int hideGoodsNum = 0;

        var unlockLevelSlotDict = new Dictionary<int, int>();
        var unlockVipLevelSlotDict = new Dictionary<int, int>();

        // Example, with rows in enumeration order, 5 slots at level 30 and 5 at level 40, and a
        // level-25 character: unlockFromLevel becomes 10 and the dictionary {5:30, 10:40}. Running
        // totals must stay distinct, so a counted row with a _slotcount of 0 makes Add throw.
        foreach (var v in JsonDB.level_bag_slotDBDict.Values)
        {
            if (v._level <= Global.mInterClient.mMainCharacter.mLevel)
            {
                continue;
            }
            unlockFromLevel += v._slotcount;
            unlockLevelSlotDict.Add(unlockFromLevel, v._level);
        }

        foreach (var v in JsonDB.bag_slotDBDict.Values)
        {
            if (v._vip <= Global.mInterClient.mMainCharacter.mVipLevel)
            {
                continue;
            }
            unlockFromVipLevel += v._slotcount;
            unlockVipLevelSlotDict.Add(unlockFromVipLevel, v._vip);
        }

        for (int i = 0; i < InterItemDef.BagSize(); ++i)
        {
            BagItemParam p = null;

            // Existing entries are reset for reuse; selection is cleared only outside decompose
            // mode, so picks made while decomposing survive a rebuild.
            if (i < bagParamList.Count)
            {
                bagParamList[i].Reset();
                if (!isOpenDepose)
                {
                    bagParamList[i].isSelect = false;
                }
            }
            else
            {
                p = new BagItemParam();
                bagParamList.Add(p);
            }

            if (i >= slot + extraNums)
            {
                p = bagParamList[i];
                p.isSelect = false;

                // 服务器未准备好存放物品的个数是，则索引大于这个索引时，表示用户还不能存放道具；
                if (i - slot < unlockFromLevel)
                {// 等级未解锁

                    int prepare = i - slot;
                    int conditionToUnlock = 0;

                    // Finds the first running total above the offset; with slot 40 and the example
                    // above, i = 46 gives prepare 6, which first fits under key 10, so the slot
                    // needs level 40.
                    foreach (var v in unlockLevelSlotDict)
                    {
                        if (prepare < v.Key)
                        {
                            conditionToUnlock = v.Value;
                            break;
                        }
                    }
                    p.lockType = UtilBagLockType.Level;
                    p.unLockNeedVipLv = conditionToUnlock;
                }
                else if (i - slot - unlockFromLevel < unlockFromVipLevel)
                {// VIP不足未解锁

                    int prepare = i - slot - unlockFromLevel;
                    int conditionToUnlock = 0;

                    foreach (var v in unlockVipLevelSlotDict)
                    {
                        if (prepare < v.Key)
                        {
                            conditionToUnlock = v.Value;
                            break;
                        }
                    }
                    p.lockType = UtilBagLockType.VipLevel;
                    p.unLockNeedVipLv = conditionToUnlock;

                }
                else
                {// Vip足但要钱购买
                    // Buy slots store a 1-based order in unLockNeedVipLv; the first slot after all
                    // level and VIP locks gets 1.
                    int omitPos = i - slot - unlockFromLevel - unlockFromVipLevel;
                    p.lockType = UtilBagLockType.Buy;
                    p.unLockNeedVipLv = (int)omitPos + 1;

                }
                continue;
            }

            // nums counts only shown items and never exceeds i, so this entry has already been
            // reset in this pass and always lies below the unlocked slot count, which keeps the
            // locked entries written above intact.
            p = bagParamList[nums];


            if (i < posList.Count)
            {
                InterItem it = Global.mInterClient.BagItemDic[posList[i]];
                int bagTypeId = it.mTypeID;
                int showType = SetShowType(bagTypeId);

                p.type = showType;
                // canDepose is set only for types found in mItemDesp2; other types keep the value
                // left by Reset.
                if (InterClient.mItemDesp2.ContainsKey(bagTypeId))
                {
                    p.canDepose = it._DB._decompose != "-1" && (InterItemDef.IsEquip(bagTypeId) || InterItemDef.IsPetMaterial(bagTypeId) || InterItemDef.IsSpiritEquip(bagTypeId));

                }

                if (it != null && it._DB != null)
                {
                    // Hidden when the tab filter differs from the item's type, or in decompose
                    // mode when its decompose value is "-1"; nums does not advance, so the next
                    // shown item overwrites this entry and shown items stay contiguous.
                    if ((mShowType != 0 && showType != mShowType) || (isOpenDepose && it._DB._decompose == "-1"))
                    {
                        p.it = null;
                        hideGoodsNum++;
                        p.isSelect = false;
                    }
                    else
                    {
                        p.it = it;
                        nums++;
                    }
                }
            }
            p.lockType = UtilBagLockType.None;

        }
    }

    /// <summary>
    /// Each child under item_tf must have a name that int.Parse accepts, because that name is the
    /// data index passed to DataConfig; with no children yet, the scroll creates BagSize cells from
    /// roleBagItem_pref.
    /// </summary>
    private void SetShowList()
    {
        SetBagInfo();

        if (item_tf.childCount > 0)
        {
            for (int i = 0; i < item_tf.childCount; i++)
            {
                Transform OperationTF = item_tf.GetChild(i); // 视图index
                int index = int.Parse(OperationTF.name); // Data Index

                roleBagItemView view = OperationTF.GetComponent<roleBagItemView>();
                if (view != null)
                    view.DataConfig(index);
            }
        }
        else
        {
            if (scroll != null)
            {
                scroll.InitCellData(InterItemDef.BagSize(), roleBagItem_pref, item_tf);
            }
        }

    }

    /// <summary>
    /// 为客户端分类展示转换服务器对应类型
    /// </summary>
    /// <param name="typeID"></param>
    /// <returns></returns>
    int SetShowType(int typeID)
    {
        int show_type = (int)ShowType.easb_Normal;

        if (InterItemDef.IsEquip(typeID))
        {
            show_type = (int)ShowType.easb_Equip;
        }
        else if (InterItemDef.IsBaoXiang(typeID))
        {
            show_type = (int)ShowType.easb_Box;
        }
        else if (InterItemDef.IsMaterial(typeID))
        {
            show_type = (int)ShowType.easb_Material;
        }


        return show_type;
    }

    /// <summary>
    /// Stops any running list build before starting another. Unity will not start a coroutine on an
    /// inactive object, so none is started while the panel is hidden.
    /// </summary>
    void CreatePageItem()
    {
        try
        {
            if (InitItem != null)
                StopCoroutine(InitItem);
            if (gameObject.activeInHierarchy)
                InitItem = StartCoroutine(InitItemList());
        }
        catch { }
    }

    /// <summary>
    /// Repeats the lock split from SetBagInfo but creates one BagNullItemView per bag index under
    /// nullItem_grid; each call adds BagSize more widgets to bagNullItemList without clearing it.
    /// </summary>
    void CreateSlot()
    {
        int adjust_slot = InterItemDef.GetBagSlotNum();
        
        int add_slot = 0;

        int level_add = 0;
        int vip_add = 0;
        var dic1 = new Dictionary<int, int>();
        var dic2 = new Dictionary<int, int>();
        foreach (var v in JsonDB.level_bag_slotDBDict.Values)
        {
            if (v._level <= Global.mInterClient.mMainCharacter.mLevel)
                continue;
            level_add += v._slotcount;
            dic1.Add(level_add, v._level);
        }
        foreach (var v in JsonDB.bag_slotDBDict.Values)
        {
            if (v._vip <= Global.mInterClient.mMainCharacter.mVipLevel)
                continue;
            vip_add += v._slotcount;
            dic2.Add(vip_add, v._vip);
        }

        for (int i = 0; i < InterItemDef.BagSize(); ++i)
        {
            var bgItem = Global.AddWidget<BagNullItemView>(nullItem_grid.transform, BagNullItem_pref);

            if (i >= adjust_slot + add_slot)
            {
                if (i - adjust_slot < level_add)
                {
                    int level = i - adjust_slot;
                    int level2 = 0;
                    foreach (var v in dic1)
                    {
                        if (level < v.Key)
                        {
                            level2 = v.Value;
                            break;
                        }
                    }
                    bgItem.ShowLock(UtilBagLockType.Level, level2);
                }
                else if (i - adjust_slot - level_add < vip_add)
                {
                    int vip = i - adjust_slot - level_add;
                    int vip2 = 0;
                    foreach (var v in dic2)
                    {
                        if (vip < v.Key)
                        {
                            vip2 = v.Value;
                            break;
                        }
                    }
                    bgItem.ShowLock(UtilBagLockType.VipLevel, vip2);
                }
                else
                {
                    int omit = i - adjust_slot - level_add - vip_add;
                    bgItem.ShowLock(UtilBagLockType.Buy, (int)omit + 1);
                }
            }
            else
            {
                bgItem.ShowLock(UtilBagLockType.None, 0);
            }
            bagNullItemList.Add(bgItem);
        }
    }

    private void HideBagItem()
    {
        foreach (var it in AllItemDataInBag.Values)
        {
            GameObjectExpand.AFHide(it.gameObject);
        }
    }

    private Coroutine InitItem;

    /// <summary>
    /// Spreads the widget sync over frames. The dictionary lookup throws for a position no longer
    /// in BagItemDic, and the catch destroys and drops its widget; iterating a copied key list
    /// allows that removal.
    /// </summary>
    IEnumerator InitItemList()
    {
        if (Global.mInterClient)
        {
            SetIndexDic();
            yield return 1;

            List<int> aKeyList = new List<int>(AllItemDataInBag.Keys);
            for (int j = 0; j < aKeyList.Count; j++)
            {
                try
                {
                    var v = Global.mInterClient.BagItemDic[aKeyList[j]];
                }
                catch
                {
                    Destroy(((Component)AllItemDataInBag[aKeyList[j]]).gameObject);
                    AllItemDataInBag.Remove(aKeyList[j]);
                }
            }
            yield return 1;

            List<int> keyList = new List<int>(Global.mInterClient.BagItemDic.Keys);
            keyList.Sort((left, right) => Global.mInterClient.BagItemDic[left].mPosition.CompareTo(Global.mInterClient.BagItemDic[right].mPosition));
            yield return 1;

            // Yields after every fifth position past the first; with 12 items it pauses after i =
            // 5 and i = 10.
            for (int i = 0; i < keyList.Count; i++)
            {
                CheckShowData(keyList[i]);
                if (i > 0 && i % 5 == 0)
                    yield return null;
            }
            ChangeBagNum();
        }
    }

    /// <summary>
    /// Walks BagItemDic in its enumeration order. On the all tab the index is the position itself;
    /// on other tabs a counter starting at -1 rises on each matching item, so the first match gets
    /// 0 and a non-matching item records the last match's index. Example on the equip tab, equip at
    /// 3, material at 5, equip at 7: "1_3" gives 0, "1_5" gives 0, "1_7" gives 1.
    /// </summary>
    private void SetIndexDic()
    {
        if (!Global.mInterClient)
        {
            return;
        }

        IndexDic.Clear();
        int index = -1;
        List<int> keyList = new List<int>(Global.mInterClient.BagItemDic.Keys);
        for (int i = 0; i < keyList.Count; i++)
        {
            int pos = keyList[i];
            var it = Global.mInterClient.BagItemDic[pos];

            bool decompose = false;
            // In decompose mode only equipment, pet materials and spirit equipment with a
            // decompose value other than "-1" count toward a tab's index.
            if (isOpenDepose && InterClient.mItemDesp2.ContainsKey(it.mTypeID)
                    && InterClient.mItemDesp2[it.mTypeID]._DB._decompose != "-1")
            {
                if (InterItemDef.IsEquip(it.mTypeID) || InterItemDef.IsPetMaterial(it.mTypeID) || InterItemDef.IsSpiritEquip(it.mTypeID))
                {
                    decompose = true;
                }
            }
            switch ((ShowType)mShowType)
            {
                case ShowType.easb_Normal:
                    index = pos;
                    break;
                case ShowType.easb_Equip:
                    if ((!isOpenDepose || decompose) && InterItemDef.IsEquip(it.mTypeID))
                        index++;
                    break;
                case ShowType.easb_Material:
                    if ((!isOpenDepose || decompose) && InterItemDef.IsMaterial(it.mTypeID) && !InterItemDef.IsBaoXiang(it.mTypeID))
                        index++;
                    break;
                case ShowType.easb_Box:
                    if ((!isOpenDepose || decompose) && InterItemDef.IsMaterial(it.mTypeID) && InterItemDef.IsBaoXiang(it.mTypeID))
                        index++;
                    break;
                default:
                    break;
            }
            IndexDic.Add(mShowType + "_" + pos, index);
        }
    }
    /// <summary>
    /// The decompose flag is reused: first it marks an item that may be decomposed, then whether
    /// the item matches the active tab. In decompose mode any item whose decompose value isn't "-1"
    /// qualifies here, and others stay hidden; outside that mode only the tab decides.
    /// </summary>
    void CheckShowData(int pos)
    {
        bool decompose = false;
        InterItem it = null;
        if (!Global.mInterClient.BagItemDic.TryGetValue(pos, out it))
        {
            return;
        }

        if (isOpenDepose && InterClient.mItemDesp2.ContainsKey(it.mTypeID)
                    && InterClient.mItemDesp2[it.mTypeID]._DB._decompose != "-1")
        {
            decompose = true;
        }
        if (!isOpenDepose || decompose)
        {
            switch ((ShowType)mShowType)
            {
                case ShowType.easb_Normal:
                    decompose = true;

                    break;
                case ShowType.easb_Equip:
                    if (InterItemDef.IsEquip(it.mTypeID))
                    {
                        decompose = true;
                    }
                    else
                    {
                        decompose = false;
                    }
                    break;
                case ShowType.easb_Material:
                    if (InterItemDef.IsMaterial(it.mTypeID) && !InterItemDef.IsBaoXiang(it.mTypeID))
                    {
                        decompose = true;
                    }
                    else
                    {
                        decompose = false;
                    }
                    break;
                case ShowType.easb_Box:
                    if (InterItemDef.IsBaoXiang(it.mTypeID))
                    {
                        decompose = true;
                    }
                    else
                    {
                        decompose = false;
                    }
                    break;
                default:
                    break;
            }
        }

        // hide is true when the item should be hidden. The final check changes the active state
        // only when it differs, which also hides any widget this position had before.
        bool hide = true;
        if (decompose && it != null)
        {
            hide = false;
            EQItemData data = null;
            // A widget is created once per position and reused on later calls.
            if (!AllItemDataInBag.TryGetValue(pos, out data))
            {
                data = Global.AddWidget<EQItemData>(bagItem_grid.transform, eqitemprefab_pref);
                AllItemDataInBag.Add(pos, data);
            }
            GameObjectExpand.AFShow(data.gameObject);
            data.InitPos(pos, false);
            if (!isOpenDepose)
                GameObjectExpand.AFHide(data.select_go);
            bagItem_grid.Reposition();
        }
        if (AllItemDataInBag.ContainsKey(pos) && AllItemDataInBag[pos].gameObject.activeSelf == hide)
            AllItemDataInBag[pos].gameObject.SetActive(!hide);
    }

    void Add_DecomposeItem(object param)
    {
        int pos = (int)param;
        RefreshItem(pos, true);
    }
    /// <summary>
    /// Does nothing outside decompose mode; updates both the parameter's flag and the select marker
    /// of the first cell showing the item at pos, then stops.
    /// </summary>
    void RefreshItem(int pos, bool isShow)
    {
        if (!isOpenDepose)
            return;
        for (int i = 0; i < item_tf.childCount; i++)
        {
            roleBagItemView view = item_tf.GetChild(i).GetComponent<roleBagItemView>();
            if (view != null && view.GetParam().it != null && view.GetParam().it.mPosition == pos)
            {
                view.GetParam().isSelect = isShow;
                view.SetSelectGo(isShow);
                return;
            }
        }
    }

    void Remove_DecomposeItem(object param)
    {
        int pos = (int)param;
        RefreshItem(pos, false);
    }
    /// <summary>
    /// Auto-selects equipment from filter limits; a missing key means -1, no limit. A selected item
    /// that exceeds a limit and an unselected one within all limits are flipped by clicking their
    /// cell. Example with level 60 only: selected need_level 70 is dropped, unselected need_level
    /// 50 is added. With no level or quality limit, every selected non-god-power item is dropped.
    /// God-power equipment uses phase instead.
    /// </summary>
    void NewUpdate_DecomposeEquip(object param)
    {
        var dic = (Dictionary<string, int>)param;
        int level = -1;
        int quality = -1;
        int phase = -1;
        if (dic.ContainsKey("level"))
        {
            level = dic["level"];
        }
        if (dic.ContainsKey("quality"))
        {
            quality = dic["quality"];
        }
        if (dic.ContainsKey("phase"))
        {
            phase = dic["phase"];
        }
        for (int i = 0; i < bagParamList.Count; i++)
        {
            var p = bagParamList[i];
            if (p.it != null)
            {
                var type_id = p.it.mTypeID;
                if (p.it._DB != null && !p.it._DB._decompose.Equals("-1") && InterItemDef.IsEquip(type_id))
                {
                    bool isRefresh = false;
                    if (p.isSelect)
                    {
                        if (InterItemDef.IsGodPowerEquip(type_id))
                        {
                            if (phase == -1 || p.it._DB._phase > phase)
                            {
                                isRefresh = true;
                            }
                        }
                        else if (level > -1 || quality > -1)
                        {

                            if ((level > -1 && p.it._DB._need_level > level) || (quality > -1 && p.it._DB._quality > quality))
                            {
                                isRefresh = true;
                            }
                        }
                        else
                        {
                            isRefresh = true;
                        }
                    }
                    else
                    {
                        if (InterItemDef.IsGodPowerEquip(p.it._DB._item_id))
                        {
                            if (phase > -1 && p.it._DB._phase <= phase)
                            {
                                isRefresh = true;
                            }
                        }
                        else if (level > -1 || quality > -1)
                        {
                            if (((level == -1 || p.it._DB._need_level <= level)
                                 && (quality == -1 || p.it._DB._quality <= quality)))
                            {
                                isRefresh = true;
                            }
                        }
                    }
                    if (isRefresh)
                    {
                        // Only cells currently under item_tf can be found, so a matching item with
                        // no cell keeps its state.
                        for (int j = 0; j < item_tf.childCount; j++)
                        {
                            roleBagItemView view = item_tf.GetChild(j).GetComponent<roleBagItemView>();
                            if (view.GetParam().it != null && view.GetParam().it.mPosition == p.it.mPosition)
                            {
                                view.OnClickItem(null);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Applies the same flip rule as NewUpdate_DecomposeEquip to the active EQItemData widgets,
    /// reading selection from select_go, item data from mItems and the item table, and flipping
    /// through On_Click.
    /// </summary>
    void Update_DecomposeEquip(object param)
    {
        var dic = (Dictionary<string, int>)param;
        int level = -1;
        int quality = -1;
        int phase = -1;
        if (dic.ContainsKey("level"))
        {
            level = dic["level"];
        }
        if (dic.ContainsKey("quality"))
        {
            quality = dic["quality"];
        }
        if (dic.ContainsKey("phase"))
        {
            phase = dic["phase"];
        }
        foreach (var v in AllItemDataInBag)
        {
            if (!v.Value.gameObject.activeSelf)
            {
                continue;
            }
            int pos = v.Key;
            if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
            {
                InterItem it = Global.mInterClient.mMainCharacter.mItems[pos] as InterMsg.InterItem;

                itemdefDB it_db = JsonDB.Get_itemdefDB(it.mTypeID);
                if (it_db != null && !it_db._decompose.Equals("-1") && InterItemDef.IsEquip(it.mTypeID))
                {
                    bool isUpdate = false;
                    if (v.Value.select_go.activeSelf)
                    {
                        if (InterItemDef.IsGodPowerEquip(it_db._item_id))
                        {
                            if (phase == -1 || it_db._phase > phase)
                            {
                                isUpdate = true;
                            }
                        }
                        else if (level > -1 || quality > -1)
                        {
                            if ((level > -1 && it_db._need_level > level) || (quality > -1 && it_db._quality > quality))
                            {
                                isUpdate = true;
                            }
                        }
                        else
                        {
                            isUpdate = true;
                        }
                    }
                    else
                    {
                        if (InterItemDef.IsGodPowerEquip(it_db._item_id))
                        {
                            if (phase > -1 && it_db._phase <= phase)
                            {
                                isUpdate = true;
                            }
                        }
                        else if (level > -1 || quality > -1)
                        {
                            if (((level == -1 || it_db._need_level <= level)
                                 && (quality == -1 || it_db._quality <= quality)))
                            {
                                isUpdate = true;
                            }
                        }
                    }
                    if (isUpdate)
                    {
                        v.Value.On_Click();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Resets to the all tab, which rebuilds IndexDic and broadcasts the type, and snaps the button
    /// panel to the origin without a tween.
    /// </summary>
    void InitDefault()
    {
        mShowType = (int)ShowType.easb_Normal;
        buttonAnim_tf.localPosition = Vector3.zero;
        GameObjectExpand.AFShow(showMarket_go);
        GameObjectExpand.AFShow(singleShop_go);

        ChangeButton();


    }

    void ChangeButton()
    {
        SetButtonBG();

    }

    /// <summary>
    /// The button whose index equals mShowType gets the selected sprite and font color; every other
    /// button gets the unselected pair.
    /// </summary>
    void SetButtonBG()
    {
        for (int i = 0; i < mButtonBG.Count; i++)
        {
            if (i == mShowType)
            {
                mButtonBG[i].spriteName = SelectedButtonName;

                mButtonFont[i].color = SelectedButtonFont;
            }
            else
            {
                mButtonBG[i].spriteName = unSelectedButtonName;
                mButtonFont[i].color = unSelectedButtonFont;
            }


        }
    }

    void Click_Decompose(bool decompose)
    {
        isOpenDepose = decompose;
        ChangeButton();
    }

    /// <summary>
    /// Reached from CloseQuickSellClick and the buy-click message; leaves decompose mode and
    /// rebuilds so selections are cleared.
    /// </summary>
    void Shop_Buy(object param)
    {
        Click_Decompose(false);
        SetShowList();
    }

    void Shop_Sell(object param)
    {
        Click_Decompose(true);
        SetShowList();
    }

    /// <summary>
    /// Disables any running position tween first; TweenPosition.Begin starts from the current
    /// position, so from is set afterwards to make the slide run from the given point. It takes 0.1
    /// seconds and plays once by default.
    /// </summary>
    void PlayAnim(GameObject obj, Vector3 from, Vector3 to, float time = 0.1f, float delay = 0, UITweener.Style style = UITweener.Style.Once)
    {
        StopAnim(obj);
        var tweener = TweenPosition.Begin(obj, time, to);
        tweener.from = from;
        tweener.to = to;
        tweener.delay = delay;
        tweener.style = style;
    }
    void StopAnim(GameObject obj)
    {
        if (obj.GetComponent<TweenPosition>() != null)
        {
            obj.GetComponent<TweenPosition>().enabled = false;
        }
    }

    /// <summary>
    /// Expects the dictionary built by the GameObject overload; without "this" it returns before
    /// the click sound. The type comes from the clicked object's name, so a name that is not a
    /// number parses to -1 and shows nothing, while every parsed tab shows the same "E_B_L_10613"
    /// tip.
    /// </summary>
    void OnClickGoStronger(object param)
    {
        if (param != null)
        {
            var dic = (Dictionary<string, object>)param;
            object objThis = null;
            EquipBagView uiObj;
            if (dic.TryGetValue("this", out objThis))
            {
                uiObj = (EquipBagView)objThis;
            }
            else
            {
                return;
            }

            PlaySound();

            if (dic.ContainsKey("type"))
            {
                int type = AFUtil.ParseInt(dic["type"].ToString(), -1);
                if (type != -1)
                    switch ((AFUtil.SubTab)type)
                    {
                        case AFUtil.SubTab.gs_tab_qianghua:
                            Global.Alert(Global.GetTip("E_B_L_10613"));
                            break;
                        case AFUtil.SubTab.gs_tab_dazao:
                            Global.Alert(Global.GetTip("E_B_L_10613"));
                            break;
                        case AFUtil.SubTab.gs_tab_hunshi:
                            Global.Alert(Global.GetTip("E_B_L_10613"));
                            break;
                        default:
                            Global.Alert(Global.GetTip("E_B_L_10613"));
                            break;
                    }
            }
        }

    }

    /// <summary>
    /// param is the changed InterItem; only a position that already has a widget is redrawn.
    /// </summary>
    void Process_Item_Extra_Param_Common_Change_Ntfy(object param)
    {
        var pos = (InterItem)param;
        if (pos != null)
        {
            EQItemData data = null;
            if (AllItemDataInBag.TryGetValue(pos.mPosition, out data))
            {
                data.InitPos(pos.mPosition, false);
            }
        }
    }

    /// <summary>
    /// Acts only on the bag-cell price reply from the bag window; the dictionary must hold
    /// "windowid", "talkid" and "msg", and a null stream is ignored. A positive price opens a
    /// confirm tip, and its right button sends the purchase with the quoted buyNum.
    /// </summary>
    void CommonLuaMsg(object param)
    {
        var dic = (Dictionary<object, object>)param;
        int windowId = (int)dic["windowid"];
        int talkId = (int)dic["talkid"];
        Stream stream = (Stream)dic["msg"];

        if (stream != null)
        {
            if (windowId == (int)PkgDef_EnumID.ENetPkg_BikeBag)
            {
                if (talkId == (int)PkgDef_EnumID.ENMsg_BikeBagSystem_S_C_buy_bagCell_price)
                {
                    var cost = Global.ProtoDeserialize<bagdepotsystem.s_c_buy_bagCell_price>(stream);
                    if (cost.costDiamond > 0)
                    {
                        TipParam tp = new TipParam();
                        tp.Title = Global.GetTip("A_U_G_P_L_10119");
                        tp.Text = Global.GetTip("ID_BAG_LOCK_ITEM_INFO3", cost.costDiamond, cost.buyNum);
                        tp.RCallBack = delegate ()
                        {
                            // The purchase goes ahead when either balance alone covers the cost:
                            // with cost 50, bound 30 and unbound 80, 80 is not below 50, so it
                            // proceeds; when both are short, the tip offers the recharge panel
                            // instead.
                            if (Global.mInterClient.mMainCharacter.mDiamondBind < cost.costDiamond && Global.mInterClient.mMainCharacter.mDiamond < cost.costDiamond)
                            {
                                TipParam tp2 = new TipParam();
                                tp2.Title = Global.GetTip("A_U_G_P_L_10119");
                                tp2.Text = Global.GetTip("TIP_MATERIAL_MONEY_NOT_ENOUGH");
                                tp2.LButtonFont = Global.GetTip("C_cancel2");
                                tp2.RButtonFont = Global.GetTip("Sure_tip2");
                                tp2.RCallBack = delegate ()
                                { SystemOpenUtil.OpenPanel((int)eSystemId.ChongZhi, 2); };
                                MsgDispatch.SendMsg(NotifyDef.COMMON_TIPS, tp2);
                                return;
                            }
                            var firstSelect = new bagdepotsystem.c_s_buy_bagCell_confirm();

                            firstSelect.buyNum = cost.buyNum;

                            Global.SendLuaMsg("bagdepot", (int)PkgDef_EnumID.ENMsg_BikeBagSystem_c_s_buy_bagCell_confirm, firstSelect);

                        };
                        MsgDispatch.SendMsg(NotifyDef.COMMON_TIPS, tp);
                    }
                }
            }
        }

    }
}
