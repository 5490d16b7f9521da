/*
 * Shows the panel that appears after a new best arena rank. Init reads a protobuf stream into
 * S_C_HistoryMaxRankAwardPanel, writes the old rank, the new rank and the gain to the labels, then
 * fills the award grid. The grid reuses its existing children by index and rebuilds them only when
 * their data changed. Clicking the background, wired in Start, closes the panel by its name
 * through UIManager.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Arena;

public class ArenaHistoryHighestRankPanelView : CustomBehavior
{
    /// <summary>
    /// ClosePanel uses this name to close the panel through UIManager.
    /// </summary>
    public const string panelName = "arenahistoryhighestrankpanel";

    public GameObject bg_go;
    public UILabel newRank_lbl;
    public UILabel addRank_lbl;
    public UILabel oldRank_lbl;

    public UIScrollView item_sv;
    public UIGrid item_grid;
    public UIDragScrollView dragSv;

    void AddUIListeners()
    {
        UIEventListener.Get(bg_go).onClick = BgClick;
    }

    void AddListeners()
    {
        
    }

    void RemoveListeners()
    {

    }

    void Start()
    {
        AddUIListeners();
    }

    public override void Init(object param)
    {
        // On a null param the method returns early, so the labels keep their previous values and
        // SettingPanelZ is never scheduled.
        if (param == null) return;

        var x = Global.ProtoDeserialize<S_C_HistoryMaxRankAwardPanel>(param as System.IO.Stream);
        if (x != null)
        {
            oldRank_lbl.text = x.nOldRank.ToString();
            newRank_lbl.text = x.nNewRank.ToString();
            // The gain is old minus new: an old rank of 50 and a new rank of 20 give 30, and the
            // label reads "30)". An equal or larger new rank is clamped to 0, giving "0)".
            int addRank = x.nOldRank - x.nNewRank;
            if (addRank <= 0) addRank = 0;
            addRank_lbl.text = addRank.ToString() + ")";
            List<sArenaAwardItemInfo> awardItemInfo = x.awardList;
            LoggerHelper.Debug("竞技==历史最高排名==奖品数量==" + awardItemInfo.Count);
            SetAwardItemList(item_grid, awardItemInfo, true);
        }
        else
        {
            LoggerHelper.Debug("竞技==历史最高排名==数据为空");
        }
        InvokeSettingPanelZ();
    }
    void InvokeSettingPanelZ(float time = 0.2f)
    {
         // Invoke looks up the method by its name string, so renaming SettingPanelZ would silently
         // stop the call.
         this.Invoke("SettingPanelZ", time);
    }
    void SettingPanelZ()
    {
    }
    /// <summary>
    /// Fills the grid by index: children that already exist are reused, and new ones are created
    /// for extra entries. A reused PubItemView is rebuilt only when its type, stack count or parent
    /// differs. mZipNum is set only for counts above 1 and otherwise keeps its default.
    /// </summary>
    void SetAwardItemList(UIGrid awardGrid, List<Arena.sArenaAwardItemInfo> infoList, bool needDrag = false)
    {
        int childCount = awardGrid.transform.childCount;
        int infoCount = 0;

        if (infoList != null)
        {
            infoCount = infoList.Count;
        }

        for (int i = 0; i < infoCount; i++)
        {
            UtilItemParam param = new UtilItemParam();
            param.mTypeID = infoList[i].nItemID;
            if (infoList[i].nCount > 1)
            {
                param.mZipNum = infoList[i].nCount;
            }

            param.mParent = awardGrid.transform;

            if (i < childCount)
            {
                Transform child = awardGrid.transform.GetChild(i);
                PubItemView pubItemView = child.GetComponent<PubItemView>();
                if (pubItemView != null)
                {
                    if (pubItemView.itemParam.mTypeID != param.mTypeID
                        || pubItemView.itemParam.mZipNum != param.mZipNum
                        || pubItemView.itemParam.mParent != param.mParent)
                    {
                        pubItemView.Create(param);
                    }
                }
                GameObjectExpand.AFShow(child.gameObject);
            }
            else
            {
                // This runs once the index passes the existing children; it creates a new item
                // under the grid, using the parent set in param.
                Global.uiMsgReceive.CreatPubItem(param);
            }
        }

        // Surplus children are hidden, not destroyed, so later calls can reuse them. With 5
        // children and 3 entries, children 3 and 4 are hidden.
        for (int i = infoCount; i < awardGrid.transform.childCount; i++)
        {
            GameObjectExpand.AFHide(awardGrid.transform.GetChild(i).gameObject);
        }

        // Flags the grid to lay its children out again, so shown and hidden items are
        // repositioned.
        awardGrid.repositionNow = true;

        try
        {
            // If the grid's parent has no UIScrollView, GetComponent returns null and
            // ResetPosition throws; the catch below logs this instead of aborting.
            awardGrid.transform.parent.GetComponent<UIScrollView>().ResetPosition();
        }
        catch (NullReferenceException)
        {
            LoggerHelper.Debug("未在" + awardGrid.name + "的父对象上添加UIScrollView组件！");
        }
    }

    void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }
    public void BgClick(GameObject go)
    {
        ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

}
