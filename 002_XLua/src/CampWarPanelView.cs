/*
 * Runs a camp war panel. Awake wires the button clicks and message listeners, then asks the camp
 * system model for panel info. When "CampSystem_UpdatePanelInfo" arrives, Update_OpenInfo stores
 * the message in Info, fills one nation item per country, sorts the announcements newest first,
 * shows the war date and draws an arrow for each announcement, then refreshes the award red dot.
 * Nation items, history rows and arrows are kept in lists that only grow; extra entries are hidden
 * rather than destroyed, and item_tf holds both history rows and new arrows. OnDestroy unregisters
 * the same message names.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;
using DataLibrary;
using DG.Tweening;
using Country;
using System.Linq;
using CampWar;

public class CampWarPanelView : MonoBehaviour
{
    //引用预设体
    public GameObject DiplomacyPupup_pref;
    /// <summary>
    /// Cloned under item_tf once for each history record that the pool can't yet cover.
    /// </summary>
    public GameObject nationWarItem_pref; //军需item；
    public GameObject nationItem_pref;
    public GameObject WarIngPanel_pref;
    /// <summary>
    /// Created lazily by Result_WarInfo, reused afterwards, and hidden again on every panel
    /// refresh.
    /// </summary>
    WarIngPanelView ingView;
    DiplomacyPupupView diplomacyView;
    List<nationItemView> nationItemList = new List<nationItemView>();  //国家item列表；
    List<nationWarItemView> warItemList = new List<nationWarItemView>();  //军需item列表；
    /// <summary>
    /// Keyed by country id and written only when a nation item is first created. SetArrow looks up
    /// attacker and defender ids here, so an id that was never added throws KeyNotFoundException.
    /// </summary>
    Dictionary<int, Transform> pointDic = new Dictionary<int, Transform>(); //记录所有国家的位置；
    /// <summary>
    /// Pooled arrow objects. They start under item_tf, and SetLine reparents each one under an
    /// attacker point.
    /// </summary>
    List<GameObject> lineList = new List<GameObject>();          //指针列表；
    Color selectCol;
    Color unSelectCol;
    /// <summary>
    /// Set only by Update_OpenInfo. UpdateAwardBtnRpState and AwardClick read it, so they depend on
    /// panel info having arrived first.
    /// </summary>
    S_C_SendCampWarPanel Info;  //初始化界面所需信息;

    /// <summary>
    /// 历史记录界面相关
    /// </summary>
    public GameObject campWarHistoryPanel_go;
    public GameObject historyClose_go;
    public GameObject historyMaskClose_go;
    public GameObject viewHistory_go;
    public UILabel warAnnounceTime_lbl;
    public GameObject notWar_go;
    public GameObject awardRp_go;
    public GameObject treasuryRp_go;
    public Transform panel_tf;
    public GameObject none_go;
    public UILabel tip_lbl;
    /// <summary>
    /// 主界面相关
    /// </summary>
    public GameObject help_go;
    public GameObject award_go;
    public GameObject treasury_go;
    public Transform nation_tf;
    public UISprite yellowArrow_spr;
    public UISprite redArrow_spr;
    public UIScrollView item_sv;
    public Transform item_tf;
    /// <summary>
    /// 上中下 按钮相关
    /// </summary>
    public Transform select_tf;
    public GameObject now_go;
    public UILabel now_lbl;
    public GameObject history_go;
    public UILabel history_lbl;

    /// <summary>
    /// Reparents select_tf under the given button and resets its local position to zero and its
    /// scale to 1, so the marker sits at the button's origin.
    /// </summary>
    void SetSelect(GameObject go)
    {
        this.select_tf.SetParent(go.transform);
        this.select_tf.AFSetXYZ(0, 0, 0);
        this.select_tf.AFSetScaleAll(1);
    }

    void OnClickDiplomacy(object param)
    {
        // The popup is built under panel_tf on the first click only; later clicks reuse it with
        // new info.
        if (diplomacyView == null)
        {
            diplomacyView = Global.AddWidget<DiplomacyPupupView>(panel_tf, DiplomacyPupup_pref);
        }

        diplomacyView.SetInfo(param, WarType.Camp);
        diplomacyView.transform.AFSetScaleAll(1);
    }
    /// <summary>
    /// point2 is the attacker's point and point1 the defender's (see SetArrow). The arrow is
    /// parented to point2's first child at local zero.
    /// </summary>
    void SetLine(Transform point2, Transform point1, GameObject goLine)
    {
        goLine.transform.parent = point2.transform.GetChild(0);
        goLine.transform.localPosition = Vector3.zero;
        goLine.transform.localScale = Vector3.one;

        // Vector3.Angle is unsigned (0 to 180), so the y difference picks the rotation sign.
        // Example: attacker straight right of defender gives angle 180 and the else branch, so
        // -180 + 180 = 0; straight left gives angle 0, so 0 + 180 = 180.
        var ang = Vector3.Angle(point2.position - point1.position, Vector3.left);
        if (point2.position.y - point1.position.y < 0)
        {
            LoggerHelper.Debug("阵营战==111");
            goLine.transform.GetChild(0).localEulerAngles = (Vector3.forward * ang) + (new Vector3(0, 0, 180));
        }
        else
        {
            LoggerHelper.Debug("阵营战==222");
            goLine.transform.GetChild(0).localEulerAngles = (-Vector3.forward * ang) + (new Vector3(0, 0, 180));
        }

        // Shifts point2's first child by the negative of its grandparent's local x; for example, a
        // grandparent at x = 50 puts the child at x = -50.
        point2.transform.GetChild(0).AFSetX(-point2.transform.parent.parent.localPosition.x);
    }

    /// <summary>
    /// 生成国家图标；
    /// </summary>
    void CreatNationItem()
    {
        // Items are reused by index. New ones go under the i-th child of nation_tf, so nation_tf
        // needs at least countryList.Count children or GetChild throws.
        for (int i = 0; i < this.Info.countryList.Count; i++)
        {
            nationItemView nation;
            if (i < this.nationItemList.Count)
            {
                nation = this.nationItemList[i];
            }
            else
            {
                nation = Global.AddWidget<nationItemView>(this.nation_tf.GetChild(i), nationItem_pref);
                this.nationItemList.Add(nation);
                this.pointDic[this.Info.countryList[i].nCountryId] = nation.point_tf;
            }

            // Copies the message fields into a CountryInfo and casts nState to CountryState before
            // passing it to the item.
            var info = new Country.CountryInfo();
            info.allyCountryId = this.Info.countryList[i].nAllyCountryId;
            info.countryId = this.Info.countryList[i].nCountryId;
            info.remainBeDeclareNum = this.Info.countryList[i].nRemainBeDeclareNum;
            info.state = (CountryState)this.Info.countryList[i].nState;

            nation.SetInfo(info);
        }
    }

    /// <summary>
    /// Lines past announceList.Count from an earlier call are hidden; only used lines
    /// are shown again.
    /// </summary>
    void SetArrow()
    {
        // Draws one arrow per announcement, from the attacking country's point toward the
        // defending one.
        for (int i = 0; i < this.Info.announceList.Count; i++)
        {
            GameObject goLine;
            if (i < this.lineList.Count)
            {
                goLine = this.lineList[i];
            }
            else
            {
                // New arrows are cloned from the yellowArrow_spr object under item_tf.
                goLine = Global.AddWidget<Transform>(this.item_tf, yellowArrow_spr.gameObject).gameObject;
                this.lineList.Add(goLine);
            }
            goLine.AFShow();
            SetLine(this.pointDic[this.Info.announceList[i].nAttackCountryId], this.pointDic[this.Info.announceList[i].nDefenseCountryId], goLine);
        }
        for (int i = this.Info.announceList.Count; i < this.lineList.Count; i++)
        {
            this.lineList[i].AFHide();
        }
    }

    /// <summary>
    /// 生成战斗；
    /// </summary>
    void CreatWarItem<T>(List<T> list)
    {
        // none_go is shown exactly when the list is empty.
        none_go.SetActive(list.Count <= 0);
        for (int i = 0; i < list.Count; i++)
        {
            nationWarItemView war;
            if (i < this.warItemList.Count)
            {
                war = this.warItemList[i];
            }
            else
            {
                war = Global.AddWidget<nationWarItemView>(this.item_tf, nationWarItem_pref);
                this.warItemList.Add(war);
            }

            war.gameObject.AFShow();
            war.SetInfo(list[i]);
        }

        // The grid is re-laid out after the used rows are shown, then the extra rows are hidden
        // and the scroll view is reset.
        this.item_tf.GetComponent<UIGrid>().Reposition();
        for (int i = list.Count; i < this.warItemList.Count; i++)
        {
            this.warItemList[i].gameObject.AFHide();
        }

        item_sv.ResetPosition();
    }

    /// <summary>
    /// Order matters here. CreatNationItem fills pointDic before SetArrow reads it, and the sort
    /// must run before ShowCampWarAnnounceTime and SetArrow read entry 0.
    /// </summary>
    void Update_OpenInfo(object param)
    {
        if (ingView != null)
        {
            ingView.gameObject.AFHide();
        }

        notWar_go.AFShow();

        Info = param as S_C_SendCampWarPanel;
        // NowClick runs only when the selection marker is not already under now_go.
        if (select_tf.parent != now_go.transform)
        {
            NowClick(now_go);
        }
        CreatNationItem();
        Info.announceList.Sort(CompareItem);
        ShowCampWarAnnounceTime();
        SetArrow();
        UpdateAwardBtnRpState();
    }

    void ShowCampWarAnnounceTime()
    {
        // Cleared first, so an empty announcement list leaves the label blank.
        warAnnounceTime_lbl.text = "";
        if (Info.announceList.Count > 0)
        {
            // Entry 0 holds the latest war time after sorting. _war_time is split on '-' and only
            // the first part is shown; for example, "20:00-21:00" shows "20:00".
            DateTime dt = TimeFormatHelper.GetDateTimeFrom1970Ticks(Info.announceList[0].nWarTime);
            string[] time = ModelManager.Instance.Get<NationSystemPanelViewData>().GetMiscDB()._war_time.Split('-');
            warAnnounceTime_lbl.text = dt.ToString("yyyy/MM/dd") + "  " + time[0] + Global.GetTip("CampWarPanel_Tip_1");
        }
    }

    /// <summary>
    /// 显示友邦萌国战斗记录表情况；
    /// </summary>
    void ShowCampWarHistoryRecord(S_C_CampWarHistory historyData)
    {
        // For null or empty data, every pooled row is hidden and none_go is shown, so CreatWarItem
        // is skipped.
        if (historyData == null || historyData.recordList.Count <= 0)
        {
            for (int i = 0; i < warItemList.Count; i++)
            {
                warItemList[i].gameObject.AFHide();
            }
            none_go.SetActive(true);
            return;
        }

        historyData.recordList.Sort(CompareItemWarRecord);
        none_go.SetActive(false);
        CreatWarItem<CampWarHistory>(historyData.recordList);
    }

    /// <summary>
    /// childCount is read once before the loop. Every direct child of item_tf is hidden, whether it
    /// is a history row or an arrow still parented there.
    /// </summary>
    void CloseCampWarHistoryPanel()
    {
        none_go.SetActive(false);
        for (int i = 0, maxCount = item_tf.childCount; i < maxCount; i++)
        {
            item_tf.GetChild(i).gameObject.AFHide();
        }
        campWarHistoryPanel_go.SetActive(false);
    }

    /// <summary>
    /// 奖励按钮红点；
    /// </summary>
    void UpdateAwardBtnRpState(object param = null)
    {
        // A param of S_C_ReceiveDailyAward first updates the state of the first award whose nType
        // matches. A null or other param skips that step. The dot is then shown if any award has
        // nState 1.
        bool rpState = false;

        S_C_ReceiveDailyAward rAwardType = param as S_C_ReceiveDailyAward;
        if (rAwardType != null)
        {
            for (int i = 0; i < Info.awardList.Count; i++)
            {
                if (Info.awardList[i].nType == rAwardType.nType)
                {
                    Info.awardList[i].nState = rAwardType.nState;
                    break;
                }
            }
        }

        for (int i = 0; i < Info.awardList.Count; i++)
        {
            if (Info.awardList[i].nState == 1)
            {
                rpState = true;
                break;
            }
        }

        this.awardRp_go.SetActive(rpState);
    }

    /// <summary>
    /// 主界面排序规则
    /// </summary>
    int CompareItem(CampWarAnnounce left, CampWarAnnounce right)
    {
        // Negating CompareTo sorts by war time descending, then by attacker id ascending. Example:
        // times 200 and 100 put 200 first; on equal times, attacker 3 comes before 7.
        int cmp = -left.nWarTime.CompareTo(right.nWarTime);
        if (cmp == 0)
        {
            cmp = left.nAttackCountryId.CompareTo(right.nAttackCountryId);
        }
        return cmp;
    }

    /// <summary>
    /// 记录表排序规则
    /// </summary>
    int CompareItemWarRecord(CampWarHistory left, CampWarHistory right)
    {
        // Same order as CompareItem, with nCostTime ascending as a third key.
        int cmp = -left.nWarTime.CompareTo(right.nWarTime);
        if (cmp == 0)
        {
            cmp = left.nAttackCountryId.CompareTo(right.nAttackCountryId);
            if (cmp == 0)
            {
                cmp = left.nCostTime.CompareTo(right.nCostTime);
            }
        }
        return cmp;
    }

    void Result_HistroyInfo(object param)
    {
        var histotyInfo = param as S_C_CampWarHistory;
        ShowCampWarHistoryRecord(histotyInfo);
    }

    void Result_WarInfo(object param)
    {
        // notWar_go is hidden while war details are shown and shown again by the next panel
        // refresh.
        notWar_go.AFHide();

        if (ingView == null)
        {
            ingView = Global.AddWidget<WarIngPanelView>(panel_tf, WarIngPanel_pref);
        }

        ingView.SetInfo(param);
    }

    void Result_Award(object param)
    {

    }

    //处理宣战响应：
    void CampSystem_DeclareWar(object param)
    {
        // Requests the panel info again with the same call Awake uses.
        ModelManager.Instance.Get<DataLibrary.CampSystemPanelViewData>().Send_CampWarOpneInfo();
    }

    void OnSelectNation(object param)
    {
        //国家图标上的按钮点击回调处理；
        nationItemView Item = param as nationItemView;
        // The dispatched param must be a nationItemView; its info is forwarded to the diplomacy
        // popup.
        this.OnClickDiplomacy(Item.GetInfo());
    }

    void Awake()
    {
        selectCol = AFUtil.BuildColor(139, 100, 74, 255);
        unSelectCol = AFUtil.BuildColor(132, 103, 93, 255);

        // Listeners are registered before the request below is sent, so a response dispatched to
        // "CampSystem_UpdatePanelInfo" already finds Update_OpenInfo.
        AddUIListeners();
        AddListeners();

        ModelManager.Instance.Get<CampSystemPanelViewData>().Send_CampWarOpneInfo();
    }

    void OnDestroy()
    {
        // Must mirror AddListeners. The names must match exactly, including
        // "CampSyatem_UpdateAwardBtnRpState" as spelled there.
        RemoveListeners();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(award_go).onClick = AwardClick;
        UIEventListener.Get(treasury_go).onClick = TreasuryClick;
        UIEventListener.Get(viewHistory_go).onClick = ViewHistoryClick;
        UIEventListener.Get(historyClose_go).onClick = HistoryCloseClick;
        UIEventListener.Get(historyMaskClose_go).onClick = HistoryMaskCloseClick;
        UIEventListener.Get(now_go).onClick = NowClick;
        UIEventListener.Get(history_go).onClick = HistoryClick;
    }

    void AddListeners()
    {
        MsgDispatch.AddListener("CampSystem_UpdatePanelInfo", Update_OpenInfo);
        MsgDispatch.AddListener("CampSystem_Histroy", Result_HistroyInfo);
        MsgDispatch.AddListener("Nation_Diplomacy", OnSelectNation);
        MsgDispatch.AddListener("CampSystem_WarInfo", Result_WarInfo);
        MsgDispatch.AddListener("CampSystem_DeclareWar", CampSystem_DeclareWar);
        MsgDispatch.AddListener("CampSyatem_UpdateAwardBtnRpState", UpdateAwardBtnRpState);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("CampSystem_UpdatePanelInfo", Update_OpenInfo);
        MsgDispatch.RemoveListener("CampSystem_Histroy", Result_HistroyInfo);
        MsgDispatch.RemoveListener("Nation_Diplomacy", OnSelectNation);
        MsgDispatch.RemoveListener("CampSystem_WarInfo", Result_WarInfo);
        MsgDispatch.RemoveListener("CampSystem_DeclareWar", CampSystem_DeclareWar);
        MsgDispatch.RemoveListener("CampSyatem_UpdateAwardBtnRpState", UpdateAwardBtnRpState);
    }

    public void HistoryCloseClick(GameObject go)
    {
        PlaySound();
        CloseCampWarHistoryPanel();
    }

    public void HistoryMaskCloseClick(GameObject go)
    {
        // Same as HistoryCloseClick, but with no sound.
        CloseCampWarHistoryPanel();
    }

    public void ViewHistoryClick(GameObject go)
    {
        PlaySound();
        // The panel opens at once; its rows are filled when "CampSystem_Histroy" arrives and
        // reaches Result_HistroyInfo.
        campWarHistoryPanel_go.SetActive(true);

        ModelManager.Instance.Get<CampSystemPanelViewData>().Send_HistroyInfo();
    }

    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(220);
    }

    public void AwardClick(GameObject go)
    {
        PlaySound();
        // Passes the current Info to the award panel, so that panel sees the award states held
        // here.
        UIManager.GetInstance().Open("campwarawardpanel", Info);
    }

    public void TreasuryClick(GameObject go)
    {
        PlaySound();
        SystemOpenUtil.OpenPanel(1145);
    }

    public void NowClick(GameObject go)
    {
    }

    public void HistoryClick(GameObject go)
    {
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
