/*
 * Builds a left-hand list of dungeon entries from the part before '|' of the
 * FUBEN_TYPE_OPEN_CONTROL global config, then swaps the right-hand content panel to match the
 * selected entry. Init fills the list through InitItem and picks a starting entry from the passed
 * system id. If that entry's UID is not open, it falls back to the first open one and calls that
 * entry's ItemClick. LeftItemClick is registered in Awake on the ExperienceLeftItemData_ItemClick
 * message and removed in OnDestroy. It restyles every row, lazily creates the gold, tower or
 * materials panel, and lets ChangeMainPanel show only the panel keyed by the resolved page type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AllaNor;

public class SelfExperiencePanelView : CustomBehavior
{
    /// <summary>
    /// System id passed to Init, kept unremapped so the materials panel receives the id that was
    /// actually requested.
    /// </summary>
    private int openSystemId;
    public GameObject ExperienceLeftItem_pref;
    public GameObject GlodPanel_pref;
    public GameObject TowerPanel_pref;
    public GameObject MaterialsPanel_pref;

    /// <summary>
    /// Entry widgets in config order; InitItem reuses them by position on later calls, so indexes
    /// here match the visible rows.
    /// </summary>
    private List<ExperienceLeftItemData> leftItemDataList = new List<ExperienceLeftItemData>();
    /// <summary>
    /// Content panels keyed by page type; the gold panel is stored only under SelfCoin, even when
    /// opened for a variant, which is how ChangeMainPanel finds it.
    /// </summary>
    private Dictionary<int, GameObject> mainPanelDic = new Dictionary<int, GameObject>();

    private MaterialsPanelView MaterialView;
    private GlodPanelView GlodView;
    private TowerPanelView TowerView;


    public GameObject leftSelected_go;
    public UIScrollView leftItemScrollView_sv;
    public UIScrollBar leftItemScrollBar_sbar;
    public UIGrid leftItemGrid_grid;
    LogicLibrary.ExperiencePanelLogic logic;
    private bool needShowIcon = true;

    private int openIndex = 0;

    Color selectCol;
    Color unSelectCol;

    /// <summary>
    /// Maps five specific ids onto 1002 and passes every other id through, so opening with 113104
    /// selects the entry whose curSystemId is 1002.
    /// </summary>
    private int GetMaterialId(int ID)
    {
        switch (ID)
        {
            case 113103:
            case 113104:
            case 113107:
            case 113108:
            case 113109:
                return 1002;
            default:
                return ID;
        }
    }

    public override void Init(object param)
    {
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<LogicLibrary.ExperiencePanelLogic>();
        }
        InitItem();
        if (param != null)
        {
            int systemId = (int)param;
            openSystemId = systemId;
            // A negative id means no preference and selects the first entry; an id matching no
            // entry also falls back to index 0, and a null param leaves openIndex as it was.
            if (systemId < 0)
            {
                openIndex = 0;
            }
            else
            {
                openIndex = leftItemDataList.FindIndex((ExperienceLeftItemData _) => { return _.curSystemId == GetMaterialId(openSystemId); });
                if (openIndex < 0)
                {
                    openIndex = 0;
                }
            }
        }

        // If the chosen entry's UID is not open, the first open entry in list order replaces it;
        // when none is open, the unopened choice stays.
        if(!SystemOpenUtil.CheckUIDOpen(leftItemDataList[openIndex].curSystemId.ToString()))
        {
            for (var i = 0; i < leftItemDataList.Count; i++)
            {
                if(SystemOpenUtil.CheckUIDOpen(leftItemDataList[i].curSystemId.ToString()))
                {
                    openIndex = leftItemDataList.IndexOf(leftItemDataList[i]);
                    break;
                }
            }
        }

        leftItemDataList[openIndex].ItemClick();
    }

    /// <summary>
    /// Waits on a cached yield instruction, then sets the scroll bar to the value
    /// Global.GetScrollBarValue derives from the grid, the scroll view and the transform of the
    /// entry at openIndex.
    /// </summary>
    IEnumerator DelaySetSbar()
    {
        yield return WaitForSecondsCache.WaitForSeconds_03;
        leftItemScrollBar_sbar.value = Global.GetScrollBarValue(leftItemGrid_grid, leftItemScrollView_sv, leftItemDataList[openIndex].transform);
    }

    /// <summary>
    /// Restyles all rows from their own IsSelected state, then routes the page type in param (a
    /// boxed int) to a content panel that is created under this transform on first use and reused
    /// afterwards.
    /// </summary>
    private void LeftItemClick(object param)
    {
        for (int i = 0; i < leftItemDataList.Count; i++)
        {
            if (!leftItemDataList[i].IsSelected())
            {
                leftItemDataList[i].itemName_lbl.effectColor = unSelectCol;
                leftItemDataList[i].selectMask_spr.gameObject.AFHide();
            }
            else
            {
                leftItemDataList[i].itemName_lbl.effectColor = selectCol;
                leftItemDataList[i].selectMask_spr.gameObject.AFShow();
            }
        }
        int pageType = (int)param;
        switch (pageType)
        {
            case (int)SystemFunctionDefine.SelfCoin:  // 点击金币副本
                if (GlodView == null)
                {
                    GlodView = Global.AddWidget<GlodPanelView>(transform, GlodPanel_pref);
                    if (!mainPanelDic.ContainsKey(pageType))
                        mainPanelDic.Add(pageType, GlodView.gameObject);
                }
                GlodView.SetInfo(pageType);
                UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, GlodView.transform);
                break;
            case (int)SystemFunctionDefine.SelfTower: // 点击爬塔副本
                if (TowerView == null)
                {
                    TowerView = Global.AddWidget<TowerPanelView>(transform, TowerPanel_pref);
                    if (!mainPanelDic.ContainsKey(pageType))
                        mainPanelDic.Add(pageType, TowerView.gameObject);
                }
                UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, TowerView.transform);
                break;
            case (int)SystemFunctionDefine.SelfCoinMix:  // 点击金币秘境副本
                // Gold variants share one GlodView: pageType is rewritten to SelfCoin for the
                // dictionary key and ChangeMainPanel, while SetInfo still gets the variant. A
                // SelfCoinBoss click thus calls SetInfo(SelfCoinBoss), then
                // ChangeMainPanel(SelfCoin), showing gold and hiding tower and materials.
                pageType = (int)SystemFunctionDefine.SelfCoin;
                if (GlodView == null)
                {
                    GlodView = Global.AddWidget<GlodPanelView>(transform, GlodPanel_pref);
                    if (!mainPanelDic.ContainsKey(pageType))
                        mainPanelDic.Add(pageType, GlodView.gameObject);
                }
                GlodView.SetInfo((int)SystemFunctionDefine.SelfCoinMix);
                UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, GlodView.transform);
                break;
            case (int)SystemFunctionDefine.SelfCoinBoss:  // 点击金币BOSS副本
                pageType = (int)SystemFunctionDefine.SelfCoin;
                if (GlodView == null)
                {
                    GlodView = Global.AddWidget<GlodPanelView>(transform, GlodPanel_pref);
                    if (!mainPanelDic.ContainsKey(pageType))
                        mainPanelDic.Add(pageType, GlodView.gameObject);
                }
                GlodView.SetInfo((int)SystemFunctionDefine.SelfCoinBoss);
                UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, GlodView.transform);
                break;
            case (int)SystemFunctionDefine.SelfExperienceMaterial:   // 经验狩猎场
                if (MaterialView == null)
                {
                    MaterialView = Global.AddWidget<MaterialsPanelView>(transform, MaterialsPanel_pref);
                    if (!mainPanelDic.ContainsKey(pageType))
                        mainPanelDic.Add(pageType, MaterialView.gameObject);
                }
                // Only the materials panel also receives openSystemId, the id before GetMaterialId
                // remapping.
                MaterialView.SetInfo((int)SystemFunctionDefine.SelfExperienceMaterial, openSystemId);
                UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, MaterialView.transform);
                break;
            case (int)SystemFunctionDefine.SelfCoinFairy:   // 经验仙境--
                pageType = (int)SystemFunctionDefine.SelfCoin;
                if (GlodView == null)
                {
                    GlodView = Global.AddWidget<GlodPanelView>(transform, GlodPanel_pref);
                    if (!mainPanelDic.ContainsKey(pageType))
                        mainPanelDic.Add(pageType, GlodView.gameObject);
                }
                GlodView.SetInfo((int)SystemFunctionDefine.SelfCoinFairy);
                UIManager.GetInstance().ChangePanelDepthsFromAPanel(transform, GlodView.transform);
                break;
            default:
                // Nothing is created for unlisted types, so ChangeMainPanel finds no key and hides
                // every existing panel.
                LuaLoadPanel(pageType);
                break;
        }
        ChangeMainPanel(pageType);
    }
    /// <summary>
    /// Shows the panel stored under typeId and hides all others; an unknown typeId hides them all.
    /// </summary>
    private void ChangeMainPanel(int typeId)
    {
        foreach (var item in mainPanelDic)
        {
            if (item.Key == typeId)
                item.Value.AFShow();
            else
                item.Value.AFHide();
        }
    }

    private void LuaLoadPanel(int typeId)
    {
        switch (typeId)
        {
            default:
                break;
        }
    }

    /// <summary>
    /// Reads the config as '&lt;self list&gt;|&lt;team list&gt;', each part a ';'-separated list of
    /// integer types with at least two entries. For example '3;5;7|4;6' yields 3, 5 and 7; a type
    /// absent from logic.selfLeftDic is skipped without using up a row. Format errors are logged
    /// and leave the list unchanged.
    /// </summary>
    private void InitItem()
    {
        global_configDB ModuleOpenNumberCtrl = JsonDB.Get_global_configDB("FUBEN_TYPE_OPEN_CONTROL");
        if (ModuleOpenNumberCtrl != null)
        {
            string str = ModuleOpenNumberCtrl._var;
            if (!str.Contains("|"))
            {
                LoggerHelper.Info("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，缺少|", null, true);
                return;
            }
            if (str.Split('|').Length != 2)
            {
                LoggerHelper.Info("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，单双人副本用|分割", null, true);
                return;
            }
            string selfTypes = str.Split('|')[0];
            if (!selfTypes.Contains(";"))
            {
                LoggerHelper.Info("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，副本类型之间用;分割，至少填两种副本类型", null, true);
                return;
            }
            if (selfTypes.Split(';').Length < 2)
            {
                LoggerHelper.Info("全局杂项表FUBEN_TYPE_OPEN_CONTROL格式错误，副本类型之间用;分割，至少填两种副本类型", null, true);
                return;
            }

            string[] array = selfTypes.Split(';');
            int index = 0;
            for (int i = 0; i < array.Length; i++)
            {
                // int.Parse throws FormatException for a non-numeric entry, such as the empty one
                // a trailing ';' leaves.
                int fbType = int.Parse(array[i]);
                if (!logic.selfLeftDic.ContainsKey(fbType))
                    continue;
                int moduleOpenLv = SystemOpenUtil.GetUIDOPenLevel(logic.selfLeftDic[fbType]);
                ExperienceLeftItemData itemData = null;
                // Reuses the widget at this position if an earlier call made one; otherwise
                // creates it under the grid, names it from the open level's sort name plus the
                // UID, and hides line_go only on the first row.
                if (leftItemDataList.Count > index)
                {
                    itemData = leftItemDataList[index];
                }
                else
                {
                    itemData = Global.AddWidget<ExperienceLeftItemData>(leftItemGrid_grid.transform, ExperienceLeftItem_pref);
                    itemData.gameObject.name = Global.GetSortName(moduleOpenLv) + logic.selfLeftDic[fbType];
                    if (index == 0)
                        itemData.line_go.AFHide();
                    leftItemDataList.Add(itemData);
                }
                // Each row is reset to the unselected look; LeftItemClick applies the selected
                // one.
                itemData.itemName_lbl.effectColor = unSelectCol;
                itemData.selectMask_spr.gameObject.AFHide();
                itemData.Init(fbType, moduleOpenLv, logic.selfLeftDic[fbType]);
                itemData.SetSelectedTrans(leftSelected_go.transform);
                index++;
            }
        }
        else
        {
            LoggerHelper.Info("全局杂项表缺少FUBEN_TYPE_OPEN_CONTROL配置用于控制显示副本入口", null, true);
        }
    }

    /// <summary>
    /// Bubble sorts in place by ascending level and returns the same list; only strictly greater
    /// neighbours swap, so equal levels keep their order. [30, 10, 20] becomes [10, 30, 20], then
    /// [10, 20, 30]; zero or one entries skip the loops.
    /// </summary>
    public static List<ExperienceLeftItemData> SortByOpenLevel(List<ExperienceLeftItemData> list)
    {
        for (int i = 0; i < list.Count - 1; i++)
        {
            for (int j = 0; j < list.Count - 1 - i; j++)
            {
                if (list[j].level > list[j + 1].level)
                {

                    var temp = list[j];
                    list[j] = list[j + 1];
                    list[j + 1] = temp;
                }
            }
        }
        return list;
    }

    /// <summary>
    /// Sets the row colors used by InitItem and LeftItemClick, then registers the click handler and
    /// fetches logic, which Init then reuses.
    /// </summary>
    private void Awake()
    {
        selectCol = AFUtil.BuildColor(119, 47, 47, 255);
        unSelectCol = AFUtil.BuildColor(67, 65, 65, 255);

        AddListeners();
    }

    /// <summary>
    /// Unregistering stops the dispatcher from calling LeftItemClick on a destroyed panel.
    /// </summary>
    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void AddUIListeners()
    {
    }
    private void AddListeners()
    {
        MsgDispatch.AddListener("ExperienceLeftItemData_ItemClick", LeftItemClick);
        logic = ModelManager.Instance.Get<LogicLibrary.ExperiencePanelLogic>();
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("ExperienceLeftItemData_ItemClick", LeftItemClick);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
