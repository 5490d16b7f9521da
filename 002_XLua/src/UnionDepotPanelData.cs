/*
 * Drives a panel with two grids of item slots: one shows the player's bag, pet items and
 * FourSysEquipInBag items, and the other shows Global.mInterClient.UnionDepotItemDic. Awake hides
 * the action buttons, registers message listeners, clears the depot dictionary and sends the open
 * request. Start then creates the slot widgets over several frames before the first depot refresh
 * and the All tab. mShowType picks which bag items are listed, while SelectUsableStatus filters
 * depot items by job, level and system level. In destroy mode, depot clicks toggle entries in
 * want2DestroyPosList instead of opening the operate panel, and DestroyClick sends that list in
 * one request. OnDestroy removes the listeners and sends the close request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class UnionDepotPanelData : CustomBehavior
{
    public GameObject helpButton_go;
    public GameObject selectUsableItems_go;
    public GameObject openSetting_go;
    public GameObject openDestroy_go;
    public GameObject destroy_go;
    public GameObject cancel_go;
    public GameObject openEvent_go;
    public GameObject tagAll_go;
    public GameObject tagEquip_go;
    public GameObject tagMaterial_go;
    public GameObject tagBox_go;
    public GameObject select_go;
    public UIGrid depotItem_grid;
    public UIGrid bagItem_grid;
    public GameObject unionBagItem_pref;
    public GameObject selectUsableFlag_go;
    public GameObject destroyStatus_go;
    public UILabel moneyNum_lbl;
    private GameObject selectBtn;
    public Color SelectedButtonFont;
    public Color unSelectedButtonFont;
    private UISprite mButtonBG;
    private UILabel mButtonFont;
    private bool isEnterDestroyUI = false;
    /// <summary>
    /// Positions of depot items marked for destruction. It survives depot refreshes so the marks
    /// can be restored, and it is emptied by DestroyClick and CancelClick.
    /// </summary>
    private List<int> want2DestroyPosList = new List<int>();
    private List<UnionBagItemData> bagItemList = new List<UnionBagItemData>();
    private List<UnionBagItemData> depotItemList = new List<UnionBagItemData>();
    private Dictionary<int, UnionBagItemData> depotItemDic = new Dictionary<int, UnionBagItemData>();
    /// <summary>
    /// Handle of the pending depot refresh coroutine, kept so a newer refresh can stop an older one
    /// that has not run yet.
    /// </summary>
    private Coroutine showDepotBagItemCor;
    private bool selectUsableStatus = false;
    /// <summary>
    /// Starts at -1, which matches no tab, so the first Click_All call passes its same-tab guard.
    /// </summary>
    private int _ShowType = -1;
    private List<int> posInRole = new List<int>() { -4, -6, -8, -10, -12, -14, -16, -18, -20, -22, -4, -4 };
    /// <summary>
    /// Keyed "showType_position" (for example "1_8") and rebuilt whenever mShowType is assigned.
    /// </summary>
    private Dictionary<string, int> IndexDic = new Dictionary<string, int>();

    /// <summary>
    /// Every assignment, even of an equal value, rebuilds IndexDic for the new tab.
    /// </summary>
    private int mShowType
    {
        get
        {
            return this._ShowType;
        }
        set
        {
            this._ShowType = value;
            this.SetIndexDic();
        }
    }

    /// <summary>
    /// The setter keeps selectUsableFlag_go visible exactly when the filter is on. It does not
    /// refresh the grid itself, so callers follow it with ShowDepotData.
    /// </summary>
    private bool SelectUsableStatus
    {
        get
        {
            return selectUsableStatus;
        }
        set
        {
            if (value)
            {
                GameObjectExpand.AFShow(selectUsableFlag_go);
            }
            else
            {
                GameObjectExpand.AFHide(selectUsableFlag_go);
            }
            selectUsableStatus = value;
        }
    }

    /// <summary>
    /// Expects the tab object to have children named "Sprite" and "Label", because Find returning
    /// null would throw here. The previous tab's background is hidden first, so only one tab shows
    /// its highlight.
    /// </summary>
    private void SetSelectGoUI(GameObject go)
    {
        if (this.selectBtn != null)
        {
            GameObjectExpand.AFHide(this.mButtonBG.gameObject);
        }
        this.selectBtn = go;
        this.mButtonBG = this.selectBtn.transform.Find("Sprite").gameObject.GetComponent<UISprite>();
        this.mButtonFont = this.selectBtn.transform.Find("Label").gameObject.GetComponent<UILabel>();
        GameObjectExpand.AFShow(this.mButtonBG.gameObject);
    }

    /// <summary>
    /// Each tab handler plays the sound, then returns early if its tab is already active, so
    /// reselecting a tab does not rebuild the bag grid. Tab values run from 0 (All) through 1
    /// (Equip) and 2 (Item) to 3.
    /// </summary>
    private void Click_All(GameObject go)
    {
        this.PlaySound();
        if (mShowType == 0)
            return;
        mShowType = 0;
        SetSelectGoUI(go);
        ShowTypeBag();
    }

    private void Click_Equip(GameObject go)
    {
        this.PlaySound();
        if (mShowType == 1)
            return;
        mShowType = 1;
        SetSelectGoUI(go);
        ShowTypeBag();
    }

    private void Click_Item(GameObject go)
    {
        this.PlaySound();
        if (mShowType == 2)
            return;
        mShowType = 2;
        SetSelectGoUI(go);
        ShowTypeBag();
    }


    private void Click_BaoXiang(GameObject go)
    {
        this.PlaySound();
        if (mShowType == 3)
            return;
        mShowType = 3;
        SetSelectGoUI(go);
        ShowTypeBag();
    }

    public void OpenSettingClick()
    {
        UIManager.GetInstance().Open("uniondepotsettingpanel", null, 0, null, null, false, UIManager.UILayerType.Default);
    }

    public void HelpButtonClick()
    {
        //帮派仓库
        Global.ShowHelp(126);
    }

    public void SelectUsableItemsClick()
    {
        // The flag is toggled and then the depot grid is rebuilt under the new filter on the next
        // frame.
        SelectUsableStatus = !SelectUsableStatus;
        ShowDepotData();
    }

    /// <summary>
    /// Enters destroy mode. The filter is switched off so every depot item is listed and can be
    /// marked, and isEnterDestroyUI makes OnItemSelect toggle marks instead of opening a panel.
    /// </summary>
    public void OpenDestroyClick()
    {
        GameObjectExpand.AFHide(openDestroy_go);
        GameObjectExpand.AFHide(openSetting_go);
        GameObjectExpand.AFShow(destroyStatus_go);
        PlaySelectEffect();
        SelectUsableStatus = false;
        ShowDepotData();
        isEnterDestroyUI = true;
    }

    public void DestroyClick()
    {
        if (want2DestroyPosList.Count > 0)
        {
            guildpack.C_S_Depot_Destroy_Item_Req msg = new guildpack.C_S_Depot_Destroy_Item_Req();
            // The positions are copied into the message before the list is cleared. That way the
            // next depot refresh does not restore marks on the slots that were sent.
            msg.itemPosList.AddRange(want2DestroyPosList);
            Global.SendLuaMsg<guildpack.C_S_Depot_Destroy_Item_Req>("guild", (int)guildpack.MessageID.MSG_C_S_DEPOT_DESTROY_ITEM_REQ, msg);
            want2DestroyPosList.Clear();
        }
        else
        {
            //需要选择物品
            Global.Alert(Global.GetTip("ALERT_UNION_DEPOT_ITEM_NEED_SELECT"));
        }
    }

    /// <summary>
    /// For tab 0 each position maps to itself. For the other tabs each position maps to a running
    /// count of matching items seen so far, and non-matching positions keep the current count.
    /// Example on tab 1 with keys 3, 5 and 8, where only 5 is equipment: "1_3" gets -1, "1_5" gets
    /// 0 and "1_8" gets 0.
    /// </summary>
    private void SetIndexDic()
    {
        // Uses the object's bool conversion and returns without clearing when mInterClient fails
        // it.
        if (!Global.mInterClient)
            return;
        this.IndexDic.Clear();
        int m_index = -1;
        List<int> myKeys = new List<int>(Global.mInterClient.BagItemDic.Keys);
        for (int i = 0; i < myKeys.Count; i++)
        {
            int pos = myKeys[i];
            InterMsg.InterItem item = Global.mInterClient.BagItemDic[pos];
            bool isShow = false;
            // An item can count only if it has a description whose _decompose string is not "-1",
            // and only if it is equipment, pet material or spirit equipment.
            if (InterClient.mItemDesp2.ContainsKey(item.mTypeID) &&
                InterClient.mItemDesp2[item.mTypeID]._DB._decompose != "-1")
            {
                if (InterMsg.InterItemDef.IsEquip(item.mTypeID)
                    || InterMsg.InterItemDef.IsPetMaterial(item.mTypeID)
                    || InterMsg.InterItemDef.IsSpiritEquip(item.mTypeID))
                {
                    isShow = true;
                }
            }
            switch (mShowType)
            {
                case 0:
                    m_index = pos;
                    break;
                case 1:
                    if (isShow && InterMsg.InterItemDef.IsEquip(item.mTypeID))
                    {
                        m_index++;
                    }
                    break;
                case 2:
                    // Tab 2 counts material that is not BaoXiang, while tab 3 counts material that
                    // is BaoXiang.
                    if (isShow && InterMsg.InterItemDef.IsMaterial(item.mTypeID) && !InterMsg.InterItemDef.IsBaoXiang(item.mTypeID))
                    {
                        m_index++;
                    }
                    break;
                case 3:
                    if (isShow && InterMsg.InterItemDef.IsMaterial(item.mTypeID) && InterMsg.InterItemDef.IsBaoXiang(item.mTypeID))
                    {
                        m_index++;
                    }
                    break;
            }
            this.IndexDic.Add(this.mShowType.ToString() + "_" + pos.ToString(), m_index);
        }
    }

    /// <summary>
    /// Returns false for a position missing from BagItemDic or for an item whose description is
    /// missing or has _decompose "-1". Otherwise the current tab decides, and tab 3 checks only
    /// IsBaoXiang.
    /// </summary>
    private bool CheckShowData(int pos)
    {
        bool result = false;
        InterMsg.InterItem interItem = null;
        if (!Global.mInterClient.BagItemDic.TryGetValue(pos, out interItem))
            return false;
        if (InterClient.mItemDesp2.ContainsKey(interItem.mTypeID) &&
            InterClient.mItemDesp2[interItem.mTypeID]._DB._decompose != "-1")
        {
            result = true;
        }
        if (result)
        {
            switch (mShowType)
            {
                case 0:
                    result = true;
                    break;
                case 1:
                    if (InterMsg.InterItemDef.IsEquip(interItem.mTypeID))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case 2:
                    if (InterMsg.InterItemDef.IsMaterial(interItem.mTypeID) && !InterMsg.InterItemDef.IsBaoXiang(interItem.mTypeID))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    break;
                case 3:
                    if (InterMsg.InterItemDef.IsBaoXiang(interItem.mTypeID))
                    {
                        result = true;
                    }
                    else
                    {
                        result = false;
                    }
                    break;
            }
        }
        return result;
    }

    /// <summary>
    /// Leaves destroy mode. The action buttons come back, the marks are dropped from the list and
    /// from every depot widget, and later depot clicks open the operate panel again.
    /// </summary>
    public void CancelClick()
    {
        GameObjectExpand.AFShow(openDestroy_go);
        GameObjectExpand.AFShow(openSetting_go);
        GameObjectExpand.AFHide(destroyStatus_go);
        UnSignAllBagItems();
        isEnterDestroyUI = false;
    }

    public void OpenEventClick()
    {
        UIManager.GetInstance().Open("unionevent", UnionEventOpener.UnionDepotPanel, 0, null, null, false, UIManager.UILayerType.Default);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        // Buttons start hidden, and UpdateButtonStatus (run from Start's coroutine) shows them
        // only when a permission allows it.
        Reset();

        UIEventListener.Get(tagAll_go).onClick = Click_All;
        UIEventListener.Get(tagEquip_go).onClick = Click_Equip;
        UIEventListener.Get(tagBox_go).onClick = Click_BaoXiang;
        UIEventListener.Get(tagMaterial_go).onClick = Click_Item;

        // These listeners must be removed again in OnDestroy with the same names and delegates.
        MsgDispatch.AddListener("UnionSystemLogic_CLICK_BAG_ITEM", OnItemSelect);
        MsgDispatch.AddListener("UnionSystemLogic_UPDATE_DEPOT_MONEY_DATA", UpdateDepotMoneyData);
        MsgDispatch.AddListener((int)InfoTypeID.EInfoType_ItemChange, Process_Item_Change);

        // The depot dictionary is emptied before the open request so a refresh does not show stale
        // entries from an earlier session.
        Global.mInterClient.UnionDepotItemDic.Clear();
        Global.SendLuaMsg<string>("guild", (int)guildpack.MessageID.MSG_C_S_OPEN_DEPOT_REQ, "");
    }

    private void Start()
    {
        StartCoroutine(Frame2Frame());
    }

    /// <summary>
    /// Depot slot creation runs alongside and is not awaited; only bag slot creation is awaited.
    /// The depot refresh therefore fills only the slots that exist by the time it runs, because it
    /// checks depotItemList.Count. Click_All comes last, so the bag grid is filled by ShowTypeBag
    /// after its slots exist.
    /// </summary>
    private IEnumerator Frame2Frame()
    {
        UpdateButtonStatus();
        StartCoroutine(InitDepotItems());
        yield return StartCoroutine(InitBagItems());
        ShowDepotData();
        Click_All(tagAll_go);
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("UnionSystemLogic_CLICK_BAG_ITEM", OnItemSelect);
        MsgDispatch.RemoveListener("UnionSystemLogic_UPDATE_DEPOT_MONEY_DATA", UpdateDepotMoneyData);
        MsgDispatch.RemoveListener((int)InfoTypeID.EInfoType_ItemChange, Process_Item_Change);

        Global.SendLuaMsg<string>("guild", (int)guildpack.MessageID.MSG_C_S_CLOSE_DEPOT_REQ, "");
    }

    private void Reset()
    {
        moneyNum_lbl.text = "";
        GameObjectExpand.AFHide(selectUsableFlag_go);
        GameObjectExpand.AFHide(openDestroy_go);
        GameObjectExpand.AFHide(openSetting_go);
        GameObjectExpand.AFHide(destroyStatus_go);
    }

    private IEnumerator InitBagItems()
    {
        Transform parent = bagItem_grid.transform;
        //获取物品的总数
        int equipNum = 0;
        // Counts four-system equipment in the bag that has a description with a non-negative
        // _guild_depot_integral.
        foreach(var item in Global.mInterClient.FourSysEquipInBag.Values)
        {
            itemdefDB iDB = item._DB;
            if (iDB != null && iDB._guild_depot_integral >= 0)
            {
                ++equipNum;
            }
        }
        // Rounds up to the next multiple of 5, and a count that is already a multiple gains five
        // more. For example, 7 becomes 7 + (5 - 2) = 10, 10 becomes 15, and 0 becomes 5.
        equipNum = equipNum + (5 - (equipNum % 5));

        int num = InterMsg.InterItemDef.BagSize() + InterMsg.InterItemDef.PetBagSize() + equipNum;

        // Creation yields a frame after every waitNum widgets. For example, 60 slots give waitNum
        // 10, yielding after i = 0, 10, … 50.
        int waitNum = num / 6;//每帧计数
        for (int i = 0; i < num; i ++) 
        {
            UnionBagItemData unionBagItem = Global.AddWidget<UnionBagItemData>(parent, unionBagItem_pref);
            // Slots are laid out row by row. (-i) / maxPerLine truncates toward zero, so with
            // maxPerLine 5, slot 7 lands at column 2, row 1, which is (2 * cellWidth,
            // -cellHeight).
            unionBagItem.transform.localPosition = new Vector3((i % bagItem_grid.maxPerLine) * bagItem_grid.cellWidth, -i / bagItem_grid.maxPerLine * bagItem_grid.cellHeight, 0);
            bagItemList.Add(unionBagItem);

            if(i % waitNum == 0)
            {
                yield return null;
            }
        }
    }

    /// <summary>
    /// Creates one slot widget per depot capacity entry in the same batched, row-major layout as
    /// InitBagItems.
    /// </summary>
    private IEnumerator InitDepotItems()
    {
        Transform parent = depotItem_grid.transform;
        
        int num = InterMsg.InterItemDef.UnionDepotSize();
        int waitNum = num / 6;//每帧计数
        for (int i = 0; i < num; ++i)
        {
            UnionBagItemData unionBagItem = Global.AddWidget<UnionBagItemData>(parent, unionBagItem_pref);
            unionBagItem.transform.localPosition = new Vector3((i % depotItem_grid.maxPerLine) * depotItem_grid.cellWidth, -i / depotItem_grid.maxPerLine * depotItem_grid.cellHeight, 0);
            depotItemList.Add(unionBagItem);
            if (i % waitNum == 0)
            {
                yield return null;
            }
        }
    }

    private void UpdateDepotMoneyData(object cmd)
    {
        // The payload must be a boxed int, or the cast throws. The amount is shortened by
        // GetMoneyShortNum and wrapped with the tip text in colour tags that each close with
        // "[-]".
        int money = (int)cmd;
        string contribute = Global.GetTip("U_D_P_D_11739");
        moneyNum_lbl.text = StringHelper.BuildString(new object[] { "[5B3030]", contribute, "[-] ", "[078707]",StringHelper.GetMoneyShortNum(money), "[-]" });
    }

    private void Process_Item_Change(object param)
    {
        Dictionary<string, int> paramDic = param as Dictionary<string, int>;
        if (paramDic != null)
        {
            // Changes flagged with clientmsg 1 are ignored. Otherwise bagType 1 rebuilds the bag
            // grid and bagType 2 queues a depot refresh, and any other value does nothing.
            if (paramDic["clientmsg"] != 1)
            {
                int bagType = paramDic["bagType"];
                if (bagType == 1)
                {
                    ShowTypeBag();
                }
                else if (bagType == 2)
                {
                    ShowDepotData();
                }
            }
        }
    }

    /// <summary>
    /// The widget must be passed as the payload, and empty slots (null BagItem) are ignored.
    /// </summary>
    private void OnItemSelect(object param)//背包or仓库 只做选中处理 不产生逻辑功能
    {
        UnionBagItemData unionItem = (UnionBagItemData)param;
        if (unionItem == null || unionItem.BagItem == null)
            return;

        int clickType = unionItem.GetOperateType();
        // Only clicks of operate type 1 are toggled in destroy mode, which is the type depot
        // widgets are given through SetData(1, …). Bag clicks in destroy mode still open the
        // operate panel.
        if (isEnterDestroyUI && clickType == 1)
        {
            int itemPos = unionItem.BagItem.mPosition;
            // When ChangeSelectStatus returns true the position is added, otherwise it is removed.
            // List.Remove drops only the first matching entry.
            if (unionItem.ChangeSelectStatus())
            {
                want2DestroyPosList.Add(itemPos);
            }
            else
            {
                want2DestroyPosList.Remove(itemPos);
            }
        }
        else
        {
            // The operate panel receives the click type and the item under the keys "type" and
            // "interItem".
            Dictionary<string, object> ui_params = new Dictionary<string, object>();
            ui_params["type"] = clickType;
            ui_params["interItem"] = unionItem.BagItem;
            UIManager.GetInstance().Open("uniondepotoperatepanel", ui_params, 0, null, null, false, UIManager.UILayerType.Default);
        }
    }

    /// <summary>
    /// Clears only depot widgets, since bag widgets are never marked here.
    /// </summary>
    private void UnSignAllBagItems()
    {
        want2DestroyPosList.Clear();
        for (int i = 0; i < depotItemList.Count; i++)
        {
            depotItemList[i].SetSelectStatus(false);
        }
    }

    /// <summary>
    /// Merges bag, pet and four-system items in that order and skips items without a description.
    /// Items with a negative _guild_depot_integral or the Bind flag are hidden, and the current tab
    /// filters the rest. Shown items are packed into slots from index 0; items past the grid's
    /// capacity are dropped, and all slots after the last shown item are emptied.
    /// </summary>
    private void ShowTypeBag()
    {
        int itemIndex = -1;
        List<InterMsg.InterItem> myValues = new List<InterMsg.InterItem>(Global.mInterClient.BagItemDic.Values);
        myValues.AddRange(Global.mInterClient.PetItemDic.Values);
        myValues.AddRange(Global.mInterClient.FourSysEquipInBag.Values);
        for (int i = 0; i < myValues.Count; i++)
        {
            bool isShow = true;
            InterMsg.InterItem item = myValues[i];
            // Only logs here; the _DB access on the next step still dereferences the item.
            if (item == null)
            {
                LoggerHelper.Debug("---------------item==null");
            }

            if (item._DB == null)
            {
                continue;
            }
            if (item._DB._guild_depot_integral < 0 || InterMsg.InterItemDef.CheckItemFlag(item.mItemFlags, InterMsg.InterItemDef.ItemFlag.Bind))
            {
                isShow = false;
            }

            if (isShow)
            {
                switch (mShowType)
                {
                    case 0:
                        {
                            isShow = true;
                        }
                        break;
                    case 1:
                        {
                            if (InterMsg.InterItemDef.IsEquip(item.mTypeID))
                            {
                                isShow = true;
                            }
                            else
                            {
                                isShow = false;
                            }
                        }
                        break;
                    case 2:
                        {
                            if (InterMsg.InterItemDef.IsMaterial(item.mTypeID) && !InterMsg.InterItemDef.IsBaoXiang(item.mTypeID))
                            {
                                isShow = true;
                            }
                            else
                            {
                                isShow = false;
                            }
                        }
                        break;
                    case 3:
                        {
                            if (InterMsg.InterItemDef.IsBaoXiang(item.mTypeID))
                            {
                                isShow = true;
                            }
                            else
                            {
                                isShow = false;
                            }
                        }
                        break;

                }
            }
            if (isShow)
            {
                // itemIndex counts only shown items, so hidden items leave no gaps. For example,
                // if the 1st and 3rd of three items are shown, they fill slots 0 and 1.
                ++itemIndex;
                if (itemIndex < bagItemList.Count)
                {
                    bagItemList[itemIndex].SetData(0, item);
                }
            }
        }
        for (int i = itemIndex + 1; i < bagItemList.Count; i++)
        {
            bagItemList[i].SetData(0, null);
        }
    }

    /// <summary>
    /// Same packing and clearing as ShowTypeBag but without the tab filter: every item with a
    /// description, a non-negative integral and no Bind flag is listed.
    /// </summary>
    private void ShowBagData()
    {
        int itemIndex = -1;
        List<InterMsg.InterItem> myValues = new List<InterMsg.InterItem>(Global.mInterClient.BagItemDic.Values);
        myValues.AddRange(Global.mInterClient.PetItemDic.Values);
        myValues.AddRange(Global.mInterClient.FourSysEquipInBag.Values);
        for (int i = 0; i < myValues.Count; i++)
        {
            bool isShow = true;
            InterMsg.InterItem item = myValues[i];
            if(item == null)
            {
                LoggerHelper.Error("---------------item==null");
            }
            if (item._DB == null)
            {
                continue;
            }
            if (item._DB._guild_depot_integral < 0 || InterMsg.InterItemDef.CheckItemFlag(item.mItemFlags, InterMsg.InterItemDef.ItemFlag.Bind))
            {
                isShow = false;
            }
            if (isShow)
            {
                ++itemIndex;
                if (itemIndex < bagItemList.Count)
                {
                    bagItemList[itemIndex].SetData(0, item);
                }
            }   
        }
        for (int i = itemIndex + 1; i < bagItemList.Count; i++)
        {
            bagItemList[i].SetData(0, null);
        }
    }
    /// <summary>
    /// Stopping the pending coroutine means several calls within one frame produce a single
    /// refresh, and that refresh reflects the latest state.
    /// </summary>
    private void ShowDepotData()
    {
        if(showDepotBagItemCor != null)
        {
            StopCoroutine(showDepotBagItemCor);
            showDepotBagItemCor = null;
        }
        showDepotBagItemCor = StartCoroutine(DelayShowDepotBag());
    }

    private IEnumerator DelayShowDepotBag()
    {
        // Waits one frame before reading UnionDepotItemDic, so a refresh requested during a
        // message handler sees the data after that frame.
        yield return null;
        int itemIndex = -1;

        foreach (var depotItem in Global.mInterClient.UnionDepotItemDic)
        {
            bool isShow = true;
            if (SelectUsableStatus)
            {
                // A _need_job of 0 passes for every job, and any other value must equal the main
                // character's job.
                if (depotItem.Value._DB._need_job != 0 && depotItem.Value._DB._need_job != Global.mInterClient.mMainCharacter.mJob)
                {
                    isShow = false;
                }

                InterMsg.InterItemDef pDB;
                // Items without a description in mItemDesp2 skip the level check instead of being
                // hidden.
                if (InterClient.mItemDesp2.TryGetValue(depotItem.Value.mTypeID, out pDB) && !EquipUtil.IsEnoughLevelToEquip(pDB))
                {
                    isShow = false;
                }

                if (isShow && InterMsg.InterItemDef.IsFourSystemEquip(depotItem.Value.mTypeID))
                {
                    // If none of the type checks match, systemId stays at the enum's default
                    // value.
                    EPlayerSystemID systemId = default(EPlayerSystemID);
                    if (InterMsg.InterItemDef.IsHorseEquip(depotItem.Value.mTypeID))
                    {
                        systemId = EPlayerSystemID.Horse;
                    }
                    else if (InterMsg.InterItemDef.IsWingEquip(depotItem.Value.mTypeID))
                    {
                        systemId = EPlayerSystemID.Wing;
                    }
                    else if (InterMsg.InterItemDef.IsFazhenEquip(depotItem.Value.mTypeID))
                    {
                        systemId = EPlayerSystemID.Fazhen;
                    }
                    else if (InterMsg.InterItemDef.IsTraceEquip(depotItem.Value.mTypeID))
                    {
                        systemId = EPlayerSystemID.Foot;
                    }
                    else if (InterMsg.InterItemDef.IsJadeEquip(depotItem.Value.mTypeID))
                    {
                        systemId = EPlayerSystemID.Jade;
                    }
                    else if (InterMsg.InterItemDef.IsCapeEquip(depotItem.Value.mTypeID))
                    {
                        systemId = EPlayerSystemID.Cape;
                    }
                    else if (InterMsg.InterItemDef.IsTrumpEquip(depotItem.Value.mTypeID))
                    {
                        systemId = EPlayerSystemID.Trump;
                    }
                    int sysLevel = 0;
                    // A system missing from the level dictionary counts as level 0. For example, a
                    // _need_param of 5 against system level 3 hides the item.
                    Global.mInterClient.mMainCharacter.mPlayerSystemLevelDic.TryGetValue((int)systemId, out sysLevel);
                    if (sysLevel < depotItem.Value._DB._need_param)
                    {
                        isShow = false;
                    }
                }
            }

            if (isShow)
            {
                ++itemIndex;
                if (itemIndex < depotItemList.Count)
                {
                    // Slots are reused, so marks are set back on items whose position is still in
                    // want2DestroyPosList. Unmarking relies on the list being cleared by
                    // CancelClick.
                    depotItemList[itemIndex].SetData(1, depotItem.Value);
                    //选中情况与上次刷新保持一致
                    if (want2DestroyPosList.Contains(depotItem.Value.mPosition))
                    {
                        depotItemList[itemIndex].SetSelectStatus(true);
                    }
                }
            }

        }
        //本次刷新少了原先显示的item
        for (int i = 0; i < depotItemList.Count; i++)
        {
            // Slots after the last shown item are emptied, so items that left the depot or fail
            // the filter no longer appear.
            if (i > itemIndex)
            {
                depotItemList[i].SetData(1, null);
            }
        }
    }

    private void UpdateButtonStatus()
    {
        LogicLibrary.UnionSystemLogic unionSysLogic = ModelManager.Instance.Get<LogicLibrary.UnionSystemLogic>();
        // Either permission alone shows both the destroy and setting buttons.
        if (unionSysLogic.HasPermission((int)EUnionPermession.EUnionPerssion_OperateDepot) || unionSysLogic.HasPermission((int)EUnionPermession.EUnionPerssion_OpenSetting))
        {
            GameObjectExpand.AFShow(openDestroy_go);
            GameObjectExpand.AFShow(openSetting_go);
        }
        else
        {
            GameObjectExpand.AFHide(openDestroy_go);
            GameObjectExpand.AFHide(openSetting_go);
        }
    }

    private void PlaySelectEffect()
    {
        // Fades select_go from alpha 1 to 0 over one second in ping-pong style, so it pulses.
        // Reset to the beginning restarts the pulse on each entry into destroy mode.
        TweenAlpha tweenAlpha = TweenAlpha.Begin(select_go, 1.0f, 0f);
        tweenAlpha.style = UITweener.Style.PingPong;
        tweenAlpha.from = 1.0f;
        tweenAlpha.to = 0f;
        tweenAlpha.ResetToBeginning();
        tweenAlpha.PlayForward();
    }
}
