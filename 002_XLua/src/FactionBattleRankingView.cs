/*
 * Shows domain war point rankings in a popup that can be sorted by points. Awake binds the sort
 * button, listens for "Guild_RankingData" and sends SHOW_PUBBGPREFAB so the shared background is
 * built with Close as its close callback. OnEnable requests the ranking each time the view is
 * shown. The reply reaches SetData, which stores the list and redraws the rows through CreatItem.
 * Sort clicks reorder the same list and call CreatItem again.
 */
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;
using AllaNor;

/// <summary>
///     战力排名界面
/// </summary>
public class FactionBattleRankingView : MonoBehaviour
{
    public UIGrid itemGrid_grid;

    public GameObject paixuType_go;

    public GameObject UIJianTou;

    public UIScrollView itemSv;

    public GameObject RoleItem_pre;

    /// <summary>
    /// Row views kept between draws; row x is reused for ranking entry x.
    /// </summary>
    public List<RoleItemView> roleItem_list = new List<RoleItemView>();

    /// <summary>
    /// Holds the list from the message itself, so sorting reorders that list in place.
    /// </summary>
    private List<GuildDomainWar.DomainWarPointRankNode> data_lsit = new List<GuildDomainWar.DomainWarPointRankNode>();

    /// <summary>
    /// Counts sort clicks; whether it is even or odd picks the order.
    /// </summary>
    private int Num;

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
        var param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("L_D_J_L_2"), transform, Close, PubBgPrefabType.BgType1, 978, 585);
        param.ShowBgShield = true;
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param, true);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    private void OnEnable()
    {
        ModelManager.Instance.Get<BangPaiDuiZhanViewData>().Send_OpenRankingPanel();
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(paixuType_go).onClick = PaixuTypeClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("Guild_RankingData", SetData);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Guild_RankingData", SetData);
    }

    public void SetData(object param)
    {
        if (param != null)
        {
            // The list is read directly, so param must be an S_C_DomainWarPointRank.
            var data = param as GuildDomainWar.S_C_DomainWarPointRank;
            data_lsit = data.rankList;
            CreatItem();
        }
    }

    public void CreatItem()
    {
        // Number of rows on hand before the loop. Indices below it are re-initialised in place;
        // the rest are instantiated under the grid from RoleItem_pre and pooled.
        var io = roleItem_list.Count;
        for (var x = 0; x < data_lsit.Count; x++)
        {
            if (io > x)
            {
                // nRank is passed through as stored, so after a sort each rank value stays with
                // its own entry.
                roleItem_list[x].Init(data_lsit[x].nRank, data_lsit[x].sName, data_lsit[x].nLeve, data_lsit[x].sGuildName, data_lsit[x].nGuildLevel, data_lsit[x].nPoint, itemSv);
            }
            else
            {
                var item = Global.AddWidget<RoleItemView>(itemGrid_grid.transform, RoleItem_pre);
                item.Init(data_lsit[x].nRank, data_lsit[x].sName, data_lsit[x].nLeve, data_lsit[x].sGuildName, data_lsit[x].nGuildLevel, data_lsit[x].nPoint, itemSv);
                roleItem_list.Add(item);
            }
        }

        // repositionNow makes the grid lay out again on its next update, and ResetPosition scrolls
        // the view back to its start.
        this.itemGrid_grid.repositionNow = true;
        itemSv.ResetPosition();
    }

    /// <summary>
    /// Ascending by nPoint: for points 5 and 9 it returns -1, so 5 sorts first. Compared2 reverses
    /// this to give descending order.
    /// </summary>
    public int Compared(GuildDomainWar.DomainWarPointRankNode left, GuildDomainWar.DomainWarPointRankNode right)
    {
        var a = left.nPoint;
        var b = right.nPoint;
        if (a > b)
        {
            return 1;
        }

        if (a < b)
        {
            return -1;
        }

        return 0;
    }

    public int Compared2(GuildDomainWar.DomainWarPointRankNode left, GuildDomainWar.DomainWarPointRankNode right)
    {
        var a = left.nPoint;
        var b = right.nPoint;
        if (a < b)
        {
            return 1;
        }

        if (a > b)
        {
            return -1;
        }

        return 0;
    }

    public void PaixuTypeClick(GameObject go)
    {
        // The first click makes Num 1 (odd), which sorts descending and turns the arrow to 180.
        // The second click makes Num 2, which sorts ascending and turns it back to 0. List.Sort is
        // not stable, so entries with equal points may swap between clicks.
        Num++;
        if (Num % 2 == 0)
        {
            data_lsit.Sort(Compared);
            UIJianTou.transform.AFSetEulerAnglesX(0);
        }
        else
        {
            data_lsit.Sort(Compared2);
            UIJianTou.transform.AFSetEulerAnglesX(180);
        }

        CreatItem();
    }

    public void Close()
    {
        UIManager.GetInstance().Close("factionbattleranking");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
