/*
 * Fills a scrollable grid with selectable spirit-symbol entries from the panel logic's item
 * dictionary, optionally narrowed by the ShenBingLianLingSelectPanelData passed to Init. Init
 * copies the request fields and then calls InitPanelInfo. InitPanelInfo hides every existing grid
 * child, reuses children by list index or makes new ones from the selectItem template, and hands
 * each entry to ShenBingSelectLingFuItemView. The empty-list tip is set from whether any grid
 * child ended up active. The close button and the mask both close the panel by its registered
 * name, and only the close button plays a sound.
 */
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;

//选择灵符范围
public class ShenBingLingFuSelectPanelView : CustomBehavior
{
    public GameObject close_go;
    public UIScrollView selectItem_sv;
    public UIGrid selectItem_grid;
    public GameObject maskClose_go;
    public Transform none_tf;
    public const string panelName = "shenbinglingfuselectpanel";

    public GameObject selectItem;
    public int selectPos;
    public int curMsgId;
    public int curMsgIdType;

    private ShenBingPracticeSpiritPanelLogic panelLogic;
    private GameObject None_go;
    private ShenBingLianLingSelectPanelData panelData;

    /// <summary>
    /// Looks up the logic model from ModelManager on first access and keeps it in panelLogic for
    /// later calls.
    /// </summary>
    public ShenBingPracticeSpiritPanelLogic GetPanelLogic
    {
        get
        {
            if (panelLogic == null)
            {
                panelLogic = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>();
            }

            return panelLogic;
        }
    }

    private void InitPanelInfo()
    {
        // Every existing child is hidden first so entries from an earlier Init do not stay
        // visible; the captured list lets later entries reuse them by index.
        int childCount = selectItem_grid.transform.childCount;
        List<GameObject> childGoLs = new List<GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            GameObject childGo = selectItem_grid.transform.GetChild(i).gameObject;
            childGo.AFHide();
            childGoLs.Add(childGo);
        }

        // A true result from IsHaveLingFu means there is data to list; despite the variable's
        // name, the tip is shown when this is false.
        bool showNoItemTip = GetPanelLogic.IsHaveLingFu();
        if (showNoItemTip)
        {
            List<ShenBingLianLingItemData> showItemLs = new List<ShenBingLianLingItemData>();
            List<ShenBingLianLingItemData> totalItemLs =
                new List<ShenBingLianLingItemData>(GetPanelLogic.GetLianLingItemDataDic().Values);
            if (panelData != null)
            {
                // With msgId 106 and type 1, only items whose symbol record has an _array_id equal
                // to the requested selectPos are kept; any other msgId/type pair with non-null
                // panelData leaves the list empty.
                if (panelData.msgId == 106 && panelData.msgId_Type == 1)
                {
                    //筛选一个符合条件的放入
                    for (int i = 0; i < totalItemLs.Count; i++)
                    {
                        godWeapon_spiritSymbolDB tmpGodWeaponDb = GetPanelLogic.GetSymbolDB(totalItemLs[i].dataItem.mTypeID);
                        if (tmpGodWeaponDb != null && tmpGodWeaponDb._array_id == panelData.selectPos)
                        {
                            showItemLs.Add(totalItemLs[i]);
                        }
                    }
                }
                else if (panelData.msgId == 107 && panelData.msgId_Type == 1)
                {
                    // For msgId 107 and type 1 the filter key is the _array_id of the left item's
                    // symbol, so only items sharing that value are listed; a leftItemId with no
                    // symbol record yields no entries.
                    godWeapon_spiritSymbolDB selectSymbolDb = GetPanelLogic.GetSymbolDB(panelData.leftItemId);
                    if (selectSymbolDb != null)
                    {
                        for (int i = 0; i < totalItemLs.Count; i++)
                        {
                            godWeapon_spiritSymbolDB tmpGodWeaponDb = GetPanelLogic.GetSymbolDB(totalItemLs[i].dataItem.mTypeID);
                            if (tmpGodWeaponDb != null && tmpGodWeaponDb._array_id == selectSymbolDb._array_id)
                            {
                                showItemLs.Add(totalItemLs[i]);
                            }
                        }
                    }
                }
            }
            else
            {
                // Without request data, every item in the dictionary is listed unfiltered.
                showItemLs =
                    new List<ShenBingLianLingItemData>(GetPanelLogic.GetLianLingItemDataDic().Values);
            }

            for (int i = 0; i < showItemLs.Count; i++)
            {
                var tmpLianLingItemData = showItemLs[i];
                // Skips null entries and the item at the selected position, e.g. with selectPos 3
                // the item whose mPosition is 3 is left out, and the pooled child at that index
                // stays hidden.
                if (tmpLianLingItemData == null || selectPos == tmpLianLingItemData.dataItem.mPosition)
                {
                    continue;
                }
                godWeapon_spiritSymbolDB tmpGodWeaponDb = GetPanelLogic.GetSymbolDB(tmpLianLingItemData.dataItem.mTypeID);

                GameObject tmpSelectItem;
                // The child slot follows the list index i, so with 4 pooled children and 6 items,
                // indices 4 and 5 get new copies of the template.
                if (i < childCount)
                {
                    tmpSelectItem = childGoLs[i];
                    tmpSelectItem.AFShow();
                }
                else
                {
                    tmpSelectItem = GameObject.Instantiate(selectItem);
                    tmpSelectItem.name = selectItem.name;
                    // Passing false keeps the template's local position and scale under the grid
                    // instead of its world transform.
                    tmpSelectItem.transform.SetParent(selectItem_grid.transform, false);
                }

                tmpSelectItem.transform.GetComponent<ShenBingSelectLingFuItemView>()
                    .InitShowInfo(selectItem_sv, tmpGodWeaponDb, panelData, tmpLianLingItemData);
            }

            // The grid is repositioned only after all children change, so the scroll view reset
            // uses the final layout.
            selectItem_grid.Reposition();
            selectItem_sv.ResetPosition();
        }

