/*
 * Drives the gem-inlay panel for worn equipment. Init sends message 100 on "stone_inlay". The
 * first main-info message builds one entry for each inlay position from the public DB where the
 * character holds an item, and it selects a default entry. Selecting an entry finds that
 * position's record in mainInfo and fills two pooled grids: the sockets on the equipment and the
 * matching gems in the bag. Bag item changes start a delayed refresh of the bag grid, socket hints
 * and red points. The one-key-compose button and its result message lead to a separate panel.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EquipGemPanelView : CustomBehavior
{
    public UILabel canDressGem_lbl;
    public GameObject contentPanel_go;
    public Transform noEquipItemTips_tf;
    public GameObject getGem_go;
    public Transform itemSelect_tf;
    public GameObject oneKeyCompose_go;
    public UIScrollView dressGem_sv;
    public UIGrid dressGem_grid;
    public UIScrollView bagGem_sv;
    public UIGrid bagGem_grid;
    public UIScrollView equipItem_sv;
    public UIGrid equipItem_grid;
    public GameObject EquipUpgradeEQItem_pref;
    public GameObject EquipGemItem_pref;

    /// <summary>
    /// Stone sub-types accepted by the selected equipment. ShowBagGemInfo replaces it with the
    /// record's list, and it is passed on to the one-key-compose panel.
    /// </summary>
    private List<int> gemList = new List<int>();
    /// <summary>
    /// True until the first main-info message arrives. That message builds the equipment list
    /// instead of refreshing a selection.
    /// </summary>
    private bool isFirstInitEquipItem = true;
    /// <summary>
    /// Latest inlay state. Every position lookup scans its posList, so it must be set before any
    /// selection, inlay or refresh runs.
    /// </summary>
    private StoneInlay.Msg_S2C_StoneInlay_Update_Main_Info mainInfo;
    private List<EquipUpgradeEQItemView> eqItemViewList = new List<EquipUpgradeEQItemView>();
    private EquipUpgradeEQItemView selectEquipItem;
    /// <summary>
    /// Pooled socket views reused across selections. Surplus entries are hidden, not destroyed.
    /// </summary>
    private List<EquipGemItemView> dressGemItemList = new List<EquipGemItemView>();
    /// <summary>
    /// Pooled bag-gem views, filled from index 0 on each redraw and hidden past the count shown.
    /// </summary>
    private List<EquipGemItemView> bagGemItemList = new List<EquipGemItemView>();
    /// <summary>
    /// Pending delayed bag refresh, kept so that a new item change can stop it first.
    /// </summary>
    private Coroutine refreshBagGemCor;
    /// <summary>
    /// Equipment position to preselect. int.MaxValue matches no slot unless Init supplies one, so
    /// the first listed slot stays selected.
    /// </summary>
    private int defaultPos = int.MaxValue;

    private void EquipUpdateStoneInlayMainInfo(object param)
    {
        // The first message builds the equipment list, which also clicks the default entry. Later
        // messages re-run selection on the current entry with isSame true, so the grids show the
        // new data without resetting scroll.
        mainInfo = (StoneInlay.Msg_S2C_StoneInlay_Update_Main_Info)param;
        if (isFirstInitEquipItem)
        {
            isFirstInitEquipItem = false;
            InitEquipItem();
            return;
        }
        if (selectEquipItem != null)
        {
            SelectUpgradeEquipItem(selectEquipItem);
        }
    }

    private void NotifyItemChange(object param)
    {
        _ = ((Dictionary<string, int>)param)["typeID"];
        // Restarting the coroutine folds a burst of item changes into one refresh after the delay.
        // It runs on Global.uiMsgReceive rather than on this panel.
        if (refreshBagGemCor != null)
        {
            Global.uiMsgReceive.StopCoroutine(refreshBagGemCor);
        }
        refreshBagGemCor = Global.uiMsgReceive.StartCoroutine(RefreshBagGem());
    }

    private void OneKeyComposeStoneResult(object param)
    {
        // A null payload and an empty stone list both show the same alert and open nothing.
        if (param == null)
        {
            Global.Alert(Global.GetTip("P&G_O_K_C_P&6"), false);
            return;
        }
        StoneInlay.Msg_S2C_StoneInlay_Answer_Dummy_Auto_Fusion_Result result = (StoneInlay.Msg_S2C_StoneInlay_Answer_Dummy_Auto_Fusion_Result)param;
        if (result.stoneList.Count == 0)
        {
            Global.Alert(Global.GetTip("P&G_O_K_C_P&6"), false);
            return;
        }
        // The compose panel receives the server result, the selected equipment's position under
        // the key "equioPos", and the current accepted sub-types.
        Dictionary<string, object> openParam = new Dictionary<string, object>();
        openParam.Add("result", result);
        openParam.Add("equioPos", selectEquipItem.ItemIt.mPosition);
        openParam.Add("gemList", gemList);
        UIManager.GetInstance().Open("gemonekeycomposepanel", openParam, 1000, null, null, false, UIManager.UILayerType.Default);
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(oneKeyCompose_go).onClick = OneKeyComposeClick;
        UIEventListener.Get(getGem_go).onClick = GetGemClick;
    }

    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener("EquipUpgradeViewData_SelectUpgradeEquipItem", new System.Action<object>(SelectUpgradeEquipItem));
        AllaNor.MsgDispatch.AddListener("EquipUpgradeViewData_EquipAutoStoneInlay", new System.Action<object>(EquipAutoStoneInlay));
        AllaNor.MsgDispatch.AddListener("EquipUpgradeViewData_EquipUpdateStoneInlayMainInfo", new System.Action<object>(EquipUpdateStoneInlayMainInfo));
        AllaNor.MsgDispatch.AddListener(1000003, new System.Action<object>(NotifyItemChange));
        AllaNor.MsgDispatch.AddListener("EquipUpgradeViewData_OneKeyComposeStoneResult", new System.Action<object>(OneKeyComposeStoneResult));
    }

    /// <summary>
    /// Each removal builds a new delegate. C# delegate equality compares target and method, so it
    /// matches the one added in AddListeners.
    /// </summary>
    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("EquipUpgradeViewData_SelectUpgradeEquipItem", new System.Action<object>(SelectUpgradeEquipItem));
        AllaNor.MsgDispatch.RemoveListener("EquipUpgradeViewData_EquipAutoStoneInlay", new System.Action<object>(EquipAutoStoneInlay));
        AllaNor.MsgDispatch.RemoveListener("EquipUpgradeViewData_EquipUpdateStoneInlayMainInfo", new System.Action<object>(EquipUpdateStoneInlayMainInfo));
        AllaNor.MsgDispatch.RemoveListener(1000003, new System.Action<object>(NotifyItemChange));
        AllaNor.MsgDispatch.RemoveListener("EquipUpgradeViewData_OneKeyComposeStoneResult", new System.Action<object>(OneKeyComposeStoneResult));
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    public override void Init(object param)
    {
        // An int param becomes defaultPos. Message 100 is then sent with an empty body.
        if (param != null)
        {
            defaultPos = (int)param;
        }
        Global.mInterClient.LuaMsg("stone_inlay", 100, "");
    }

    private void InitEquipItem()
    {
        EquipPublicDB publicDB = JsonDB.Get_EquipPublicDB(1);
        if (publicDB == null)
        {
            return;
        }
        // Parses the ';'-separated inlay positions; for example, "1;3;5" gives [1,3,5]. Entries
        // are created in this order, and only for positions the main character currently has an
        // item in.
        string[] posStrs = publicDB._canInlayGemPos.Split(';');
        int[] positions = new int[posStrs.Length];
        for (int i = 0; i < posStrs.Length; i++)
        {
            positions[i] = StringExpand.AFToInt(posStrs[i], 0);
        }
        EquipUpgradeEQItemView defaultItem = null;
        for (int i = 0; i < positions.Length; i++)
        {
            int pos = positions[i];
            if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(pos))
            {
                InterMsg.InterItem item = (InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[pos];
                EquipUpgradeEQItemView itemView = Global.AddWidget<EquipUpgradeEQItemView>(equipItem_grid.transform, EquipUpgradeEQItem_pref);
                // Stays null when mainInfo has no record for this position.
                StoneInlay.sStoneInlayEquipInfo equipInfo = null;
                for (int j = 0; j < mainInfo.posList.Count; j++)
                {
                    if (item.mPosition == mainInfo.posList[j].nPos)
                    {
                        equipInfo = mainInfo.posList[j];
                        break;
                    }
                }
                itemView.InitItem(item, EquipUpgradeItemShowType.Gem, equipInfo);
                eqItemViewList.Add(itemView);
                equipItem_grid.Reposition();
                // The first created entry is the default unless a later one sits at defaultPos.
                // For example, positions [1,3,5] with defaultPos 3 select the slot at 3.
                if (defaultItem == null || pos == defaultPos)
                {
                    defaultItem = itemView;
                }
            }
        }
        // The default is selected through its own ItemClick, and the scroll bar is set so that the
        // entry is in view. With no equipment, the content is hidden and a tip is shown instead.
        if (defaultItem != null)
        {
            GameObjectExpand.AFShow(contentPanel_go);
            defaultItem.ItemClick(defaultItem.itemClick_go);
            equipItem_sv.verticalScrollBar.value = Global.GetScrollBarValue(equipItem_grid, equipItem_sv, defaultItem.transform);
            equipItem_sv.UpdatePosition();
            return;
        }
        GameObjectExpand.AFHide(contentPanel_go);
        Global.uiMsgReceive.AddNotEnoughTips(Global.GetTip("E_dress_equip"), noEquipItemTips_tf, "");
    }

    private void SelectUpgradeEquipItem(object param)
    {
        // Reselecting the same entry keeps both scroll views in place; switching entries resets
        // them.
        bool isSame = false;
        EquipUpgradeEQItemView itemView = (EquipUpgradeEQItemView)param;
        if (selectEquipItem == itemView)
        {
            isSame = true;
        }
        selectEquipItem = itemView;
        // The selection marker is reparented under the chosen entry and its transform reset with
        // AFReset.
        itemSelect_tf.parent = selectEquipItem.transform;
        TransformExpand.AFReset(itemSelect_tf);
        GameObjectExpand.AFHideShow(itemSelect_tf.gameObject);
        InterMsg.InterItem item = selectEquipItem.ItemIt;
        // An entry without an item moves the marker but leaves both gem grids as they were.
        if (item == null)
        {
            return;
        }
        StoneInlay.sStoneInlayEquipInfo equipInfo = null;
        for (int i = 0; i < mainInfo.posList.Count; i++)
        {
            if (item.mPosition == mainInfo.posList[i].nPos)
            {
                equipInfo = mainInfo.posList[i];
                break;
            }
        }
        ShowDressGemInfo(equipInfo, selectEquipItem.ItemIt, !isSame);
        ShowBagGemInfo(equipInfo, !isSame);
    }

    /// <summary>
    /// Inlays the given bag gem into the first empty socket, meaning the first stoneList entry
    /// whose nItemID is 0.
    /// </summary>
    private void EquipAutoStoneInlay(object param)
    {
        if (selectEquipItem == null || selectEquipItem.ItemIt == null)
        {
            return;
        }
        InterMsg.InterItem gemItem = (InterMsg.InterItem)param;
        StoneInlay.sStoneInlayEquipInfo equipInfo = null;
        for (int i = 0; i < mainInfo.posList.Count; i++)
        {
            if (selectEquipItem.ItemIt.mPosition == mainInfo.posList[i].nPos)
            {
                equipInfo = mainInfo.posList[i];
                break;
            }
        }
        int stonePos = -1;
        if (equipInfo != null)
        {
            for (int i = 0; i < equipInfo.stoneList.Count; i++)
            {
                if (equipInfo.stoneList[i].nItemID == 0)
                {
                    stonePos = equipInfo.stoneList[i].nStonePos;
                    break;
                }
            }
        }
        // With no record or no empty socket, stonePos stays -1 and nothing is sent. Otherwise
        // message 101 carries the equipment position, the socket and the gem's bag position.
        if (stonePos >= 0)
        {
            StoneInlay.Msg_C2S_StoneInlay_Notify_Inlay msg = new StoneInlay.Msg_C2S_StoneInlay_Notify_Inlay();
            msg.nPos = selectEquipItem.ItemIt.mPosition;
            msg.nStonePos = stonePos;
            msg.nBagStonePos = gemItem.mPosition;
            Global.SendLuaMsg<StoneInlay.Msg_C2S_StoneInlay_Notify_Inlay>("stone_inlay", 101, msg);
        }
    }

    /// <summary>
    /// Fills the socket grid by index, reusing views and hiding any beyond the record's stone
    /// count. A null record hides all of them.
    /// </summary>
    private void ShowDressGemInfo(StoneInlay.sStoneInlayEquipInfo equip_info, InterMsg.InterItem equip_it, bool reset_pos)
    {
        if (equip_info != null)
        {
            EquipPublicDB publicDB = JsonDB.Get_EquipPublicDB(1);
            if (publicDB == null)
            {
                return;
            }
            // _inlayHoleOpenRule holds '|'-separated socket;quality pairs; for example, "1;3|2;5"
            // gives {1:3, 2:5}. A repeated socket keeps its first quality.
            string[] rules = publicDB._inlayHoleOpenRule.Split('|');
            Dictionary<int, int> holeQualityDic = new Dictionary<int, int>();
            for (int i = 0; i < rules.Length; i++)
            {
                string[] rule = rules[i].Split(';');
                int holePos = StringExpand.AFToInt(rule[0], 0);
                int quality = StringExpand.AFToInt(rule[1], 0);
                if (!holeQualityDic.ContainsKey(holePos))
                {
                    holeQualityDic.Add(holePos, quality);
                }
            }
            for (int i = 0; i < equip_info.stoneList.Count; i++)
            {
                // Sockets with no rule need quality 0. The flag passed to InitData is true when
                // the equipment's quality is below the requirement, for example quality 4 against
                // 5.
                int needQuality = 0;
                StoneInlay.sStoneInlayStoneInfo stoneInfo = equip_info.stoneList[i];
                if (holeQualityDic.ContainsKey(stoneInfo.nStonePos))
                {
                    needQuality = holeQualityDic[stoneInfo.nStonePos];
                }
                if (i >= dressGemItemList.Count)
                {
                    EquipGemItemView gemItemView = Global.AddWidget<EquipGemItemView>(dressGem_grid.transform, EquipGemItem_pref);
                    dressGemItemList.Add(gemItemView);
                }
                else
                {
                    GameObjectExpand.AFShow(dressGemItemList[i].gameObject);
                }
                // Views are named by 1-based index.
                dressGemItemList[i].name = (i + 1).ToString();
                dressGemItemList[i].InitData(equip_info, stoneInfo, equip_it.mPosition, equip_it._DB._quality < needQuality, needQuality);
                dressGem_grid.Reposition();
            }
            for (int i = equip_info.stoneList.Count; i < dressGemItemList.Count; i++)
            {
                GameObjectExpand.AFHide(dressGemItemList[i].gameObject);
            }
        }
        else
        {
            for (int i = 0; i < dressGemItemList.Count; i++)
            {
                GameObjectExpand.AFHide(dressGemItemList[i].gameObject);
            }
        }
        if (reset_pos)
        {
            dressGem_sv.ResetPosition();
        }
    }

    /// <summary>
    /// Lists every bag item whose sub-type is in the record's nStoneType, filling views in bag
    /// iteration order, and rewrites the accepted-gems label.
    /// </summary>
    private void ShowBagGemInfo(StoneInlay.sStoneInlayEquipInfo stoneInfo, bool reset_pos)
    {
        if (selectEquipItem == null || selectEquipItem.ItemIt == null)
        {
            return;
        }
        if (stoneInfo != null)
        {
            // count is both the number of gems shown and the index of the next view to fill.
            int count = 0;
            if (stoneInfo.nStoneType != null)
            {
                // gemList now refers to the record's own list.
                gemList = stoneInfo.nStoneType;
                foreach (InterMsg.InterItem item in Global.mInterClient.BagItemDic.Values)
                {
                    if (item._DB != null && stoneInfo.nStoneType.Contains(item._DB._sub_type))
                    {
                        if (count >= bagGemItemList.Count)
                        {
                            EquipGemItemView gemItemView = Global.AddWidget<EquipGemItemView>(bagGem_grid.transform, EquipGemItem_pref);
                            bagGemItemList.Add(gemItemView);
                        }
                        else
                        {
                            GameObjectExpand.AFShow(bagGemItemList[count].gameObject);
                        }
                        bagGem_grid.Reposition();
                        bagGemItemList[count].InitData(item, selectEquipItem.ItemIt.mPosition, false, 0);
                        count++;
                    }
                }
                EquipPublicDB publicDB = JsonDB.Get_EquipPublicDB(1);
                if (publicDB != null && !string.IsNullOrEmpty(publicDB._gemSubtypeName))
                {
                    // _gemSubtypeName holds '|'-separated subtype;name pairs, and each accepted
                    // sub-type appends its matching name. For example, gemList [2,1] with
                    // "1;A|2;B" gives "B、A". The separator goes in before a later sub-type only
                    // once some name has been written.
                    string[] subtypeNames = publicDB._gemSubtypeName.Split('|');
                    string gemNames = "";
                    for (int i = 0; i < gemList.Count; i++)
                    {
                        if (!string.IsNullOrEmpty(gemNames))
                        {
                            gemNames += "、";
                        }
                        for (int j = 0; j < subtypeNames.Length; j++)
                        {
                            string[] pair = subtypeNames[j].Split(';');
                            if (pair.Length > 1 && pair[0].Equals(gemList[i].ToString()))
                            {
                                gemNames += pair[1];
                            }
                        }
                    }
                    // The label is the literal prefix "[6F3022]" followed by tip P&E_G_P&7
                    // formatted with the names.
                    canDressGem_lbl.text = StringHelper.BuildString(new object[] { "[6F3022]", Global.GetTip("P&E_G_P&7", new object[] { gemNames }) });
                }
            }
            for (int i = count; i < bagGemItemList.Count; i++)
            {
                GameObjectExpand.AFHide(bagGemItemList[i].gameObject);
            }
            // The get-gem button shows only when no matching gem is in the bag. With no record, it
            // stays hidden.
            if (count == 0)
            {
                GameObjectExpand.AFShow(getGem_go);
            }
            else
            {
                GameObjectExpand.AFHide(getGem_go);
            }
        }
        else
        {
            GameObjectExpand.AFHide(getGem_go);
            for (int i = 0; i < bagGemItemList.Count; i++)
            {
                GameObjectExpand.AFHide(bagGemItemList[i].gameObject);
            }
        }
        // Selection changes reset the scroll view. Refreshes only update its position, so the
        // current scroll is kept.
        if (reset_pos)
        {
            bagGem_sv.ResetPosition();
            return;
        }
        bagGem_sv.UpdatePosition();
    }

    private IEnumerator RefreshBagGem()
    {
        // After the cached delay, the code finds the selected equipment's record again and redraws
        // the bag gems without a scroll reset.
        yield return WaitForSecondsCache.WaitForSeconds_03;
        InterMsg.InterItem item = selectEquipItem != null ? selectEquipItem.ItemIt : null;
        if (item != null)
        {
            StoneInlay.sStoneInlayEquipInfo equipInfo = null;
            for (int i = 0; i < mainInfo.posList.Count; i++)
            {
                if (item.mPosition == mainInfo.posList[i].nPos)
                {
                    equipInfo = mainInfo.posList[i];
                    break;
                }
            }
            ShowBagGemInfo(equipInfo, false);
            // Each visible socket view rechecks for a better stone, given whether its lock object
            // is active.
            for (int i = 0; i < dressGemItemList.Count; i++)
            {
                if (dressGemItemList[i].gameObject.activeSelf)
                {
                    dressGemItemList[i].CheckBetterStone(dressGemItemList[i].lock_go.activeSelf);
                }
            }
        }
        // Red points are refreshed for every equipment entry, even when nothing is selected.
        for (int i = 0; i < eqItemViewList.Count; i++)
        {
            eqItemViewList[i].CheckRedPoint(null);
        }
    }

    public void GetGemClick(GameObject go)
    {
        SystemOpenUtil.OpenPanel(102604, null, false, null, 0);
    }

    public void OneKeyComposeClick(GameObject go)
    {
        // Does nothing without a selected item. Message 105 carries only the equipment position.
        if (selectEquipItem != null && selectEquipItem.ItemIt != null)
        {
            StoneInlay.Msg_C2S_StoneInlay_Notify_Dummy_Auto_Fusion msg = new StoneInlay.Msg_C2S_StoneInlay_Notify_Dummy_Auto_Fusion();
            msg.nPos = selectEquipItem.ItemIt.mPosition;
            Global.SendLuaMsg<StoneInlay.Msg_C2S_StoneInlay_Notify_Dummy_Auto_Fusion>("stone_inlay", 105, msg);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
