/*
 * Shows a guild robbers result panel: Init takes the server display message, sorts its per-player
 * rows and fills in the total kill count and the elapsed time. Each of the three header buttons
 * toggles its column between descending and ascending order, sorts ItemData_list in place and
 * rebuilds the rows through CreatItem, which reuses existing grid children before instantiating
 * new ones. The three sort-state properties keep each header icon's rotation in step with its
 * order. Init must supply the data before any header click, because every click handler sorts
 * ItemData_list.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class FactionBanditRankView : CustomBehavior
{
    public Transform bg_tf;

    public UISprite jiShaBtnIcon_spr;
    public UISprite expBtnIcon_spr;
    public UISprite bangGongBtnIcon_spr;
    public UIScrollView item_sv;
    public UIGrid itemGrid_grid;

    public GameObject bangGongSort_go;
    public GameObject expSort_go;
    public GameObject jiShaSort_go;

    public UILabel timeNum_lbl;
    public UILabel allJiSha_lbl;

    public GameObject guanBi_go;

    /// <summary>
    /// Sort states: sortType_1 means descending order with the icon unrotated, and sortType_2 means
    /// ascending order with the icon turned 180 degrees.
    /// </summary>
    public const int sortType_1 = 1;
    public const int sortType_2 = 2;

    /// <summary>
    /// Kill and exp start at sortType_1, so their first click sorts ascending. Bang gong starts at
    /// sortType_2, so the BangGongSortClick call inside Init flips it to sortType_1 and shows the
    /// rows in descending nAddGuildDonate order.
    /// </summary>
    private int killSortType = 1;
    private int expSortType = 1;
    private int bangGongSortType = 2;

    public int GetKillSortType
    {
        get
        {
            return killSortType;
        }
        // Setting the value also rotates the header icon, which is why the click handlers assign
        // through this property rather than the field.
        set
        {
            killSortType = value;
            // The angle is built into a rotation about Z with Quaternion.Euler, so the icon turns
            // by 0 or 180 degrees.
            float angle = (killSortType == sortType_1 ? 0 : 180);
            jiShaBtnIcon_spr.transform.localRotation = Quaternion.Euler(0, 0, angle);
        }
    }
    public int GetExpSortType
    {
        get
        {
            return expSortType;
        }
        set
        {
            expSortType = value;
            float angle = (expSortType == sortType_1 ? 0 : 180);
            expBtnIcon_spr.transform.localRotation = Quaternion.Euler(0, 0, angle);
        }
    }
    public int GetBangGongSortType
    {
        get
        {
            return bangGongSortType;
        }
        set
        {
            bangGongSortType = value;
            float angle = (bangGongSortType == sortType_1 ? 0 : 180);
            bangGongBtnIcon_spr.transform.localRotation = Quaternion.Euler(0, 0, angle);
        }
    }

    public List<JiShaRankItemView> rankItem_list = new List<JiShaRankItemView>();
    public GameObject rankItem_pre;

    private FuBenDisplayInfo.S_C_GuildRobbersDisplay panelData;

    public List<FuBenDisplayInfo.GuildRobbersDisplayNode> ItemData_list;

    private void Awake()
    {
        AddUIListeners();
        AddListeners();

        // Builds the shared background with the title text, bg_tf, Close as its close callback and
        // a 725 by 558 size, then hands it to the background panel through MsgDispatch.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("FactionBandit_Title_Tip"), bg_tf, Close, PubBgPrefabType.BgType1, 725, 558);
        param.ShowBgShield = true;

        MsgDispatch.SendMsg((int)UIMainName.aoiPubUiViewBgPanel, param, true);
    }
    private void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// Scratch values written only by SetData from nCostTime.
    /// </summary>
    int hour;
    int min;
    int sec;

    public override void Init(object param)
    {
        if (param != null)
        {
            panelData = param as FuBenDisplayInfo.S_C_GuildRobbersDisplay;

            LoggerHelper.Debug("帮派强盗==nCostTime-->" + panelData.nCostTime);

            // Both names refer to the same list, so sorting ItemData_list also reorders
            // panelData.list.
            ItemData_list = panelData.list;

            // The handlers ignore their GameObject argument, so passing null is fine. This call
            // applies the initial descending bang gong order and builds the rows before SetData
            // fills the labels.
            BangGongSortClick(null);

            SetData();
        }
    }

    private void AddUIListeners()
    {
        UIEventListener.Get(bangGongSort_go).onClick = BangGongSortClick;
        UIEventListener.Get(expSort_go).onClick = ExpSortClick;
        UIEventListener.Get(jiShaSort_go).onClick = JiShaSortClick;
        UIEventListener.Get(guanBi_go).onClick = GuanBiClick;
    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {

    }

    public void SetData()
    {
        allJiSha_lbl.text = panelData.nKillNum.ToString();
        // Treats nCostTime as seconds: for 3725, hour is 1, min is 125 / 60 = 2 and sec is 5.
        min = (panelData.nCostTime % 3600) / 60;
        hour = panelData.nCostTime / 3600;
        sec = panelData.nCostTime % 60;
        timeNum_lbl.text = TimeFormatHelper.TimeToDisplay(hour, min, sec, true, true, true);
    }

    /// <summary>
    /// Rebuilds the visible rows from ItemData_list in its current order. Every existing grid child
    /// is hidden first, child i is reused for entry i, and entries past the existing children get
    /// new instances of rankItem_pre. Children beyond the data count stay hidden, so a shorter list
    /// leaves no stale rows.
    /// </summary>
    public void CreatItem()
    {
        int itemCount = itemGrid_grid.transform.childCount;

        List<GameObject> itemList = new List<GameObject>();

        for (int i = 0; i < itemCount; i++)
        {
            GameObject itemView = itemGrid_grid.transform.GetChild(i).gameObject;
            itemView.AFHide();
            itemList.Add(itemView);
        }

        for (int i = 0; i < ItemData_list.Count; i++)
        {
            if (i < itemList.Count)
            {
                itemList[i].AFShow();
                itemList[i].transform.GetComponent<JiShaRankItemView>().Init(ItemData_list[i].sName, ItemData_list[i].nKillNum, ItemData_list[i].nAddExp, ItemData_list[i].nAddGuildDonate);
            }
            else
            {
                Global.AddWidget<JiShaRankItemView>(itemGrid_grid.transform, rankItem_pre).Init(ItemData_list[i].sName, ItemData_list[i].nKillNum, ItemData_list[i].nAddExp, ItemData_list[i].nAddGuildDonate);
            }
        }

        // Lays out the shown rows again and resets the scroll view to its start, so the reordered
        // list is seen from its first row.
        itemGrid_grid.repositionNow = true;
        item_sv.ResetPosition();
    }

    /// <summary>
    /// Orders rows by ascending nKillNum, returning 1, -1 or 0 as List.Sort expects. ComparedExp
    /// and ComparedBangGong do the same for nAddExp, compared as long, and for nAddGuildDonate.
    /// </summary>
    public int ComparedJiSha(FuBenDisplayInfo.GuildRobbersDisplayNode left, FuBenDisplayInfo.GuildRobbersDisplayNode right)
    {
        int aKill = left.nKillNum;
        int bKill = right.nKillNum;

        if (aKill > bKill)
        {
            return 1;
        }
        else if (aKill < bKill)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    public int ComparedExp(FuBenDisplayInfo.GuildRobbersDisplayNode left, FuBenDisplayInfo.GuildRobbersDisplayNode right)
    {
        long aKill = left.nAddExp;
        long bKill = right.nAddExp;

        if (aKill > bKill)
        {
            return 1;
        }
        else if (aKill < bKill)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    public int ComparedBangGong(FuBenDisplayInfo.GuildRobbersDisplayNode left, FuBenDisplayInfo.GuildRobbersDisplayNode right)
    {
        int aKill = left.nAddGuildDonate;
        int bKill = right.nAddGuildDonate;

        if (aKill > bKill)
        {
            return 1;
        }
        else if (aKill < bKill)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    public void BangGongSortClick(GameObject go)
    {
        // Flips the state first and then sorts to match the new state: sortType_2 sorts ascending
        // and sortType_1 sorts descending.
        if (GetBangGongSortType == sortType_1)
        {
            GetBangGongSortType = sortType_2;
            // List.Sort is not stable, so rows with equal values may change places between clicks.
            ItemData_list.Sort((data1, data2) => { return data1.nAddGuildDonate.CompareTo(data2.nAddGuildDonate); });
        }
        else
        {
            GetBangGongSortType = sortType_1;
            // Negating CompareTo gives descending order. Int32.CompareTo returns only -1, 0 or 1,
            // so the negation cannot overflow.
            ItemData_list.Sort((data1, data2) => { return -data1.nAddGuildDonate.CompareTo(data2.nAddGuildDonate); });
        }

        CreatItem();
    }

    public void ExpSortClick(GameObject go)
    {
        if (GetExpSortType == sortType_1)
        {
            GetExpSortType = sortType_2;
            ItemData_list.Sort((data1, data2) => { return data1.nAddExp.CompareTo(data2.nAddExp); });
        }
        else
        {
            GetExpSortType = sortType_1;
            ItemData_list.Sort((data1, data2) => { return -data1.nAddExp.CompareTo(data2.nAddExp); });
        }

        CreatItem();
    }

    public void JiShaSortClick(GameObject go)
    {
        if (GetKillSortType == sortType_1)
        {
            GetKillSortType = sortType_2;
            ItemData_list.Sort((data1, data2) => { return data1.nKillNum.CompareTo(data2.nKillNum); });
        }
        else
        {
            GetKillSortType = sortType_1;
            ItemData_list.Sort((data1, data2) => { return -data1.nKillNum.CompareTo(data2.nKillNum); });
        }

        CreatItem();
    }

    public void GuanBiClick(GameObject go)
    {
        Close();
    }

    public void Close()
    {
        // The background's close callback and the guanBi button both end here and close the panel
        // by its registered name.
        UIManager.GetInstance().Close("factionbanditrank");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
