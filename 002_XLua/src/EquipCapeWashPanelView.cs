/*
 * Drives a Unity panel for washing cape equipment. It lists the item held in mItems under key -42,
 * and also the cape items in the bag when the show-bag toggle is on. When a row is picked, the
 * panel shows that item's current wash entries and any pending replacement entries, along with the
 * gold, material and auto-buy costs of washing and of locking entries. InitEquipItem builds a
 * pooled list of rows and triggers ItemClick on a default row. SelectUpgradeEquipItem is the
 * handler for the selection message; it fills the attribute rows and then calls ShowConsume. The
 * lock state kept in the left attribute rows is shared: ShowConsume counts it for the lock cost,
 * and WashClick sends it with the wash request. Message handlers are registered in Awake and must
 * be removed in OnDestroy using the same delegates.
 */
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using System;
using DG.Tweening;
using AllaNor;
using InterMsg;
using ProtoBuf;

public class EquipCapeWashPanelView : CustomBehavior
{
    public GameObject contentPanel_go;
    public Transform noEquipItemTips_tf;
    public UISprite arrow_spr;
    public GameObject lockMatPane_go;
    public GameObject washMatPanel_go;
    public GameObject help_go;
    public GameObject canNotWashTips_go;
    public UISprite washAutoBuyMoney_spr;
    public UILabel oldPower_lbl;
    public GameObject wash_go;
    public GameObject save_go;
    public UILabel lockAutoBuyMoney_lbl;
    public UISprite lockAutoBuyMoney_spr;
    public Transform lockNeedMat_tf;
    public UILabel lockNeedMatName_lbl;
    public UILabel washNeedMoney_lbl;
    public UISprite washNeedMoney_spr;
    public UILabel washAutoBuyMoney_lbl;
    public Transform washNeedMat_tf;
    public UILabel washNeedMatName_lbl;
    public GameObject autoBuy_go;
    public GameObject autoBuyFlag_go;
    public UIGrid washOldAttrItem_grid;
    public GameObject newAttrPanel_go;
    public UILabel newPower_lbl;
    public UIGrid washNewAttrItem_grid;   
    public GameObject showBag_go;
    public GameObject showBagFlag_go;
    public UIScrollView equipItem_sv;
    public UIGrid equipItem_grid;
    public Transform itemSelect_tf;
    public GameObject EquipUpgradeEQItem_pref;
    public GameObject EquipCapeWashAttrItem_pref;

    /// <summary>
    /// Mirrors showBagFlag_go and is persisted per role in PlayerPrefs under showBagItemKey as 1 or
    /// 0.
    /// </summary>
    private bool isShowBagItem;
    private string showBagItemKey;

    /// <summary>
    /// Currently selected row, null until the first selection; ShowConsume, NotifyItemChange,
    /// WashClick and SaveClick all read it.
    /// </summary>
    private EquipUpgradeEQItemView selectEquipItem;
    /// <summary>
    /// Pooled rows: rows beyond the count in use are hidden rather than destroyed, so later
    /// refreshes reuse them by index.
    /// </summary>
    private List<EquipUpgradeEQItemView> leftEquipItemList = new List<EquipUpgradeEQItemView>();
    /// <summary>
    /// Rows for the current entries; their lock state drives both the lock cost and the lock
    /// indices sent on wash. rightAttrItemList holds the pending replacement entries.
    /// </summary>
    private List<EquipCapeWashAttrItemView> leftAttrItemList = new List<EquipCapeWashAttrItemView>();
    private List<EquipCapeWashAttrItemView> rightAttrItemList = new List<EquipCapeWashAttrItemView>();
    /// <summary>
    /// Created on the first ShowConsume that needs it, then rebuilt in place through Create on
    /// later calls.
    /// </summary>
    private PubItemView washNeedMatItemView;
    private PubItemView lockNeedMatItemView;

