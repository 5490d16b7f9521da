/*
 * Shows a selection list of the wing items held by WingLianLingPanelLogic, leaving out the item at
 * the position already chosen on the main panel. Init reads a WingLianLingSelectPanelData, stores
 * its position and message fields, then builds the list by reusing or cloning grid rows and
 * handing each row the scroll view, symbol record, panel data and item data. When the logic
 * reports no items, a lazily created tip is shown instead. Clicks on the close button or the mask
 * close the panel by its registered name.
 */
using UnityEngine;
using LogicLibrary;
using DG.Tweening;
using System.Collections.Generic;
public class WingLingFuSelectPanelView : CustomBehavior {
    public GameObject close_go;
    public Transform none_tf;

    public UIScrollView selectItem_sv;
    public UIGrid selectItem_grid;
    public GameObject maskClose_go;
    public GameObject selectItem;
    public const string panelName = "winglingfuselectpanel";
    public int selectPos = 0;
    public int curMsgId;
    public int curMsgIdType;
    /// <summary>
    /// Fetched from ModelManager on first use through GetPanelLogic and kept afterwards.
    /// </summary>
    WingLianLingPanelLogic panelLogic = null;

    GameObject None_go;
    void InitPanelInfo() {
        // Every existing grid child is hidden first so rows left from an earlier call don't stay
        // visible; they then act as a pool reused by list index.
        List<GameObject> showItemList = new List<GameObject>();
        var itemTF = selectItem_grid.transform;
        int count = itemTF.childCount;
        for (int i = 0; i < count; i++) {
            var item = itemTF.GetChild(i).gameObject;
            item.AFHide();
            showItemList.Add(item);
        }
        bool haveLingFu = GetPanelLogic().IsHaveLingFu();
        if(haveLingFu){
            List<LianLingItemData> dataList = new List<LianLingItemData>(GetPanelLogic().GetLianLingItemDataDic().Values);
            for (int i = 0; i < dataList.Count; i++) {
                var temData = dataList[i];
                if (temData == null)continue;
                var attrData = GetPanelLogic().GetSymbolDB(temData.dataItem.mTypeID);
                if(selectPos == temData.dataItem.mPosition) continue;
                GameObject go;
                // The pool slot is picked by the data index i, not by how many rows were shown, so
                // with three children and entry 1 filtered out, child 1 stays hidden while entries
                // 0 and 2 use children 0 and 2.
                if (i < showItemList.Count) {
                    go = showItemList[i];
                    go.AFShow();
                }
                else {
                    go = Object.Instantiate(selectItem) as GameObject;
                    go.name = selectItem.name;
                    go.transform.SetParent(selectItem_grid.transform, false);
                }
                go.transform.GetComponent<WingSelectLingFuItemView>().InitShowInfo(selectItem_sv,attrData,panelData,temData);
            }
            // Reposition lays out the active rows and ResetPosition resets the scroll view after
            // the rows change.
            selectItem_grid.Reposition();
            selectItem_sv.ResetPosition();
        }
        SettingNoTipState(!haveLingFu);
    }
    private void SettingNoTipState(bool showState = true)
    {
        // The tip is created under none_tf only once; later calls just toggle it.
        if (None_go == null)
        {
            None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("WingLianLing_Tip_12"), none_tf);
        }
        None_go.SetActive(showState);
    }
    void AddUIListeners() {
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }
    void AddListeners() { }
    void RemoveListeners() { }
    void Awake() {
        AddUIListeners();
        AddListeners();
    }
    void OnDestroy() {
        RemoveListeners();
    }
    WingLianLingSelectPanelData panelData;
    public override void Init(object param) {
        //选择的属性位置数据
        selectPos = 0;
        if (param != null) {
            var data = param as WingLianLingSelectPanelData;
            panelData = data;
            selectPos = panelData.selectPos;
            curMsgId = panelData.msgId;
            curMsgIdType = panelData.msgId_Type;
        }
        InitPanelInfo();
    }
    private void ClosePanel() {
        UIManager.GetInstance().Close(panelName);
    }
    private WingLianLingPanelLogic GetPanelLogic() {
        if (panelLogic == null) {
            panelLogic = ModelManager.Instance.Get<WingLianLingPanelLogic>();
        }
        return panelLogic;
    }
    public void CloseClick(GameObject go) {
        // Only the close button plays the sound; the mask closes silently.
        PlaySound();
        ClosePanel();
    }
    public void MaskCloseClick(GameObject go) {
        ClosePanel();
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
/// <summary>
/// Passed as the Init param; the view reads selectPos and both message fields itself and gives the
/// whole object to each row.
/// </summary>
public class WingLianLingSelectPanelData
{
    /// <summary> 消息ID </summary>
    public int msgId;
    /// <summary> 消息分类 </summary>
    public int msgId_Type;
    /// <summary> 主界面 选中的 属性位置 </summary>
    public int selectPos;
    /// <summary> 建议洗的属性ID </summary>
    public int nAssistSelectAttr;
    /// <summary> 锁定属性ID </summary>
    public int nLockAttr;
    /// <summary> 是否开启自动购买 </summary>
    public bool bSelectAutoBuy;
}