        SettingNoTipState(!showNoItemTip);
        bool curShowNoTip = false;
        // Children are counted again because new ones may have been added; the tip is finally
        // shown only when no child is active, which overrides the earlier call.
        childCount = selectItem_grid.transform.childCount;
        for (int j = 0; j < childCount; j++)
        {
            if (selectItem_grid.transform.GetChild(j).gameObject.activeSelf)
            {
                curShowNoTip = true;
                break;
            }
        }

        SettingNoTipState(!curShowNoTip);
    }

    /// <summary>
    /// 无符文提示显示状态设置
    /// </summary>
    /// <param name="showState">true=显示</param>
    private void SettingNoTipState(bool showState = true)
    {
        // The tip object is created on first use under none_tf and reused afterwards.
        if (None_go == null)
        {
            None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("ShenBingLianLingPanel_Tip_4"), none_tf);
        }

        None_go.SetActive(showState);
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    // Use this for initialization
    void Start()
    {
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public override void Init(object param)
    {
        base.Init(param);
        
        // Resets the per-open state so a call with a null param shows the unfiltered list with no
        // excluded position.
        selectPos = 0;
        panelData = null;
        if (param != null)
        {
            // The param must be a ShenBingLianLingSelectPanelData, because the result of the
            // as-cast is read below without a null check.
            var tmpParam = param as ShenBingLianLingSelectPanelData;
            panelData = tmpParam;
            selectPos = panelData.selectPos;
            GetPanelLogic.MyDebugLog("选择灵符==selectPos-->" + selectPos + "==msgId_Type-->" + panelData.msgId_Type +
                                     "==msgId-->" + panelData.msgId +
                                     "==selectItemId-->" + panelData.leftItemId);
            curMsgId = panelData.msgId;
            curMsgIdType = panelData.msgId_Type;
        }

        InitPanelInfo();
    }


    void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    /// <summary>
    /// The close button plays the open/close sound before closing; the mask click closes without a
    /// sound.
    /// </summary>
    public void CloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }

    public void MaskCloseClick(GameObject go)
    {
        ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