    /// <summary>
    /// int.MaxValue means no preferred item; Init replaces it when given a parameter, and
    /// InitEquipItem compares it against each item's mPosition.
    /// </summary>
    private int defaultPos = int.MaxValue;
    /// <summary>
    /// washPower of the last washable selection, compared with washTempPower to choose the arrow
    /// sprite; it is only updated when the quality has a wash table entry.
    /// </summary>
    private long nowPower;

 
    //add UIListeners
    void AddUIListeners()
    {
		// Plain assignment, so each listener replaces any onClick delegate already on that object.
		UIEventListener.Get (wash_go).onClick = WashClick;
		UIEventListener.Get (save_go).onClick = SaveClick;
		UIEventListener.Get (autoBuy_go).onClick = AutoBuyClick;
		UIEventListener.Get (showBag_go).onClick = ShowBagClick;
        UIEventListener.Get(help_go).onClick = HelpClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener("EquipUpgradeViewData_SelectUpgradeEquipItem", SelectUpgradeEquipItem);
        MsgDispatch.AddListener("EquipUpgradeViewData_EquipCapeWashAttrLockChange", EquipCapeWashAttrLockChange);

        MsgDispatch.AddListener(1000003, NotifyItemChange);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
    }

  
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("EquipUpgradeViewData_SelectUpgradeEquipItem", SelectUpgradeEquipItem);
        MsgDispatch.RemoveListener("EquipUpgradeViewData_EquipCapeWashAttrLockChange", EquipCapeWashAttrLockChange);
        MsgDispatch.RemoveListener(1000003, NotifyItemChange);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, OnUpdateRedPointTip);
    }

    /// <summary>
    /// Loads the show-bag preference before building anything. On a role's first visit it defaults
    /// to shown and stores 1. The key includes the role ID, so each character keeps its own
    /// setting.
    /// </summary>
    void Awake()
    {
        //读取幻化材料显示开关值
        showBagItemKey = Global.mInterClient.mMainCharacter.roleID.ToString() + "_EquipCapeWashShowBag";
        if (PlayerPrefs.HasKey(showBagItemKey))
        {
            isShowBagItem = PlayerPrefs.GetInt(showBagItemKey) == 1;
        }
        else
        {
            isShowBagItem = true;
            PlayerPrefs.SetInt(showBagItemKey, 1);
        }
        showBagFlag_go.SetActive(isShowBagItem);
        
        // Auto-buy always starts off when the panel is created; unlike show-bag, it is not
        // persisted.
        GameObjectExpand.AFHide(autoBuyFlag_go);

        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// A non-null param must be a boxed int, or the cast throws. RefreshRedPoint runs after
    /// InitEquipItem so that rows created there also get the flag.
    /// </summary>
    public override void Init(object param)
    {
        if (param != null)
        {
            defaultPos = (int)param;
        }

        InitEquipItem();

        RefreshRedPoint();
    }

    /// <summary>
    /// i counts the rows in use: first the -42 item, then the bag capes. Row i is reused when it
    /// exists and created otherwise. The default row is the first row, replaced by any later row
    /// whose mPosition equals defaultPos, so the last match wins.
    /// </summary>
    private void InitEquipItem()
    {
        EquipUpgradeEQItemView defaultEquipItemView = null;
        int i = 0;

        // 初始化装备部分 //defaultPos 不为int.MaxValue时,默认选中装备
        if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(-42))
        {
            InterMsg.InterItem item = (InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[-42];
            // Reuse-or-create: if i equals the pool size, a new row is added, so
            // leftEquipItemList[i] below is always valid.
            if (i >= leftEquipItemList.Count)
            {
                EquipUpgradeEQItemView equipItemView = Global.AddWidget<EquipUpgradeEQItemView>(equipItem_grid.transform, EquipUpgradeEQItem_pref);
                leftEquipItemList.Add(equipItemView);
            }
            else
            {
                GameObjectExpand.AFShow(leftEquipItemList[i].gameObject);
            }
            leftEquipItemList[i].InitItem(item, EquipUpgradeItemShowType.CapeWash, null);
            equipItem_grid.Reposition();

            // Example: with defaultPos at int.MaxValue, only the first row is taken; with
            // defaultPos 5, a later row at position 5 overrides it.
            if (defaultEquipItemView == null || item.mPosition == defaultPos)
            {
                defaultEquipItemView = leftEquipItemList[i];
            }

            i++;
        }
        if (isShowBagItem)
        {
            //初始化背包中装备 左边
            foreach (InterMsg.InterItem item in Global.mInterClient.BagItemDic.Values)
            {
                if (InterMsg.InterItemDef.IsCapeEquip(item.mTypeID))
                {
                    if (i >= leftEquipItemList.Count)
                    {
                        EquipUpgradeEQItemView equipItemView = Global.AddWidget<EquipUpgradeEQItemView>(equipItem_grid.transform, EquipUpgradeEQItem_pref);
                        leftEquipItemList.Add(equipItemView);
                    }
                    else
                    {
                        GameObjectExpand.AFShow(leftEquipItemList[i].gameObject);
                    }
                    leftEquipItemList[i].InitItem(item, EquipUpgradeItemShowType.CapeWash, null);
                    equipItem_grid.Reposition();

                    if (defaultEquipItemView == null || item.mPosition == defaultPos)
                    {
                        defaultEquipItemView = leftEquipItemList[i];
                    }

                    i++;
                }
            }
        }

        // Both cost panels are shown only when at least one row was filled.
        lockMatPane_go.SetActive(i > 0);
        washMatPanel_go.SetActive(i > 0);
        //隐藏装备窗口中没有装备的物品
        for (int k = i; k < leftEquipItemList.Count; k++)
        {
            GameObjectExpand.AFHide(leftEquipItemList[k].gameObject);
        }
        if (defaultEquipItemView != null)
        {
            GameObjectExpand.AFShow(contentPanel_go);
            // Selecting the default row here is what fills the right side, and the list is then
            // scrolled so that row is visible.
            defaultEquipItemView.ItemClick(defaultEquipItemView.itemClick_go);
            equipItem_sv.verticalScrollBar.value = Global.GetScrollBarValue(equipItem_grid, equipItem_sv, defaultEquipItemView.transform);
        }
        else
        {
            GameObjectExpand.AFHide(contentPanel_go);
            // With no rows, the content is hidden and a not-enough tip is shown under
            // noEquipItemTips_tf instead.
            Global.uiMsgReceive.AddNotEnoughTips(Global.GetTip("E_dress_equip"), noEquipItemTips_tf, "");
        }
    }

    void SelectUpgradeEquipItem(object param)
    {
        // sameSelect is true when the same row is chosen again, for example when NotifyItemChange
        // refreshes it, and it is passed through to each InitData.
        bool sameSelect = false;
        EquipUpgradeEQItemView equipItemView = (EquipUpgradeEQItemView)param;
        if (selectEquipItem == equipItemView)
        {
            sameSelect = true;
        }
        selectEquipItem = equipItemView;

        // The selection marker is reparented under the chosen row so it follows that row, then its
        // transform is reset.
        itemSelect_tf.parent = selectEquipItem.transform;
        TransformExpand.AFReset(itemSelect_tf);
        GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);

        InterMsg.InterItem item = selectEquipItem.ItemIt;
        if (item == null)
        {
            // Returns before ShowConsume, so the previous attribute rows and costs stay on screen.
            return;
        }

        if (item.mCapeDataParam != null)
        {
            int defaultIndex = 0;
            // A quality with a wash table entry counts as washable; otherwise the can-not-wash tip
            // is shown and the power label is cleared.
            if (JsonDB.Get_EquipCapeWashDB(item._DB._quality) != null)
            {
                //可洗
                GameObjectExpand.AFHide(canNotWashTips_go);
                oldPower_lbl.text = Global.GetTip("P&E_C_W_P&7", new object[] { item.mCapeDataParam.washPower });
                nowPower = item.mCapeDataParam.washPower;

                //设置原始词条
                for (int k = 0; k < item.mCapeDataParam.washDataList.Count; k++)
                {
                    UtilCapeWashDataParam washData = item.mCapeDataParam.washDataList[k];
                    // Same reuse-or-create pooling as the equipment list, indexed by defaultIndex.
                    if (defaultIndex >= leftAttrItemList.Count)
                    {
                        EquipCapeWashAttrItemView leftAttrItemView = Global.AddWidget<EquipCapeWashAttrItemView>(washOldAttrItem_grid.transform, EquipCapeWashAttrItem_pref);
                        leftAttrItemList.Add(leftAttrItemView);
                    }
                    else
                    {
                        GameObjectExpand.AFShow(leftAttrItemList[defaultIndex].gameObject);
                    }
                    washOldAttrItem_grid.Reposition();
                    leftAttrItemList[defaultIndex].InitData(washData, true, sameSelect);
                    defaultIndex++;
                }
            }
            else
            {
                //装备品质不能洗
                GameObjectExpand.AFShow(canNotWashTips_go);
                oldPower_lbl.text = "";
            }
            // activeInHierarchy is used, so the panels also turn on if the tip is inactive only
            // because a parent is inactive.
            lockMatPane_go.SetActive (!canNotWashTips_go.activeInHierarchy);
            washMatPanel_go.SetActive  (!canNotWashTips_go.activeInHierarchy);
            //隐藏未使用的
            for (int k = defaultIndex; k < leftAttrItemList.Count; k++)
            {
                GameObjectExpand.AFHide(leftAttrItemList[k].gameObject);
            }


            //存在替换属性
            if (item.mCapeDataParam.washTempPower > 0)
            {
                GameObjectExpand.AFShow(newAttrPanel_go);
                GameObjectExpand.AFShow(save_go);

                newPower_lbl.text = Global.GetTip("P&E_C_W_P&7", new object[] { item.mCapeDataParam.washTempPower });

                // Example: nowPower 1200 against a temp power of 1500 gives the first sprite,
                // while equal or lower power gives the second.
                if (nowPower < item.mCapeDataParam.washTempPower)
                {
                    arrow_spr.spriteName = "img_yc_tsjt";
                }
                else
                {
                    arrow_spr.spriteName = "img_yc_tsjt2";
                }
                arrow_spr.MakePixelPerfect();

                //设置替换词条
                defaultIndex = 0;
                for (int j = 0; j < item.mCapeDataParam.washDataTempList.Count; j++)
                {
                    UtilCapeWashDataParam washData = item.mCapeDataParam.washDataTempList[j];
                    if (defaultIndex >= rightAttrItemList.Count)
                    {
                        EquipCapeWashAttrItemView rightAttrItemView = Global.AddWidget<EquipCapeWashAttrItemView>(washNewAttrItem_grid.transform, EquipCapeWashAttrItem_pref);
                        rightAttrItemList.Add(rightAttrItemView);
                    }
                    else
                    {
                        GameObjectExpand.AFShow(rightAttrItemList[defaultIndex].gameObject);
                    }
                    washNewAttrItem_grid.Reposition();
                    rightAttrItemList[defaultIndex].InitData(washData, false, sameSelect);
                    defaultIndex++;
                }
                //隐藏未使用的
                for (int k = defaultIndex; k < rightAttrItemList.Count; k++)
                {
                    GameObjectExpand.AFHide(rightAttrItemList[k].gameObject);
                }
            }
            else
            {
                GameObjectExpand.AFHide(newAttrPanel_go);
                GameObjectExpand.AFHide(save_go);
            }
        }

        ShowConsume();
    }

    /// <summary>
    /// Recomputes every cost label from the selected item; it is called after a selection, a lock
    /// toggle and an auto-buy toggle. Only the first entry of _washConsume and of _lockConsume is
    /// used. It does nothing until a selected item with mCapeDataParam exists.
    /// </summary>
    private void ShowConsume()
    {
        if (selectEquipItem == null || selectEquipItem.ItemIt == null || selectEquipItem.ItemIt.mCapeDataParam == null)
        {
            return;
        }

        EquipCapeUpLevelDB equipCapeUpLevelDB = JsonDB.Get_EquipCapeUpLevelDB(InterMsg.InterItemDef.GetCapeUpLevelDBId(selectEquipItem.ItemIt.mTypeID, selectEquipItem.ItemIt.mCapeDataParam.level));
        if (equipCapeUpLevelDB != null)
        {
            washNeedMoney_lbl.text = equipCapeUpLevelDB._washConsume.ToString();
            // Gold is shown in the enough or not-enough colour depending on mGold against the wash
            // cost.
            washNeedMoney_lbl.color = ColorFormatHelper.GetEnoughColor(Global.mInterClient.mMainCharacter.mGold >= equipCapeUpLevelDB._washConsume);
        }

        EquipCapeWashDB equipCapeWashDB = JsonDB.Get_EquipCapeWashDB(selectEquipItem.ItemIt._DB._quality);
        if (equipCapeWashDB != null)
        {
            if (equipCapeWashDB._washConsume.Length > 0)
            {
                //洗练材料
                int itemTypeId = equipCapeWashDB._washConsume[0]._key;
                int itemNum = equipCapeWashDB._washConsume[0]._value;
                UtilItemParam utilItemParam = new UtilItemParam();
                utilItemParam.mParent = washNeedMat_tf;
                utilItemParam.mTypeID = itemTypeId;
                utilItemParam.mZipNum = itemNum;
                utilItemParam.freshNum = true;
                utilItemParam.ShowNumInBag = true;
                if (washNeedMatItemView == null)
                {
                    washNeedMatItemView = Global.uiMsgReceive.CreatPubItem(utilItemParam);
                }
                else
                {
                    washNeedMatItemView.Create(utilItemParam);
                }
                itemdefDB itemDefDb = JsonDB.Get_itemdefDB(itemTypeId);
                if (itemDefDb != null)
                {
                    washNeedMatName_lbl.text = itemDefDb._name;
                    washNeedMatName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemDefDb._quality);
                }

                //购买洗练材料
                List<int> buyPriceList = InterMsg.InterItemDef.GetItemPriceInShop(itemTypeId);
                // buyPriceList[0] serves both as the sprite name and as the type ID of the item
                // counted as currency; buyPriceList[1] is the unit price.
                washAutoBuyMoney_spr.spriteName = buyPriceList[0] + "";
                int needNum = InterMsg.InterItemDef.GetItemNumInBag(itemTypeId);
                // needNum holds the bag count. Example: the wash needs 5, the bag has 2, and the
                // unit price is 10, giving 10 × 3 = 30; the colour then compares the bag count of
                // item buyPriceList[0] against 30. With auto-buy off or enough in the bag, 0 is
                // shown.
                if (autoBuyFlag_go.activeSelf && itemNum > needNum)
                {
                    //自动购买会影响 有钱判定
                    int totalBuyNum = buyPriceList[1] * (itemNum - needNum);
                    washAutoBuyMoney_lbl.text = (totalBuyNum).ToString();
                    washAutoBuyMoney_lbl.color = ColorFormatHelper.GetEnoughColor(InterMsg.InterItemDef.GetItemNumInBag(buyPriceList[0]) >= totalBuyNum);
                }
                else
                {
                    washAutoBuyMoney_lbl.text = 0 + "";
                    washAutoBuyMoney_lbl.color = ColorFormatHelper.GetEnoughColor(true);
                }
            }

            //锁定材料
            if (equipCapeWashDB._lockConsume.Length > 0)
            {
                int needLockNum = 0;
                //计算选择属性锁定数量
                for (int k = 0; k < leftAttrItemList.Count; k++)
                {
                    if (leftAttrItemList[k].gameObject.activeSelf &&
                        leftAttrItemList[k].lock_go.activeSelf &&
                        leftAttrItemList[k].IsLock)
                    {
                        needLockNum++;
                    }
                }

                int itemTypeId = equipCapeWashDB._lockConsume[0]._key;
                int itemNum = equipCapeWashDB._lockConsume[0]._value * needLockNum;
                UtilItemParam utilItemParam = new UtilItemParam();
                utilItemParam.mParent = lockNeedMat_tf;
                utilItemParam.mTypeID = itemTypeId;
                utilItemParam.mZipNum = itemNum;
                utilItemParam.freshNum = true;
                utilItemParam.ShowNumInBag = true;
                if (lockNeedMatItemView == null)
                {
                    lockNeedMatItemView = Global.uiMsgReceive.CreatPubItem(utilItemParam);
                }
                else
                {
                    lockNeedMatItemView.Create(utilItemParam);
                }
                itemdefDB itemDefDb = JsonDB.Get_itemdefDB(itemTypeId);
                if (itemDefDb != null)
                {
                    lockNeedMatName_lbl.text = itemDefDb._name;
                    lockNeedMatName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemDefDb._quality);
                }

                //购买锁定材料
                List<int> buyPriceList = InterMsg.InterItemDef.GetItemPriceInShop(itemTypeId);
                lockAutoBuyMoney_spr.spriteName = buyPriceList[0] + "";
                int needNum = InterMsg.InterItemDef.GetItemNumInBag(itemTypeId);
                if (autoBuyFlag_go.activeSelf && itemNum > needNum)
                {
                    int totalBuyNum = buyPriceList[1] * (itemNum - needNum);
                    lockAutoBuyMoney_lbl.text = (totalBuyNum).ToString();
                    lockAutoBuyMoney_lbl.color = ColorFormatHelper.GetEnoughColor(InterMsg.InterItemDef.GetItemNumInBag(buyPriceList[0]) >= totalBuyNum);
                }
                else
                {
                    lockAutoBuyMoney_lbl.text = 0 + "";
                    lockAutoBuyMoney_lbl.color = ColorFormatHelper.GetEnoughColor(true);
                }
            }
        }
    }

    /// <summary>
    /// Unlocking is always allowed. Locking is refused when it would leave no unlocked visible
    /// entry. Example: 4 visible with 3 locked gives 4 − 3 = 1, so the alert is shown and nothing
    /// changes. This count ignores lock_go, unlike ShowConsume.
    /// </summary>
    void EquipCapeWashAttrLockChange(object param)
    {
        EquipCapeWashAttrItemView attrItemView = (EquipCapeWashAttrItemView)param;
        //判断界面上可洗数量是否为1
        if (!attrItemView.IsLock)
        {
            int visibleCount = 0;
            int lockedCount = 0;
            for (int i = 0; i < leftAttrItemList.Count; i++)
            {
                if (leftAttrItemList[i].gameObject.activeSelf)
                {
                    visibleCount++;
                }
                if (leftAttrItemList[i].gameObject.activeSelf && leftAttrItemList[i].IsLock)
                {
                    lockedCount++;
                }
            }
            //可练属性等于1 0不让锁定
            if(visibleCount-lockedCount<=1)
            {
                //提示 无法锁定
                Global.Alert(Global.GetTip("P&E_C_W_P&9"));
                return;
            }
        }
        attrItemView.SetLock(!attrItemView.IsLock);
        // Lock changes alter the lock cost, so the labels are recomputed right away.
        ShowConsume();
    }

    /// <summary>
    /// The param must be a dictionary with "position" and "typeID" keys, or the indexer throws.
    /// Only the selected row is refreshed; the left list is not rebuilt.
    /// </summary>
    void NotifyItemChange(object param)
    {
        Dictionary<string, int> itemInfoDic = (Dictionary<string, int>)param;
        int pos = itemInfoDic["position"];

        if (InterMsg.InterItemDef.IsCapeEquip(itemInfoDic["typeID"]) && 
            selectEquipItem != null && selectEquipItem.ItemIt.mPosition == pos)
        {
            //背包中列表的更新
            SelectUpgradeEquipItem(selectEquipItem);
        }
    }

    void OnUpdateRedPointTip(object param)
    {
        RefreshRedPoint();
    }

    /// <summary>
    /// One red-point state is applied to every pooled row, hidden ones included.
    /// </summary>
    private void RefreshRedPoint()
    {
        bool isShow = RedPointTipsData.HasRedPoint(104812);
        for (int i = 0; i < leftEquipItemList.Count; i++)
        {
            leftEquipItemList[i].CheckCapTrainRP(isShow);
        }
    }

    public void HelpClick(GameObject go)
    {
        Global.ShowHelp(216);
    }


    /// <summary>
    /// Sends the selected item's position, the auto-buy flag and the lock indices; the panel waits
    /// for item-change notifications to redraw.
    /// </summary>
    public void WashClick(GameObject go)
    {
        if (selectEquipItem == null || selectEquipItem.ItemIt == null)
        {
            return;
        }

        EquipSystem.C_S_CapeWash msg = new EquipSystem.C_S_CapeWash();
        msg.nCapePos = selectEquipItem.ItemIt.mPosition;
        msg.nAutoBuy = autoBuyFlag_go.activeSelf ? 1 : 0;
        for (int i = 0; i < leftAttrItemList.Count; i++)
        {
            //激活属性
            //锁定属性
            if (leftAttrItemList[i].gameObject.activeSelf &&
                leftAttrItemList[i].lock_go.activeSelf && 
                leftAttrItemList[i].IsLock)
            {
                // Indices are 1-based row positions: locked rows 0 and 2 are sent as 1 and 3.
                msg.nLockIndex.Add(i+1);
            }
        }
        Global.SendLuaMsg<EquipSystem.C_S_CapeWash>("EquipSystem", (int)EquipSystem.EquipSystemLuaEven.C_S_CapeWash, msg);

    }

    public void SaveClick(GameObject go)
    {
        if (selectEquipItem == null || selectEquipItem.ItemIt == null)
        {
            return;
        }
        EquipSystem.C_S_CapeSaveWashAttr msg = new EquipSystem.C_S_CapeSaveWashAttr();
        // Only the position is sent; the saved result is expected back through NotifyItemChange
        // like any item change.
        msg.nCapePos = selectEquipItem.ItemIt.mPosition;
       

        Global.SendLuaMsg<EquipSystem.C_S_CapeSaveWashAttr>("EquipSystem", (int)EquipSystem.EquipSystemLuaEven.C_S_CapeSaveWashAttr, msg);
    }
    //切换自动购买
    public void AutoBuyClick(GameObject go)
    {
        // activeSelf of autoBuyFlag_go is the only store of the auto-buy state, read by
        // ShowConsume and WashClick.
        autoBuyFlag_go.SetActive(!autoBuyFlag_go.activeSelf);

        ShowConsume();
    }

    public void ShowBagClick(GameObject go)
    {
        showBagFlag_go.SetActive(!showBagFlag_go.activeSelf);
        // The flag object is toggled first, and the field and stored preference are then taken
        // from it, so all three stay in step.
        isShowBagItem = showBagFlag_go.activeSelf;
        PlayerPrefs.SetInt(showBagItemKey, isShowBagItem ? 1 : 0);

        // Rebuilding reselects the default row, the first one or the one matching defaultPos, so
        // the earlier selection may not be kept.
        InitEquipItem();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
