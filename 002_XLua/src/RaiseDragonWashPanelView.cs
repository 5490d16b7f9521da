/*
 * Runs the dragon wash panel. On Start it sends request 102. A RaiseDragonPanel_WashOpenPanel
 * message then builds or reuses one item view per dragon, sorted by id, and selects one. Selecting
 * a dragon redraws the current attributes on the left and, when a pending result exists, the new
 * attributes on the right, then recalculates material and auto-buy costs. Lock toggles and the
 * auto-buy flag recalculate costs. The wash and save buttons send requests 103 and 104, and a
 * RaiseDragonPanel_Wash message copies the result into the selected item and reselects it.
 * Dispatcher listeners are added in Awake and removed in OnDestroy.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;
using XLua;
using AllaNor;
using RaiseDragons;

/// <summary>
/// 洗练面板.
/// </summary>
public class RaiseDragonWashPanelView : MonoBehaviour {

    [System.NonSerialized]
    public UIScrollView itemSv_sv;
    [System.NonSerialized]
    public UIGrid itemGrid_grid;


    [System.NonSerialized]
    public UILabel washAutoBuyMoney_lbl;
    [System.NonSerialized]
    public UISprite washAutoBuyMoney_spr;
    [System.NonSerialized]
    public Transform washNeedMat_tf;
    [System.NonSerialized]
    public UILabel washNeedMatName_lbl;
    /// <summary>
    /// 之前的战力.
    /// </summary>
    [System.NonSerialized]
    public UILabel oldPower_lbl;
    /// <summary>
    /// 之前的属性.
    /// </summary>
    [System.NonSerialized]
    public UIGrid washOldAttrItem_grid;

    /// <summary>
    /// 锁定.
    /// </summary>
    [System.NonSerialized]
    public UILabel lockAutoBuyMoney_lbl;
    [System.NonSerialized]
    public UISprite lockAutoBuyMoney_spr;
    [System.NonSerialized]
    public Transform lockNeedMat_tf;
    [System.NonSerialized]
    public UILabel lockNeedMatName_lbl;
    /// <summary>
    /// 洗练后的界面.
    /// </summary>
    [System.NonSerialized]
    public GameObject newAttrPanel_go;
    /// <summary>
    /// 新的战力.
    /// </summary>
    [System.NonSerialized]
    public UILabel newPower_lbl;
    [System.NonSerialized]
    public UISprite arrow_spr;
    /// <summary>
    /// 新的属性.
    /// </summary>
    [System.NonSerialized]
    public UIGrid washNewAttrItem_grid;

    /// <summary>
    /// 自动购买.
    /// </summary>
    [System.NonSerialized]
    public GameObject autoBuy_go;
    [System.NonSerialized]
    public GameObject autoBuyFlag_go;

    /// <summary>
    /// 洗炼消耗.
    /// </summary>
    [System.NonSerialized]
    public UISprite washNeedMoney_spr;
    [System.NonSerialized]
    public UILabel washNeedMoney_lbl;

    /// <summary>
    /// 保存按钮.
    /// </summary>
    [System.NonSerialized]
    public GameObject save_go;

    /// <summary>
    /// 洗练按钮.
    /// </summary>
    [System.NonSerialized]
    public GameObject wash_go;

    /// <summary>
    /// 帮助按钮.
    /// </summary>
    [System.NonSerialized]
    public GameObject help_go;

    /// <summary>
    /// 当前装备的不可洗练提示.
    /// </summary>
    [System.NonSerialized]
    public GameObject canNotWashTips_go;

    [System.NonSerialized]
    public Transform itemSelect_tf;

    [System.NonSerialized]
    public GameObject lockMatPane_go;

    [System.NonSerialized]
    public GameObject washMatPanel_go;

    [System.NonSerialized]
    public GameObject youData_go;
    [System.NonSerialized]
    public Transform not_tf;
    /// <summary>
    /// Created on the first SettingNoneTipShowState call, then reused for every later call.
    /// </summary>
    private GameObject None_go;

    [System.NonSerialized]
    public GameObject needMoney_go;

    /// <summary>
    /// One view per dragon, indexed in the same order as the sorted wash list. CreateDragonItem
    /// only reuses or appends entries; it never removes them.
    /// </summary>
    private List<RaiseDragonItemView> raiseDragonItemList = new List<RaiseDragonItemView>();

    /// <summary>
    /// Null until the first ChangeSelectItem call. Several methods (SettingNoneTipShowState,
    /// ChangeShowState, RefreshPanel) dereference it without a check.
    /// </summary>
    private RaiseDragonItemView curSelectItem = null;

    /// <summary>
    /// item预设对象.
    /// </summary>
    public RaiseDragonItemView RaiseDragonItem_pre;

    /// <summary>
    /// 洗练属性预设对象.
    /// </summary>
    public RaiseDragonWashAttrItemView RaiseDragonWashAttrItem_pre;

    /// <summary>
    /// Pooled attribute views for the current attributes. Views beyond the current attribute count
    /// are hidden rather than destroyed, so lock and cost loops must skip inactive entries.
    /// </summary>
    private List<RaiseDragonWashAttrItemView> leftAttrItemList = new List<RaiseDragonWashAttrItemView>();
    /// <summary>
    /// Pooled attribute views for the pending (unsaved) attributes, managed the same way as
    /// leftAttrItemList.
    /// </summary>
    private List<RaiseDragonWashAttrItemView> rightAttrItemList = new List<RaiseDragonWashAttrItemView>();

    /// <summary>
    /// Created on the first ShowConsume call that has wash material, then refreshed in place
    /// through Create.
    /// </summary>
    private PubItemView washNeedMatItemView;
    private PubItemView lockNeedMatItemView;

    /// <summary>
    /// Current wash power, kept so the pending power can be compared with it when choosing the
    /// arrow sprite.
    /// </summary>
    private long nowPower = 0;

    /// <summary>
    /// Set to true only when ChangeSelectItem receives the item that is already selected. It is
    /// then passed to every attribute view's InitData, so those views can tell a re-click from a
    /// switch to another dragon.
    /// </summary>
    private bool refreshData = false;

    /// <summary>
    /// Assigning onClick replaces any handler already attached to these objects rather than adding
    /// another one.
    /// </summary>
    private void AddUIListeners() {
        UIEventListener.Get(autoBuy_go).onClick = AutoBuyClick;
        UIEventListener.Get(save_go).onClick = SaveClick;
        UIEventListener.Get(wash_go).onClick = WashClick;
        UIEventListener.Get(help_go).onClick = HelpClick;
    }

    /// <summary>
    /// Each registration here must have a matching entry in RemoveListeners with the same key and
    /// handler.
    /// </summary>
    private void AddListeners() {
        MsgDispatch.AddListener("RaiseDragonItemClick", this.ChangeSelectItem);
        MsgDispatch.AddListener(RaiseDragonViewData.RaiseDragonPanel_WashOpenPanel, this.WashOpenPanel);
        MsgDispatch.AddListener(RaiseDragonViewData.RaiseDragonWashAttrLockChange, this.WashAttrLockChange);
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, this.OnUpdateRedPointTip);
        MsgDispatch.AddListener(RaiseDragonViewData.RaiseDragonPanel_Wash, this.Result_WashData);
    }

    private void RemoveListeners() {
        MsgDispatch.RemoveListener("RaiseDragonItemClick", this.ChangeSelectItem);
        MsgDispatch.RemoveListener(RaiseDragonViewData.RaiseDragonPanel_WashOpenPanel, this.WashOpenPanel);
        MsgDispatch.RemoveListener(RaiseDragonViewData.RaiseDragonWashAttrLockChange, this.WashAttrLockChange);
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, this.OnUpdateRedPointTip);
        MsgDispatch.RemoveListener(RaiseDragonViewData.RaiseDragonPanel_Wash, this.Result_WashData);
    }

    /// <summary>
    /// Hiding the flag makes auto-buy start off, so wash requests send nAutoBuy 0 until
    /// AutoBuyClick toggles it.
    /// </summary>
    private void Awake() {
        AddUIListeners();
        AddListeners();
        autoBuyFlag_go.AFHide();
    }

    private void Start() {
        // Asks for panel data with an empty payload. Nothing is drawn until a
        // RaiseDragonPanel_WashOpenPanel message reaches WashOpenPanel.
        Global.mInterClient.LuaMsg("RaiseDragons", 102, "");
    }

    private void OnDestroy() {
        // Unregistering stops the dispatcher from calling into this component after it is
        // destroyed.
        RemoveListeners();
    }

    /// <summary>
    /// 洗练面板消息接收.
    /// </summary>
    /// <param name="param"></param>
    public void WashOpenPanel(object param) {
        // The as cast silently ignores any payload that is not an S_C_WashPanel.
        S_C_WashPanel message = param as S_C_WashPanel;
        if (message != null) {
            CreateDragonItem(message.washList);
        }
    }

    public void Result_WashData(object param) {
        S_C_WashResult message = param as S_C_WashResult;
        if (message != null) {
            // A result is applied only when it belongs to the selected dragon; a result for any
            // other dragon is dropped.
            if (curSelectItem != null && curSelectItem.GetDB()._id == message.nDragonId) {
                curSelectItem.washInfo.nAfterWashCE = message.nAfterWashCE;
                curSelectItem.washInfo.nCurWashCE = message.nCurWashCE;
                // Both attribute lists are cleared before being refilled, so entries from the
                // previous wash cannot linger when the new list is shorter.
                curSelectItem.washInfo.curWashAttr.Clear();
                for (int i = 0; i < message.curWashAttr.Count; i++) {
                    curSelectItem.washInfo.curWashAttr.Add(message.curWashAttr[i]);
                }
                curSelectItem.washInfo.afterWashAttr.Clear();
                for (int i = 0; i < message.afterWashAttr.Count; i++) {
                    curSelectItem.washInfo.afterWashAttr.Add(message.afterWashAttr[i]);
                }
                curSelectItem.RefreshData2();
                // Passing the item that is already selected makes ChangeSelectItem set refreshData
                // to true before the panel redraws.
                ChangeSelectItem(curSelectItem);
            }
        }
    }

    private void SettingNoneTipShowState(bool showState = false) {
        if (None_go == null) {
            None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("LW_NONE_TIP", curSelectItem.GetGradeDB()._name), not_tf);
        }
        // The tip text is reset on every call because the grade name changes with the selected
        // dragon.
        None_go.GetComponent<NotEnoughTipsData>().SetTips(Global.GetTip("LW_NONE_TIP", curSelectItem.GetGradeDB()._name));
        // The data area and the "none" tip are mutually exclusive: showState true hides the data
        // and shows the tip.
        youData_go.SetActive(!showState);
        None_go.SetActive(showState);
    }

    /// <summary>
    /// 洗练属性锁定改变.
    /// </summary>
    private void WashAttrLockChange(object param) {
        // A direct cast, so any payload that is not an attribute view throws.
        RaiseDragonWashAttrItemView item = (RaiseDragonWashAttrItemView)param;
        // Only locking is checked; unlocking always goes through. Example: with 4 visible
        // attributes and 3 locked, 4 − 3 = 1, so locking the fourth is refused. At least one
        // visible attribute therefore stays unlocked.
        if (!item.IsLock) {
            int totalNum = 0;
            int lockNum = 0;
            for (int i = 0; i < leftAttrItemList.Count; i++) {
                if (leftAttrItemList[i].gameObject.activeSelf) totalNum++;
                if (leftAttrItemList[i].gameObject.activeSelf && leftAttrItemList[i].IsLock) lockNum++;
            }
            if (totalNum - lockNum <= 1) {
                Global.Alert(Global.GetTip("P&E_C_W_P&9"));
                return;
            }
        }
        item.SetLock(!item.IsLock);
        // The lock material cost scales with the number of locked attributes, so it is
        // recalculated after every toggle.
        ShowConsume();
    }

    /// <summary>
    /// 显示龙的图标.
    /// </summary>
    /// <param name="washInfo"></param>
    public void CreateDragonItem(List<WashInfo> washInfo) {
        // The first count views are re-initialised in place; any further entries get newly
        // instantiated views.
        int count = raiseDragonItemList.Count;
        RaiseDragonsOverviewDB drangon = null;
        // Sorts the caller's list in place by dragon id, so index i maps to the same view whenever
        // the same set of dragons arrives.
        washInfo.Sort(SortComparison);
        for (int i = 0; i < washInfo.Count; ++i) {
            drangon = JsonDB.Get_RaiseDragonsOverviewDB(washInfo[i].nDragonId);
            if (i < count) {
                raiseDragonItemList[i].InitItem(drangon, washInfo[i]);
                continue;
            }

            var item = Global.AddWidget<RaiseDragonItemView>(itemGrid_grid.transform, RaiseDragonItem_pre.gameObject);

            item.InitItem(drangon, washInfo[i]);
            this.raiseDragonItemList.Add(item);
        }

        // The first message selects index 0, the lowest dragon id. This assumes the list is not
        // empty; later messages click the current selection again.
        if (curSelectItem == null) {
            this.raiseDragonItemList[0].ClickItem();
        } else {
            curSelectItem.ClickItem();
        }
        RefreshRedPoint();
        // The grid is repositioned once, after all views are initialised and added.
        itemGrid_grid.Reposition();
    }

    /// <summary>
    /// 对比函数，用于排序.
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    public int SortComparison(WashInfo left, WashInfo right) {
        // Ascending by nDragonId; for example, ids 7 and 3 sort to 3, 7. Equal ids compare as 0.
        if (left.nDragonId < right.nDragonId) return -1;
        else if (left.nDragonId > right.nDragonId) return 1;
        return 0;
    }

    /// <summary>
    /// 改变选中的龙.
    /// </summary>
    /// <param name="param"></param>
    public void ChangeSelectItem(object param) {
        // Reset on every call so refreshData is true only for a re-click of the same item.
        refreshData = false;
        // A null payload is ignored and the panel is not redrawn.
        if (param != null) {
            if (curSelectItem == null) {
                curSelectItem = param as RaiseDragonItemView;
            } else {
                RaiseDragonItemView item = param as RaiseDragonItemView;
                if (item == curSelectItem) refreshData = true;
                curSelectItem = item;
            }
            // Moves the single shared selection marker under the selected item so it follows that
            // item.
            itemSelect_tf.parent = curSelectItem.transform;
            itemSelect_tf.AFReset();
            itemSelect_tf.gameObject.AFHideShow();
            RefreshPanel();
        }
    }

    /// <summary>
    /// 选中装备.
    /// </summary>
    /// <param name="param"></param>
    private void SelectUpgradeEquipItem(object param) {
        RaiseDragonItemView item = (RaiseDragonItemView)param;
        // Reads from curSelectItem rather than param; RefreshPanel passes that same item, so they
        // match.
        UtilRaiseDragonDataParam dataParam = curSelectItem.dataParam;
        if (dataParam != null) {
            int num = 0;
            // A wash entry is looked up by grade quality. When none exists, the dragon cannot be
            // washed: the tip is shown, the power text is cleared, and num stays 0, so every left
            // attribute view is hidden below.
            if (JsonDB.Get_RaiseDragonsWashDB(this.curSelectItem.GetGradeDB()._quality) != null) {
                canNotWashTips_go.AFHide();
                oldPower_lbl.text = Global.GetTip("P&E_C_W_P&7", dataParam.washPower);
                nowPower = dataParam.washPower;
                for (int i = 0; i < dataParam.washDataList.Count; i++) {
                    UtilRaiseDragonWashDataParam washData = dataParam.washDataList[i];
                    // The pool grows only when num reaches its size; otherwise the existing view
                    // at num is shown again.
                    if (num >= leftAttrItemList.Count) {
                        var attrItem = Global.AddWidget<RaiseDragonWashAttrItemView>(washOldAttrItem_grid.transform, RaiseDragonWashAttrItem_pre.gameObject);
                        leftAttrItemList.Add(attrItem);
                    } else {
                        leftAttrItemList[num].gameObject.AFShow();
                    }

                    washOldAttrItem_grid.Reposition();

                    // The last argument is true for the left (current) side; the right side passes
                    // false.
                    leftAttrItemList[num].InitData(washData, true, refreshData, true);
                    num++;
                }
            } else {
                canNotWashTips_go.AFShow();
                oldPower_lbl.text = "";
            }

            // The material panels follow the tip's activeInHierarchy. If the tip's parent is
            // inactive, the panels show even when the tip itself is active.
            lockMatPane_go.SetActive(!canNotWashTips_go.activeInHierarchy);
            washMatPanel_go.SetActive(!canNotWashTips_go.activeInHierarchy);

            for (int i = num; i < leftAttrItemList.Count; i++) {
                leftAttrItemList[i].gameObject.AFHide();
            }

            // A positive temporary power means an unsaved wash result exists, so the new-attribute
            // panel and the save button are shown.
            if (dataParam.washTempPower > 0) {
                newAttrPanel_go.AFShow();
                save_go.AFShow();
                newPower_lbl.text = Global.GetTip("P&E_C_W_P&7", dataParam.washTempPower);
                // img_jiantou3 is used only when the new power is higher, for example 1200 against
                // 1000. Equal or lower power uses img_jiantou4.
                if (nowPower < dataParam.washTempPower) {
                    arrow_spr.spriteName = "img_jiantou3";
                } else {
                    arrow_spr.spriteName = "img_jiantou4";
                }
                arrow_spr.MakePixelPerfect();

                num = 0;
                for (int i = 0; i < dataParam.washDataTempList.Count; i++) {
                    UtilRaiseDragonWashDataParam washData = dataParam.washDataTempList[i];
                    if (num >= rightAttrItemList.Count) {
                        var attrItem = Global.AddWidget<RaiseDragonWashAttrItemView>(washNewAttrItem_grid.transform, RaiseDragonWashAttrItem_pre.gameObject);
                        rightAttrItemList.Add(attrItem);
                    } else {
                        rightAttrItemList[num].gameObject.AFShow();
                    }

                    washNewAttrItem_grid.Reposition();

                    rightAttrItemList[num].InitData(washData, true, refreshData, false);
                    num++;
                }
                for (int i = num; i < rightAttrItemList.Count; i++) {
                    rightAttrItemList[i].gameObject.AFHide();
                }
            } else {
                newAttrPanel_go.AFHide();
                save_go.AFHide();
            }
        }
        // Runs even when dataParam is null; ShowConsume then returns at its own guard.
        ShowConsume();
    }

    /// <summary>
    /// 显示消耗.
    /// </summary>
    private void ShowConsume() {
        // Without a selection or its data there is nothing to price.
        if (curSelectItem == null || curSelectItem.dataParam == null) return;

        // The upgrade entry is keyed by dragon id and level. A positive wash cost shows the money
        // label, coloured by whether mYinzi covers it; a zero cost hides it.
        RaiseDragonsUpLevelDB upgradeDB = JsonDB.Get_RaiseDragonsUpLevelDB(InterMsg.InterItemDef.GetRaiseDragonUpLevelDBId(curSelectItem.GetDB()._id, curSelectItem.dataParam.level));
        if (upgradeDB != null) {
            if (upgradeDB._washConsume > 0) {
                washNeedMoney_lbl.text = upgradeDB._washConsume.ToString();
                washNeedMoney_lbl.color = ColorFormatHelper.GetEnoughColor((Global.mInterClient.mMainCharacter.mYinzi >= upgradeDB._washConsume), true);
                needMoney_go.AFShow();
            } else {
                needMoney_go.AFHide();
            }
        }

        RaiseDragonsWashDB washDB = JsonDB.Get_RaiseDragonsWashDB(curSelectItem.GetGradeDB()._quality);
        if (washDB != null) {
            // Only the first entry of the consume array is priced.
            if (washDB._washConsume.Length > 0) {
                int needItemID = washDB._washConsume[0]._key;
                int needCount = washDB._washConsume[0]._value;
                UtilItemParam param = new UtilItemParam();
                param.mParent = washNeedMat_tf;
                param.mTypeID = needItemID;
                param.mZipNum = needCount;
                param.freshNum = true;
                param.ShowNumInBag = true;
                if (washNeedMatItemView == null) {
                    washNeedMatItemView = Global.uiMsgReceive.CreatPubItem(param);
                } else {
                    washNeedMatItemView.Create(param);
                }
                itemdefDB itemdef = JsonDB.Get_itemdefDB(needItemID);
                if (itemdef != null) {
                    washNeedMatName_lbl.text = itemdef._name;
                    washNeedMatName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemdef._quality);
                }
                // priceList[0] is used both as the currency sprite name and as the item id whose
                // bag count is checked; priceList[1] is the unit price.
                List<int> priceList = InterMsg.InterItemDef.GetItemPriceInShop(needItemID);
                washAutoBuyMoney_spr.spriteName = priceList[0].ToString();
                int count = InterMsg.InterItemDef.GetItemNumInBag(needItemID);
                // The shortfall is charged only when auto-buy is on. Example: need 5, have 2, unit
                // price 10 gives 10 × 3 = 30. In every other case the label shows 0.
                if(autoBuyFlag_go.activeSelf&&needCount> count) {
                    int money = priceList[1] * (needCount - count);
                    washAutoBuyMoney_lbl.text = money.ToString();
                    washAutoBuyMoney_lbl.color = ColorFormatHelper.GetEnoughColor((InterMsg.InterItemDef.GetItemNumInBag(priceList[0]) >= money), true);
                } else {
                    washAutoBuyMoney_lbl.text = "0";
                    washAutoBuyMoney_lbl.color = ColorFormatHelper.GetEnoughColor(true, true);
                }
            }

            if (washDB._lockConsume.Length > 0) {
                int num = 0;
                // Counts only attributes that are visible, have an active lock control and are
                // locked. WashClick applies the same filter when it builds nLockIndex.
                for (int i = 0; i < leftAttrItemList.Count; i++) {
                    if (leftAttrItemList[i].gameObject.activeSelf) {
                        if (leftAttrItemList[i].lock_go.activeSelf) {
                            if (leftAttrItemList[i].IsLock) {
                                num++;
                            }
                        }
                    }
                }

                int needItemID = washDB._lockConsume[0]._key;
                // The per-lock cost is multiplied by the number of locks; for example, 2 per lock
                // with 3 locks gives 6. Zero locks give a need of 0.
                int needCount = washDB._lockConsume[0]._value*num;
                UtilItemParam param = new UtilItemParam();
                param.mParent = lockNeedMat_tf;
                param.mTypeID = needItemID;
                param.mZipNum = needCount;
                param.freshNum = true;
                param.ShowNumInBag = true;
                if (lockNeedMatItemView == null) {
                    lockNeedMatItemView = Global.uiMsgReceive.CreatPubItem(param);
                } else {
                    lockNeedMatItemView.Create(param);
                }
                itemdefDB itemdef = JsonDB.Get_itemdefDB(needItemID);
                if (itemdef != null) {
                    lockNeedMatName_lbl.text = itemdef._name;
                    lockNeedMatName_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemdef._quality);
                }
                List<int> priceList = InterMsg.InterItemDef.GetItemPriceInShop(needItemID);
                lockAutoBuyMoney_spr.spriteName = priceList[0].ToString();
                int count = InterMsg.InterItemDef.GetItemNumInBag(needItemID);
                
                if (autoBuyFlag_go.activeSelf && needCount > count) {
                    int money = priceList[1] * (needCount - count);
                    lockAutoBuyMoney_lbl.text = money.ToString();
                    lockAutoBuyMoney_lbl.color = ColorFormatHelper.GetEnoughColor((InterMsg.InterItemDef.GetItemNumInBag(priceList[0]) >= money), true);
                } else {
                    lockAutoBuyMoney_lbl.text = "0";
                    lockAutoBuyMoney_lbl.color = ColorFormatHelper.GetEnoughColor(true, true);
                }
            }
        }
    }

    private void OnUpdateRedPointTip(object param) {
        RefreshRedPoint();
    }

    private void RefreshRedPoint() {
        // The red-point state is read once and passed to every dragon view.
        bool caiTip = RedPointTipsData.HasRedPoint(222502);
        for (int i = 0; i < raiseDragonItemList.Count; i++) {
            raiseDragonItemList[i].CheckCapTrainRP(caiTip);
        }
    }

    public void ChangeShowState() {
        // nState 0 shows the "none" tip and hides the data; any other value shows the data.
        if (curSelectItem.washInfo.nState == 0) {
            SettingNoneTipShowState(true);
        } else {
            SettingNoneTipShowState(false);
        }
    }

    public void RefreshPanel() {
        // Attributes and costs are redrawn first, then the data/tip visibility is set.
        SelectUpgradeEquipItem(curSelectItem);
        ChangeShowState();
    }

    /// <summary>
    /// 自动购买.
    /// </summary>
    /// <param name="go"></param>
    public void AutoBuyClick(GameObject go) {
        // The flag object's active state is the auto-buy setting that ShowConsume and WashClick
        // read.
        autoBuyFlag_go.SetActive(!autoBuyFlag_go.activeSelf);
        ShowConsume();
    }

    public void SaveClick(GameObject go) {
        if (curSelectItem == null) {
            return;
        }
        var dispatchMsg = new C_S_SaveWashResult();
        // Only the selected dragon's id is sent.
        dispatchMsg.nDragonId = curSelectItem.GetDB()._id;
        Global.SendLuaMsg<C_S_SaveWashResult>("RaiseDragons", 104, dispatchMsg);
    }

    public void WashClick(GameObject go) {
        if (curSelectItem == null) {
            return;
        }
        var dispatchMsg = new C_S_ReqWash();
        dispatchMsg.nDragonId = curSelectItem.GetDB()._id;
        // Auto-buy is sent as 1 or 0, taken from the flag's active state.
        dispatchMsg.nAutoBuy = (autoBuyFlag_go.activeSelf ? 1 : 0);
        for (int i = 0; i < leftAttrItemList.Count; i++) {
            // Logs the lock state of every pooled view, hidden ones included.
            LoggerHelper.Error("属性" + (i + 1) + "==是否上锁==" + leftAttrItemList[i].IsLock, null, false);
            if (leftAttrItemList[i].gameObject.activeSelf) {
                if (leftAttrItemList[i].lock_go.activeSelf) {
                    if (leftAttrItemList[i].IsLock) {
                        // Lock indices are 1-based positions in leftAttrItemList; for example,
                        // locked views 0 and 2 are sent as 1 and 3.
                        dispatchMsg.nLockIndex.Add(i + 1);
                    }
                }
            }
        }
        Global.SendLuaMsg<C_S_ReqWash>("RaiseDragons", 103, dispatchMsg);
    }

    public void HelpClick(GameObject go) {
        // Opens help entry 294.
        Global.ShowHelp(294);
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
