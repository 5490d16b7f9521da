/*
 * Lists reward rows, one per rank, from two parallel lists passed to Init(object). Start wires the
 * buttons and builds the rows, so Init must run before Start. Existing rows are reused by index,
 * missing rows come from the prefab, and surplus rows are hidden. Both close buttons close the
 * same panel, and only the top-right one plays a sound.
 */
using XLua;
using UnityEngine;
using System.Collections.Generic;

[Hotfix]
public class RankAwardPanelData : CustomBehavior
{
    public GameObject rTopClose_go;
    public GameObject close_go;
    public UIScrollView award_sv;
    public UIGrid rank_grid;
    public UIScrollBar awardBar;
    public GameObject rankAwardItem_pref;
    private List<string> rankNameList = new List<string>();
    private List<int> rankAwardList = new List<int>();

    #region 初始化

    #region Mono私有方法

    private void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(rTopClose_go).onClick = RTopCloseClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    private void Start()
    {
        AddUIListeners();
        SetAward();
    }

    public override void Init(object param)
    {
        // param must be a Dictionary holding both keys, or the cast or the key lookup throws. The
        // two Clear calls empty the old lists, which are then replaced by the passed ones.
        Dictionary<string, object> dic = (Dictionary<string, object>)param;
        rankNameList.Clear();
        rankAwardList.Clear();
        rankNameList = dic["rankNameList"] as List<string>;
        rankAwardList = dic["rankAwardList"] as List<int>;
    }

    #endregion

    private void SetAward()
    {
        int awardCount = rank_grid.transform.childCount;
        // rankAwardList is indexed in step with rankNameList, so it needs at least as many
        // entries.
        for (int index = 0; index < rankNameList.Count; ++index)
        {
            RankAwardItemData item = null;
            if (index < awardCount)
            {
                item = rank_grid.transform.GetChild(index).GetComponent<RankAwardItemData>();
            }
            else
            {
                item = Global.AddWidget<RankAwardItemData>(rank_grid.transform, rankAwardItem_pref);
            }
            // Passing award_sv lets newly created icons drag the panel's outer scroll view.
            item.Init(rankNameList[index], rankAwardList[index], award_sv);
            UIManager.GetInstance().ChangeInternalLayer(PanelInstanceId, item.gameObject);
            item.gameObject.AFShow();
        }
        for (int index = rankNameList.Count; index < rank_grid.transform.childCount; ++index)
        {
            rank_grid.transform.GetChild(index).gameObject.AFHide();
        }
        // Reposition lays out the rows immediately, so ResetPosition runs against the final
        // content size.
        awardBar.value = 0;
        rank_grid.Reposition();
        award_sv.ResetPosition();
    }

    public void Close()
    {
        UIManager.GetInstance().Close("rankawardpanelnew");
    }
    #endregion

    #region 按钮事件

    public void RTopCloseClick(GameObject go)
    {
        PlaySound();
        Close();
    }

    public void CloseClick(GameObject go)
    {
        Close();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
