/*
 * Drives a side panel that lists bosses, shows the current map name and energy, and runs a
 * countdown to the next energy gain. FreshPanel is the entry point: it stores the server data,
 * sorts the boss entries, reuses or creates pooled item views, and restores a selection. That
 * selection is either the previously selected boss or the model's last target. Selecting an item,
 * whether from a dispatched message or from FreshPanel, moves the highlight marker onto the item
 * and starts auto-pathing to that boss. The countdown coroutine runs on UIMsgReceive.instance
 * rather than on this behaviour, so it is stopped explicitly on refresh and on destroy.
 */
using System.Collections;
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;

public class GodPowerLeftPanelView : CustomBehavior
{
    [SerializeField]
    public UILabel getEnergyTime_lbl;

    [SerializeField]
    public Transform itemSelect_tf;

    [SerializeField]
    public UILabel mapName_lbl;

    [SerializeField]
    public UIScrollView item_sv;

    [SerializeField]
    public UIGrid item_grid;

    [SerializeField]
    public UILabel energyNum_lbl;

    [SerializeField]
    public GameObject addEnergy_go;

    [SerializeField]
    public GameObject GodPowerLeftItem_pref;

    /// <summary>
    /// Latest data from FreshPanel; the countdown coroutine decrements its nGap in place.
    /// </summary>
    private GodPowerEquip.S_C_LeadPanelData panelData;
    /// <summary>
    /// Pool of item views; index i shows the sorted panelData.list[i], and spare views are hidden
    /// rather than destroyed.
    /// </summary>
    private List<GodPowerLeftItemView> itemList = new List<GodPowerLeftItemView>();

    /// <summary>
    /// Kept across refreshes so FreshPanel can re-select the same boss after the list is rebuilt.
    /// </summary>
    private GodPowerLeftItemView selectItem;

    /// <summary>
    /// Handle for the countdown started on UIMsgReceive.instance, which destroying this object does
    /// not stop.
    /// </summary>
    private Coroutine energyCountTimeCor = null;

