/*
 * Shows a preview of up to five reward tiers split across two grids, using a reward list passed to
 * Init(object) before Start runs. Awake wires the mask and close buttons, which both close this
 * panel by its key, and Start builds the items. Entries 0 to 2 go in the upper grid and entries 3
 * and 4 in the lower one. Entries 0 and 3 are skipped when empty, and entries 1 and 2 swap places
 * when entry 1 is empty. Each item is created from one prefab and moved into this panel's internal
 * layer.
 */
using XLua;
using UnityEngine;
using System.Collections.Generic;

[Hotfix]
public class PanguPreviewAwardPanelData : CustomBehavior
{
    public UILabel tips_lbl;
    public GameObject mask_go;
    public UIScrollView panelSv_sv;
    public GameObject close_go;
    public Transform bg_tf;
    public Transform in_tf;
    public UIGrid upGrid_grid;
    public UIGrid downGrid_grid;
    private List<FuBenDisplayInfo.otherReward> rewardList = new List<FuBenDisplayInfo.otherReward>();
    public GameObject matchPreviewAwardItem_pref;

    #region 初始化

    #region Mono私有方法

    public override void Init(object param)
    {
        // If param is not a List of otherReward, the as-cast leaves rewardList null and Init()
        // builds nothing.
        rewardList = param as List<FuBenDisplayInfo.otherReward>;
    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void Start()
    {
        Init();
    }
    private void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion

    private void AddUIListeners()
    {
        UIEventListener.Get(mask_go).onClick = MaskClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    private void Init()
    {
        // Indexes 0 to 4 are read below, so at least five entries are needed; with four or fewer
        // the panel stays empty.
        if (rewardList != null && rewardList.Count > 4)
        {
            // Entry 0 gets its own item only when its itemList has entries.
            if(!CheckAwardIsEmpty(rewardList[0]))
            {
                var superAwardItem = Global.AddWidget<MatchPreviewAwardItemData>(upGrid_grid.transform, matchPreviewAwardItem_pref);
                superAwardItem.Init(rewardList[0], 0, true);
                UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, superAwardItem.gameObject);
            }
            var firstAwardItem = Global.AddWidget<MatchPreviewAwardItemData>(upGrid_grid.transform, matchPreviewAwardItem_pref);
            UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, firstAwardItem.gameObject);
            var secAwardItem = Global.AddWidget<MatchPreviewAwardItemData>(upGrid_grid.transform, matchPreviewAwardItem_pref);
            UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, secAwardItem.gameObject);
            // Items for entries 1 and 2 are always created. When entry 1 is empty, entry 2 goes in
            // the first slot with 0 and entry 1 goes second with 1, so a filled tier leads the
            // row.
            if(!CheckAwardIsEmpty(rewardList[1]))
            {
                firstAwardItem.Init(rewardList[1], 1, true);
                secAwardItem.Init(rewardList[2], 0, true);
            }
            else
            {
                firstAwardItem.Init(rewardList[2], 0, true);
                secAwardItem.Init(rewardList[1], 1, true);
            }
            // Asks the grid to lay out the newly added children again.
            upGrid_grid.repositionNow = true;
            if (!CheckAwardIsEmpty(rewardList[3]))
            {
                var thirdAwardItem = Global.AddWidget<MatchPreviewAwardItemData>(downGrid_grid.transform, matchPreviewAwardItem_pref);
                thirdAwardItem.Init(rewardList[3], 0, true);
                UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, thirdAwardItem.gameObject);
            }
            // Entry 4 gets an item even when its itemList is empty.
            var joinAwardItem = Global.AddWidget<MatchPreviewAwardItemData>(downGrid_grid.transform, matchPreviewAwardItem_pref);
            joinAwardItem.Init(rewardList[4], 0, true);
            UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, joinAwardItem.gameObject);
            downGrid_grid.repositionNow = true;
        }
    }
    /// <summary>
    /// A reward counts as empty when itemList is null or has no entries; a null reward itself would
    /// throw here.
    /// </summary>
    private bool CheckAwardIsEmpty(FuBenDisplayInfo.otherReward reward)
    {
        if(reward.itemList != null && reward.itemList.Count > 0)
        {
            return false;
        }
        return true;
    }
    #endregion

    #region 按钮事件

    public void MaskClick(GameObject go)
    {
        UIManager.GetInstance().Close("pangupreviewawardpanel");
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("pangupreviewawardpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
