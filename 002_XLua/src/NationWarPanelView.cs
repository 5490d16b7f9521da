/*
 * Shows the nation war panel, driven by server replies that arrive as MsgDispatch events. Awake
 * registers button and message listeners, requests the open war info and reads a config value used
 * for the reward preview. The open-info reply builds the country items, sorts and lists the war
 * announcements, and draws an arrow between each attacking and defending country. A history reply
 * refills the same list with past records, and a war-info reply swaps the not-at-war view for an
 * in-war panel that is created on first use. Item views and arrows are pooled in lists and reused
 * by index, and select_tf's parent records which of the now/history tabs is active.
 */
using Country;
using DataLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class NationWarPanelView : MonoBehaviour
{
    public GameObject DiplomacyPupup_pref;
    public GameObject nationWarItem_pref;
    public GameObject nationItem_pref;
    public GameObject WarIngPanel_pref;

    private WarIngPanelView ingView;
    private DiplomacyPupupView diplomacyView;

    /// <summary>
    /// Pooled views reused by index on each refresh; surplus war items are hidden, while nation
    /// items are only ever added.
    /// </summary>
    private List<nationItemView> nationItemList = new List<nationItemView>();
    private List<nationWarItemView> warItemList = new List<nationWarItemView>();

    /// <summary>
    /// Maps a country id to its item's anchor transform; an entry is written only when a nation
    /// item is first created, for the country at that index at that time, and SetArrow needs both
    /// of an announcement's countries present here.
    /// </summary>
    private Dictionary<int, Transform> pointDic = new Dictionary<int, Transform>();
    /// <summary>
    /// Arrow objects pooled by announcement index.
    /// </summary>
    private List<GameObject> lineList = new List<GameObject>();

    private Color selectCol;
    private Color unSelectCol;

    /// <summary>
    /// Latest open-info reply; null until the first one arrives, which AwardClick and NowClick
    /// check before use.
    /// </summary>
    private s_c_country_war_data Info;
    /// <summary>
    /// Item shown as a reward preview when the award state is 0, parsed from the misc config in
    /// Awake.
    /// </summary>
    private int showId;
    public GameObject notWar_go;
    public GameObject awardRp_go;
    public GameObject treasuryRp_go;
    public Transform panel_tf;
    public GameObject none_go;
    public UILabel tip_lbl;
    public GameObject help_go;
    public GameObject award_go;
    public GameObject treasury_go;
    public Transform nation_tf;
    public UISprite yellowArrow_spr;
    public UISprite redArrow_spr;
    public UIScrollView item_sv;
    public Transform item_tf;
    public Transform select_tf;
    public GameObject now_go;
    public UILabel now_lbl;
    public GameObject history_go;
    public UILabel history_lbl;

    /// <summary>
    /// Builds a sample end panel: at i = 0 the main character is added to the attacker ranking with
    /// 200 kills, then i = 1..19 each add a new role with 19 kills to both rankings, giving 20
    /// attacker and 19 defender entries.
    /// </summary>
    private s_c_country_war_end_panel Test2()
    {
        s_c_country_war_end_panel info = new s_c_country_war_end_panel();
        RoleInfo roleInfo = null;

        info.atkCid = 1;
        info.defCid = 3;
        info.useTime = 3500;
        info.winCid = 1;


        for (int i = 0; i < 20; i++)
        {
            RoleInfo roleInfo1 = new RoleInfo();
            if (roleInfo == null)
            {
                roleInfo = new RoleInfo();
                roleInfo.killNum = 200;
                roleInfo.roleId = (ulong)Global.mInterClient.mMainCharacter.roleID;
                roleInfo.name = Global.mInterClient.mMainCharacter.mName;
                roleInfo1 = roleInfo;
                info.atkCountryRank.Add(roleInfo1);
            }
            else
            {
                roleInfo1.killNum = 19;
                roleInfo1.roleId = (ulong)i;
                roleInfo1.name = "XX" + i.ToString();
                info.atkCountryRank.Add(roleInfo1);
                info.defCountryRank.Add(roleInfo1);
            }

        }

        return info;
    }


    private s_c_country_war_data_extra Test()
    {
        s_c_country_war_data_extra info = new s_c_country_war_data_extra();
        info.remainTime = 2500;
        info.atkCid = 2;
        info.atkAllyCid = 3;

        info.defCid = 1;
        info.defAllyCid = 0;

        info.remainAddHpNum = 2;
        info.usePayFlyNum = 7;
        info.remainFreeFlyNum = 0;

        for (int i = 1; i < 7; i++)
        {
            CellInfo cellInfo = new CellInfo();
            cellInfo.cellId = i;
            cellInfo.line = 1;
            cellInfo.mondefId = 100;
            cellInfo.relive = i % 2 == 0;
            cellInfo.ownerType = 1;
            cellInfo.state = i % 3;
            cellInfo.curHp = 200;
            cellInfo.maxHp = 400;
            info.cellList.Add(cellInfo);

            if (i > 2 && i < 6)
            {
                CellInfo cellInfo1 = new CellInfo();
                cellInfo1.cellId = i;
                cellInfo1.line = 2;
                cellInfo1.mondefId = 100;
                cellInfo1.relive = i % 2 == 0;
                cellInfo1.ownerType = 0;
                cellInfo1.state = i % 3;
                cellInfo1.curHp = 100;
                cellInfo1.maxHp = 400;
                info.cellList.Add(cellInfo1);
            }
        }
        return info;
    }


    /// <summary>
    /// Reparenting and zeroing position and scale centres the marker on the clicked tab; NowClick
    /// and Update_OpenInfo read its parent to tell which tab is active.
    /// </summary>
    private void SetSelect(GameObject go)
    {
        select_tf.SetParent(go.transform);
        select_tf.AFSetXYZ(0, 0, 0);
        select_tf.AFSetScaleAll(1);
    }

    private void OnClickDiplomacy(object param)
    {
        // Created once under panel_tf and reused on later clicks.
        if (diplomacyView == null)
        {
            diplomacyView = Global.AddWidget<DiplomacyPupupView>(panel_tf, DiplomacyPupup_pref);
        }
        diplomacyView.SetInfo(param, WarType.Country);
        diplomacyView.transform.AFSetScaleAll(1);
    }

    /// <summary>
    /// Parents the arrow at point2 and rotates and stretches it toward point1; SetArrow passes the
    /// attacker as point2 and the defender as point1.
    /// </summary>
    private void SetLine(Transform point2, Transform point1, GameObject goLine)
    {
        Vector3 dir = point2.position - point1.position;
        Vector3 dirNormal = dir.normalized;
        // Length is measured between the points' grandparents' local positions, so it is in that
        // parent space's units, which SetDimensions uses as the sprite width.
        float length = Vector3.Distance(point2.parent.parent.localPosition, point1.parent.parent.localPosition);
        goLine.transform.parent = point2.transform;
        goLine.transform.localPosition = Vector3.zero;
        goLine.transform.localScale = Vector3.one;
        // Vector3.Angle is unsigned (0 to 180), so the sign comes from whether point2 lies below
        // point1; for example point2 level and to the right gives angle 180 and rotation -180 +
        // 180 = 0, while point2 level and to the left gives angle 0 and rotation 180.
        float angle = Vector3.Angle(point2.position - point1.position, Vector3.left);
        if (point2.position.y - point1.position.y < 0)
        {
            goLine.transform.localEulerAngles = Vector3.forward * angle + new Vector3(0, 0, 180);
        }
        else
        {
            goLine.transform.localEulerAngles = -Vector3.forward * angle + new Vector3(0, 0, 180);
        }
        // Only the width changes; the sprite keeps its current height.
        goLine.GetComponent<UISprite>().SetDimensions((int)length, goLine.GetComponent<UISprite>().height);
    }

    private void CreatNationItem()
    {
        for (int i = 0; i < Info.countryList.Count; i++)
        {
            nationItemView itemItemView;
            if (i < nationItemList.Count)
            {
                itemItemView = nationItemList[i];
            }
            else
            {
                // Slot i is child i of nation_tf, so nation_tf needs at least as many children as
                // there are countries or GetChild throws.
                itemItemView = Global.AddWidget<nationItemView>(nation_tf.GetChild(i), nationItem_pref);
                nationItemList.Add(itemItemView);
                pointDic[Info.countryList[i].countryId] = itemItemView.point_tf;
            }
            itemItemView.SetInfo(Info.countryList[i]);
        }
    }

    /// <summary>
    /// One arrow per announcement, cloned from yellowArrow_spr on first need; a country id missing
    /// from pointDic throws KeyNotFoundException.
    /// </summary>
    private void SetArrow()
    {

        for (int i = 0; i < Info.announceList.Count; i++)
        {
            GameObject lineGo;
            if (i < lineList.Count)
            {
                lineGo = lineList[i];
            }
            else
            {
                Transform temp;
                temp = Global.AddWidget<Transform>(item_tf, yellowArrow_spr.gameObject);
                lineGo = temp.gameObject;
                lineList.Add(lineGo);
            }
            GameObjectExpand.AFShow(lineGo);
            SetLine(pointDic[Info.announceList[i].attackCountryId], pointDic[Info.announceList[i].defenseCountryId], lineGo);
        }


    }

    
    /// <summary>
    /// Generic so both announcements and war records share one pooled list; each element is handed
    /// to the item view as an unconstrained T.
    /// </summary>
    private void CreatWarItem<T>(List<T> list)
    {
        none_go.SetActive(list.Count <= 0);
        
        for (int i = 0; i < list.Count; i++)
        {
            nationWarItemView item;
            if (i < warItemList.Count)
            {
                item = warItemList[i];
            }
            else
            {
                item = Global.AddWidget<nationWarItemView>(item_tf, nationWarItem_pref);
                warItemList.Add(item);
            }
            GameObjectExpand.AFShow(item.gameObject);
            item.SetInfo(list[i]);
        }
        // The grid is repositioned after visible items are filled and before surplus items are
        // hidden.
        item_tf.GetComponent<UIGrid>().Reposition();

        for (int i = list.Count; i < warItemList.Count; i++)
        {
            GameObjectExpand.AFHide(warItemList[i].gameObject);
        }
    }

    /// <summary>
    /// If the history tab is active, NowClick runs after Info is replaced, so it lists the unsorted
    /// announcements without a sound; the sorted list is then listed again below.
    /// </summary>
    void Update_OpenInfo(object param)
    {
        if (ingView != null)
            GameObjectExpand.AFHide(ingView.gameObject);
        GameObjectExpand.AFShow(notWar_go);

        // A param that is not s_c_country_war_data leaves Info null, and CreatNationItem then
        // throws.
        Info = param as s_c_country_war_data;

        if (select_tf.parent != now_go.transform)
            NowClick(now_go);

        CreatNationItem();

        Info.announceList.Sort(CompareItem);

        CreatWarItem(Info.announceList);
        SetArrow();

        awardRp_go.SetActive(Info.warAwardState == 1);
    }

    /// <summary>
    /// Newest warTime first, since the comparison is negated; ties go to the lower attacker id, so
    /// times 5 and 9 sort as 9 then 5.
    /// </summary>
    private int CompareItem(WarAnnounce left, WarAnnounce right)
    {
        int compere = 0;
        compere = -left.warTime.CompareTo(right.warTime);
        if (compere == 0)
            compere = left.attackCountryId.CompareTo(right.attackCountryId);
        return compere;
    }

    /// <summary>
    /// Same order as CompareItem, with a further tie broken by shorter costTime first.
    /// </summary>
    private int CompareItemWarRecord(WarRecord left, WarRecord right)
    {
        int compere = 0;
        compere = -left.warTime.CompareTo(right.warTime);
        if (compere == 0)
        {
            compere = left.attackCountryId.CompareTo(right.attackCountryId);
            if (compere == 0)
                compere = left.costTime.CompareTo(right.costTime);
        }
        return compere;
    }

    void Result_HistroyInfo(object param) 
    {
        s_c_country_war_record info = param as s_c_country_war_record;
        // With no records, every pooled item is hidden and the empty hint is shown; the arrows
        // stay as they were.
        if (info == null || info.recordList.Count <= 0)
        {
            for (int i = 0; i < warItemList.Count; i++)
            {
                GameObjectExpand.AFHide(warItemList[i].gameObject);
            }
            none_go.SetActive(true);
            return;
        }
        info.recordList.Sort(CompareItemWarRecord);
        none_go.SetActive(false);
        CreatWarItem(info.recordList);
    }

    /// <summary>
    /// Update_OpenInfo hides this in-war view again and shows notWar_go.
    /// </summary>
    void Result_WarInfo(object param) 
    {
        GameObjectExpand.AFHide(notWar_go);
        if (ingView == null)
        {
            ingView = Global.AddWidget<WarIngPanelView>(panel_tf, WarIngPanel_pref);
        }
        ingView.SetInfo(param);
    }

    void Result_Award(object param) 
    {
        s_c_country_get_war_award info = param as s_c_country_get_war_award;
        awardRp_go.SetActive(info.warAwardState == 1);

        // Copying the new state into Info makes the next AwardClick act on it; this assumes an
        // open-info reply has already set Info.
        Info.warAwardState = info.warAwardState;
        Info.warAwardType = info.warAwardType;
    }

    void OnSelectNation(object param) 
    {
        // The Nation_Diplomacy event carries the clicked nation item view as its param.
        nationItemView item = param as nationItemView;
        OnClickDiplomacy(item.GetInfo());
    }


    void Awake()
    {
        selectCol = AFUtil.BuildColor(139, 100, 74, 255);
        unSelectCol = AFUtil.BuildColor(132, 103, 93, 255);

        // Listeners are registered before the request is sent so that the reply can be handled.
        AddUIListeners();
        AddListeners();
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_WarOpneInfo();

        showId = Convert.ToInt32(ModelManager.Instance.Get<NationSystemPanelViewData>().GetMiscDB()._countryWar_win_show);
    }

    void OnDestroy()
    {
        // Removes the same five MsgDispatch handlers that AddListeners registered.
        RemoveListeners();
    }

    private void AddUIListeners()
    {
        // Assigning onClick replaces any delegate already set on these objects.
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(award_go).onClick = AwardClick;
        UIEventListener.Get(treasury_go).onClick = TreasuryClick;
        UIEventListener.Get(now_go).onClick = NowClick;
        UIEventListener.Get(history_go).onClick = HistoryClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener(Country.ELoopEvent.NationWar_OpneInfo.ToString(), Update_OpenInfo);
        MsgDispatch.AddListener(Country.ELoopEvent.Nation_Histroy.ToString(), Result_HistroyInfo);
        MsgDispatch.AddListener(Country.ELoopEvent.Nation_Diplomacy.ToString(), OnSelectNation);
        MsgDispatch.AddListener(Country.ELoopEvent.Nation_WarAwardInfo.ToString(), Result_Award);
        MsgDispatch.AddListener(Country.ELoopEvent.Nation_WarInfo.ToString(), Result_WarInfo);
    }
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(Country.ELoopEvent.NationWar_OpneInfo.ToString(), Update_OpenInfo);
        MsgDispatch.RemoveListener(Country.ELoopEvent.Nation_Histroy.ToString(), Result_HistroyInfo);
        MsgDispatch.RemoveListener(Country.ELoopEvent.Nation_Diplomacy.ToString(), OnSelectNation);
        MsgDispatch.RemoveListener(Country.ELoopEvent.Nation_WarAwardInfo.ToString(), Result_Award);
        MsgDispatch.RemoveListener(Country.ELoopEvent.Nation_WarInfo.ToString(), Result_WarInfo);
    }

    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(220);
    }
    
    public void AwardClick(GameObject go)
    {
        PlaySound();
        if (Info == null)
        {
            Global.Alert(Global.GetTip("T_P_D_10352"), false);
            return;
        }
        // 0 shows the preview item, 1 sends a claim request, 2 shows an alert; any other value
        // does nothing.
        switch (Info.warAwardState)
        {
            case 0:
                Global.ShowItemTips(showId);
                break;

            case 1:
                ModelManager.Instance.Get<NationSystemPanelViewData>().Send_WarAward();
                break;

            case 2:
                Global.Alert(Global.GetTip("TIP_VIPLEGEND_TIP2"), false);
                break;
        }        
    }

    public void TreasuryClick(GameObject go)
    {
        PlaySound();
        SystemOpenUtil.OpenPanel(1145);
    }

    public void NowClick(GameObject go)
    {
        // The sound plays only when the marker is already on now_go, so switching over from
        // history is silent.
        if (select_tf.parent == now_go.transform) {
            PlaySound();
        }
        SetSelect(go);
        now_lbl.color = selectCol;
        history_lbl.color = unSelectCol;
        if (Info == null || Info.announceList == null) {
            return; 
        }
        // Lists the cached announcements; no request is sent for this tab.
        none_go.SetActive(Info.announceList.Count <= 0);
        CreatWarItem(Info.announceList);
    }

    public void HistoryClick(GameObject go)
    {
        
        history_lbl.color = selectCol;
        now_lbl.color = unSelectCol;
        // The empty hint stays hidden until Result_HistroyInfo decides from the reply.
        GameObjectExpand.AFHide(none_go);
        SetSelect(go);
        PlaySound();
        ModelManager.Instance.Get<NationSystemPanelViewData>().Send_HistroyInfo();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