    private void AddUIListeners()
    {
        //! ---------------------------------------- 事件绑定 ----------------------------------------
        UIEventListener.Get(addEnergy_go).onClick = AddEnergyClick;
    }

    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener("GodPowerEquipPanelLogic_SelectGodPowerBossLeftItem", SelectGodPowerBossLeftItem);
    }

    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener("GodPowerEquipPanelLogic_SelectGodPowerBossLeftItem", SelectGodPowerBossLeftItem);
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
        
        // Shifts the notice object to x 50 while this panel exists; OnDestroy puts it back at 0.
        TransformExpand.AFSetX(LeftTopControllerView.Instance.notice_go.transform, 50);
    }

    void OnDestroy()
    {
        RemoveListeners();
        
        if (energyCountTimeCor != null)
        {
            // The coroutine's host object outlives this panel, so without this it would keep
            // writing to a destroyed label.
            UIMsgReceive.instance.StopCoroutine(energyCountTimeCor);
            energyCountTimeCor = null;
        }

        TransformExpand.AFSetX(LeftTopControllerView.Instance.notice_go.transform, 0);
    }

    public override void Init(object param)
    {
        
    }
    
    public void SettingSelfPanel(int depth = 0)
    {
        // The scroll view panel sits one depth above this panel, e.g. depth 5 gives depths 6 and
        // 7.
        this.transform.GetComponent<UIPanel>().depth = depth + 1;
        item_sv.transform.GetComponent<UIPanel>().depth = depth + 2;
    }

    public void FreshPanel(GodPowerEquip.S_C_LeadPanelData panel_data)
    {
        panelData = panel_data;
        if (Global.mInterClient != null && Global.mInterClient.mMap != null)
        {
            mapName_lbl.text = Global.mInterClient.mMap.mName;
        }
        // Expects "current;max", e.g. "3;10" shows 3 in one colour and "/10" in another; with
        // fewer than two parts the label keeps its old text.
        var split = panelData.sEnergyData.Split(';');
        bool needFreshAutoProceeding = false;
        
        if (split.Length > 1)
        {
            energyNum_lbl.text = StringHelper.BuildString("[CC8D63]", split[0], "[FFFEEF]/", split[1]);
        }
        
        // Sorts in place by ascending boss id, so item order is stable between refreshes.
        panelData.list.Sort(SortItem);

        
        for (int i = 0; i < panelData.list.Count; i++)
        {
            // The pool only grows when there are more entries than views; existing views are
            // reused and re-shown.
            if (i >= itemList.Count)
            {
                var item = Global.AddWidget<GodPowerLeftItemView>(item_grid.transform, GodPowerLeftItem_pref);
                itemList.Add(item);
            }
            else
            {
                GameObjectExpand.AFShow(itemList[i].gameObject);
            }
            itemList[i].InitData(panelData.list[i]);
            // 切换系统界面时，需要重新选中左侧列表条目
            if (selectItem != null && selectItem.GetBossDB() != null && selectItem.GetBossDB()._bossId == panelData.list[i].nBossId)
            {
                // Marks that the earlier selection was restored, which skips the fallback
                // selection below.
                needFreshAutoProceeding = true;
                SelectGodPowerBossLeftItem(itemList[i]);
            }
            item_grid.Reposition();
        }

        // Hides pooled views beyond the current entry count, e.g. 5 views with 3 entries hides
        // views 3 and 4.
        for (int i = panelData.list.Count; i < itemList.Count; i++)
        {
            GameObjectExpand.AFHide(itemList[i].gameObject);
        }

        if (energyCountTimeCor != null)
        {
            UIMsgReceive.instance.StopCoroutine(energyCountTimeCor);
        }

        var model = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        // Fallback: selects the model's last target boss (0 skips this) and scrolls the list so
        // that item is visible.
        if (!needFreshAutoProceeding && model.lastSelectTargetBossId != 0)
        {
            for (int i = 0; i < itemList.Count; i++)
            {
                // 必须是显示的item
                if (itemList[i].gameObject.activeSelf)
                {
                    var db = itemList[i].GetBossDB();
                    if (db != null && db._bossId == model.lastSelectTargetBossId)
                    {
                        SelectGodPowerBossLeftItem(itemList[i]);
                        item_sv.verticalScrollBar.value =
                            Global.GetScrollBarValue(item_grid, item_sv, itemList[i].transform);
                        break;
                    }
                }
            }
        }

        var p = JsonDB.Get_GodPowerEquipPublicDB(1);
        // The countdown only runs while energy is below max, the gap is positive, and public
        // config row 1 exists; otherwise the timer text is cleared.
        if (model != null && p != null && model.godPowerEquipData.nEnergy < model.godPowerEquipData.nEnergyMax && panelData.nGap > 0)
        {
            energyCountTimeCor = UIMsgReceive.instance.StartCoroutine(EnergyCountTime());
        }
        else
        {
            getEnergyTime_lbl.text = "";
        }
    }

    private int SortItem(GodPowerEquip.GodBossStu left, GodPowerEquip.GodBossStu right)
    {
        return left.nBossId.CompareTo(right.nBossId);
    }

    /// <summary>
    /// Shows the gap as "(time)" and lowers it by one each second down to and including 0. For
    /// example, nGap 2 shows 2, 1, 0, then the label is cleared one frame after the loop ends.
    /// </summary>
    IEnumerator EnergyCountTime()
    {
        while (panelData != null && panelData.nGap >= 0)
        {
            getEnergyTime_lbl.text = StringHelper.BuildString("(",
                TimeFormatHelper.Second2Display(panelData.nGap, false, true, true), ")");
            yield return WaitForSecondsCache.WaitForSeconds_1;
            panelData.nGap--;
        }

        yield return 1;
        getEnergyTime_lbl.text = "";
    }

    /// <summary>
    /// Reparents the highlight marker under the chosen item, resets its local transform and offsets
    /// it to x -10, then starts pathing.
    /// </summary>
    void SelectGodPowerBossLeftItem(object param)
    {
        selectItem = param as GodPowerLeftItemView;
        GameObjectExpand.AFHide(itemSelect_tf.gameObject);
        itemSelect_tf.parent = selectItem.transform;
        TransformExpand.AFReset(itemSelect_tf);
        TransformExpand.AFSetX(itemSelect_tf, -10);
        GameObjectExpand.AFShow(itemSelect_tf.gameObject);
        
        GotoTarget();
    }

    /// <summary>
    /// Starts cross-map auto pathing to the boss's configured map and position, passing the boss id
    /// as a string target.
    /// </summary>
    void GotoTarget()
    {
        if (selectItem == null)
        {
            return;
        }

        var db = selectItem.GetBossDB();
        if (db != null)
        {
            DisplayMap.CrossAutoFindRoad(db._mapId, db._pos._key, db._pos._value, db._bossId.ToString(), 1, FindCountryType.None, false, false);
        }
    }

    /// <summary>
    /// With no purchases left, shows an alert and stops. Otherwise it opens a confirm window with
    /// the price, the energy per purchase from config row 1 and the remaining count. Confirming
    /// sends a BuyEnergy request with an empty payload.
    /// </summary>
    public void AddEnergyClick(GameObject go)
    {
        var logic = ModelManager.Instance.Get<GodPowerEquipPanelLogic>();
        if (logic != null && logic.godPowerEquipData != null)
        {
            //  剩余可购买体力次数
            int remainCnt = logic.godPowerEquipData.nRemainBuyEnergyCnt;
            if (remainCnt <= 0)
            {
                Global.Alert(Global.GetTip("P&M_B_P&5"), false);
                return;
            }
            var p = JsonDB.Get_GodPowerEquipPublicDB(1);
            TipParam tp = new TipParam
            {
                LButtonFont = Global.GetTip("C_cancel2"),
                Text = Global.GetTip("P&M_B_P&6", logic.godPowerEquipData.nBuyEnergyPrice, p._buyGetEnergy,
                    remainCnt),
                RButtonFont = Global.GetTip("Sure_tip2"),
                RCallBack = () =>
                {
                    Global.mInterClient.LuaMsg("GodPowerEquip", (int) GodPowerEquip.C_SubType.BuyEnergy, "");
                }
            };
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tp, true);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
