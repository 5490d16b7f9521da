/*
 * Shows the end-of-match results for a GrabFlagWar match. Init reads a Msg_S2C_EndInfo and starts
 * a countdown from its nLeftTime. It then passes the message to ShowPanelInfo, which fills the
 * rank list, the award row and a fixed row of dot items. Update calls UpdateCutDownTime every
 * frame. When the count reaches zero, or when the leave button is clicked, ClosePanel sends a
 * local leave message and a GetRewardAndLeave request, then closes the panel. The display methods
 * share one pattern: hide every child of a grid, reuse those children by index, and create new
 * ones only beyond the pooled count.
 */
using DG.Tweening;
using GrabFlagWar;
using PeakednessFight;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class ZhanJiangOverPanelView : CustomBehavior
{
    public UILabel getWinTip_lbl;
    public UILabel noGetTip_lbl;
    public UIScrollView rankItem_sv;
    public UIGrid rankItem_grid;
    public Transform selfItem_tf;
    public UnityEngine.GameObject dian_go;
    public UIGrid dian_grid;
    public UIGrid getWinItem_grid;
    public UnityEngine.GameObject leave_go;
    public UILabel leaveTimer_lbl;

    /// <summary>
    /// Prefab cloned for rows in rankItem_grid beyond the pooled children, and for the extra copy
    /// of the local player's row under selfItem_tf. Every clone is read through
    /// GetComponent&lt;ZhanJiangOverRankItemView&gt;, so the prefab must carry that component.
    /// </summary>
    public UnityEngine.GameObject rankItemPre;

    /// <summary>
    /// Name that ClosePanel passes to UIManager.Close to shut this panel.
    /// </summary>
    public const string panelName = "zhanjiangoverpanel";

    /// <summary>
    /// Number of dian_go items that ShowOtherInfo keeps visible in dian_grid. Pooled children
    /// beyond this count stay hidden.
    /// </summary>
    public const int dianNum = 120;

    /// <summary>
    /// Countdown in seconds that Init uses when it gets no end message. A non-null message replaces
    /// it with its nLeftTime.
    /// </summary>
    int cutDownTime = 30;
    /// <summary>
    /// curCutDownTime holds the whole seconds left. cutDownTimer adds up frame time toward the next
    /// second. startTimerIs keeps UpdateCutDownTime idle until Init has run.
    /// </summary>
    int curCutDownTime;
    float cutDownTimer;
    bool startTimerIs = false;

    int matchType;

    PeakednessFight.Msg_S2C_EndInfo fairyMagicHegemonyMsg;
    GrabFlagWar.Msg_S2C_EndInfo threeBoundaryDuelMsg;

    /// <summary>
    /// One static delegate per method. When a delegate is non-null, the matching method passes
    /// itself and its arguments to it and skips its own body. Delegate5 takes one argument besides
    /// the instance; Delegate0 takes none.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ShowPanelInfo;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ShowRankInfo;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_ShowWinItem;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ShowOtherInfo;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_AddListeners;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Update;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_Init;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_UpdateCutDownTime;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClosePanel;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_LeaveClick;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    #region mono
    /// <summary>
    /// Fills the rank list, the award row and the dot row in that order. With null data, every rank
    /// row stays hidden and ShowWinItem gets null.
    /// </summary>
    private void ShowPanelInfo(GrabFlagWar.Msg_S2C_EndInfo data = null)
    {
        XLua.__XLua_Gen_Delegate5 fn = __Hotfix0_ShowPanelInfo;
        if (fn != null) {
            fn(this, data);
            return; /// if contains hotfix method, call it and return
        }
        ShowRankInfo(data);
        // Awards are parsed from data.itemList. Null data skips the parse, so ShowWinItem takes
        // its no-award branch.
        ShowWinItem(data != null ? Global.ParseAwardMsg(data.itemList) : null);
        ShowOtherInfo();
    }

    /// <summary>
    /// Hides every existing row, then shows one row per entry of data.rankList. Rows are reused by
    /// index, and rankItemPre is cloned for entries beyond the pool. The rank is the list index
    /// plus one, so rows follow the message's order. Example: 3 pooled rows and 5 entries reuse
    /// rows 0 to 2 and clone two more. 5 pooled rows and 2 entries leave rows 2 to 4 hidden.
    /// </summary>
    private void ShowRankInfo(GrabFlagWar.Msg_S2C_EndInfo data = null)
    {
        XLua.__XLua_Gen_Delegate5 fn = __Hotfix0_ShowRankInfo;
        if (fn != null) {
            fn(this, data);
            return; /// if contains hotfix method, call it and return
        }
        int childCount = rankItem_grid.transform.childCount;
        List<GameObject> rankItemList = new List<GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            GameObject childGo = rankItem_grid.transform.GetChild(i).gameObject;
            childGo.AFHide();

            rankItemList.Add(childGo);
        }

        if (data != null)
        {
            for (int i = 0; i < data.rankList.Count; i++)
            {
                GrabFlagWar.RankRoleInfo dataInfo = data.rankList[i];

                GameObject rankItem;
                if (i < rankItemList.Count)
                {
                    rankItem = rankItemList[i];
                    rankItem.AFShow();
                }
                else
                {
                    // Clones are parented with worldPositionStays set to false, so they take the
                    // grid's local layout. They are renamed to drop the "(Clone)" suffix that
                    // Instantiate adds.
                    rankItem = GameObject.Instantiate(rankItemPre);
                    rankItem.name = rankItemPre.name;
                    rankItem.transform.SetParent(rankItem_grid.transform, false);
                }

                rankItem.transform.GetComponent<ZhanJiangOverRankItemView>().InitShowInfo(i + 1, dataInfo);
                // A row whose playerName matches the main character's name gets a second copy
                // under selfItem_tf with the same rank. This shows the player's own result outside
                // the scrolling list. dataInfo is null-checked before its name is read.
                if (dataInfo!=null&&dataInfo.playerName == Global.mInterClient.mMainCharacter.mName)
                {
                    GameObject rankItem2 = GameObject.Instantiate(rankItemPre);
                    rankItem2.name = rankItemPre.name;
                    rankItem2.transform.SetParent(selfItem_tf, false);
                    rankItem2.transform.GetComponent<ZhanJiangOverRankItemView>().InitShowInfo(i + 1, dataInfo);
                }
            }
        }

        // repositionNow makes the grid lay out its visible children on its next update.
        // ResetPosition moves the scroll view back to its start position.
        rankItem_grid.repositionNow = true;
        rankItem_sv.ResetPosition();
    }

    /// <summary>
    /// Shows the awards in getWinItem_grid. Null and empty lists are handled the same way: the
    /// header text is cleared and noGetTip_lbl shows its own tip. Each award becomes a
    /// UtilItemParam with its type id and count. Pooled children are rebuilt in place through
    /// PubItemView.Create. Awards beyond the pool are requested with a BUILDPUBLICITEM message.
    /// </summary>
    private void ShowWinItem(List<CommonAwardInfo> awardList)
    {
        XLua.__XLua_Gen_Delegate5 fn = __Hotfix0_ShowWinItem;
        if (fn != null) {
            fn(this, awardList);
            return; /// if contains hotfix method, call it and return
        }
        int childCount = getWinItem_grid.transform.childCount;
        List<GameObject> winItemList = new List<GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            GameObject childGo = getWinItem_grid.transform.GetChild(i).gameObject;
            childGo.AFHide();

            winItemList.Add(childGo);
        }

        // Sets the header tip and hides the notice first. The two branches below reverse this when
        // there is nothing to show.
        getWinTip_lbl.text = Global.GetTip("P&Z_J_O_P&6");
        noGetTip_lbl.gameObject.SetActive(false);
        if (awardList == null)
        {
            getWinTip_lbl.text = "";
            noGetTip_lbl.gameObject.SetActive(true);
            noGetTip_lbl.text = Global.GetTip("P&Z_J_O_P&9");
        }
        else if (awardList.Count <= 0)
        {
            getWinTip_lbl.text = "";
            noGetTip_lbl.gameObject.SetActive(true);
            noGetTip_lbl.text = Global.GetTip("P&Z_J_O_P&9");
        }

        if (awardList != null)
        {
            for (int i = 0; i < awardList.Count; i++)
            {
                int typeId = awardList[i].typeId;
                int countNum = awardList[i].num;

                UtilItemParam itemParam = new UtilItemParam();
                itemParam.mParent = getWinItem_grid.transform;
                itemParam.mTypeID = typeId;
                itemParam.mZipNum = countNum;

                if (i < winItemList.Count)
                {
                    winItemList[i].transform.GetComponent<PubItemView>().Create(itemParam);
                    winItemList[i].AFShow();
                }
                else
                {
                    // No item is instantiated here. The message carries itemParam, whose mParent
                    // is the grid, to the listener that builds the item.
                    MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
                }
            }
        }

        getWinItem_grid.repositionNow = true;
    }

    /// <summary>
    /// Makes exactly dianNum dian_go copies visible in dian_grid. All pooled children are hidden,
    /// the first dianNum are shown again, and clones are added if fewer exist. It reads no data, so
    /// once the grid holds 120 children, later calls only reshow them.
    /// </summary>
    private void ShowOtherInfo()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_ShowOtherInfo;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        int childCount = dian_grid.transform.childCount;
        List<UnityEngine.GameObject> rankItemList = new List<UnityEngine.GameObject>();
        for (int i = 0; i < childCount; i++)
        {
            UnityEngine.GameObject childGo = dian_grid.transform.GetChild(i).gameObject;
            childGo.AFHide();

            rankItemList.Add(childGo);
        }

        for (int i = 0; i < dianNum; i++)
        {
            if (i < rankItemList.Count)
            {
                rankItemList[i].AFShow();
            }
            else
            {
                GameObject item = GameObject.Instantiate(dian_go);
                item.transform.SetParent(dian_grid.transform, false);
                item.name = dian_go.name;
                item.AFShow();
            }
        }

        dian_grid.repositionNow = true;
    }

    /// <summary>
    /// Assignment replaces any earlier onClick on leave_go, so LeaveClick is its only click
    /// handler.
    /// </summary>
    void AddUIListeners()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_AddUIListeners;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        UIEventListener.Get(leave_go).onClick = LeaveClick;
    }

    /// <summary>
    /// Holds nothing besides the delegate check. Awake calls it, and OnDestroy calls
    /// RemoveListeners as its counterpart.
    /// </summary>
    void AddListeners()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_AddListeners;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
    }

    void RemoveListeners()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_RemoveListeners;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
    }
    #endregion

    #region Mono
    /// <summary>
    /// Wires the leave button first, then the other listeners, once per instance.
    /// </summary>
    void Awake()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_Awake;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_OnDestroy;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        RemoveListeners();
    }

    #endregion

    /// <summary>
    /// Resets the countdown on every call, so reopening the panel starts a fresh count. The label
    /// gets its first value here, before any tick. Raising startTimerIs here is what lets
    /// UpdateCutDownTime start counting.
    /// </summary>
    public override void Init(object param)
    {
        XLua.__XLua_Gen_Delegate5 fn = __Hotfix0_Init;
        if (fn != null) {
            fn(this, param);
            return; /// if contains hotfix method, call it and return
        }
        curCutDownTime = cutDownTime;

        GrabFlagWar.Msg_S2C_EndInfo data = null;
        if (param != null)
        {
            // The cast uses as, and the server's nLeftTime then replaces the default of 30
            // seconds.
            data = param as GrabFlagWar.Msg_S2C_EndInfo;
            curCutDownTime = data.nLeftTime;
        }
        leaveTimer_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_6", curCutDownTime);
        startTimerIs = true;

        ShowPanelInfo(data);
    }

    void Update()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_Update;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        UpdateCutDownTime();
    }

    /// <summary>
    /// Counts down in whole seconds. Frame deltas add up in cutDownTimer; at one second or more the
    /// counter drops by one and the label refreshes. Each tick sets cutDownTimer back to 0, so the
    /// fraction past one second is dropped. Example: nLeftTime 3 gives three ticks showing 2, 1 and
    /// 0, and the tick that reaches 0 closes the panel.
    /// </summary>
    void UpdateCutDownTime()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_UpdateCutDownTime;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        if (startTimerIs == false)
            return;

        if (curCutDownTime > 0)
        {
            cutDownTimer = cutDownTimer + Time.deltaTime;
            if (cutDownTimer >= 1)
            {
                cutDownTimer = 0;
                curCutDownTime--;
                leaveTimer_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_6", curCutDownTime);
                if (curCutDownTime <= 0)
                {
                    ClosePanel();
                    // Returns right after closing, so no more of this frame's countdown runs.
                    return;
                }
            }
        }
        else
        {
            if (curCutDownTime != 0)
            {
                curCutDownTime = 0;
                cutDownTimer = 0;
                leaveTimer_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_6", curCutDownTime);
                startTimerIs = false;
                ClosePanel();
            }
        }
    }

    /// <summary>
    /// Both the countdown and LeaveClick end here. It first broadcasts leaveDianFeng locally, then
    /// sends a PeakednessFight GetRewardAndLeave message through SendLuaMsg under grab_flag_war
    /// with code 104. Only then does it close the panel.
    /// </summary>
    void ClosePanel()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_ClosePanel;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        MsgDispatch.SendMsg("leaveDianFeng", null, false);

        PeakednessFight.Msg_C2S_GetRewardAndLeave msg = new PeakednessFight.Msg_C2S_GetRewardAndLeave();
        Global.SendLuaMsg("grab_flag_war", 104, msg);

        UIManager.GetInstance().Close(panelName);
    }


    #region UI Respond

    /// <summary>
    /// Bound to leave_go in AddUIListeners. It plays the sound before leaving through ClosePanel,
    /// so a click leaves the same way the countdown does.
    /// </summary>
    public void LeaveClick(GameObject go)
    {
        XLua.__XLua_Gen_Delegate5 fn = __Hotfix0_LeaveClick;
        if (fn != null) {
            fn(this, go);
            return; /// if contains hotfix method, call it and return
        }
        PlaySound();

        ClosePanel();
    }

    public void PlaySound()
    {
        XLua.__XLua_Gen_Delegate0 fn = __Hotfix0_PlaySound;
        if (fn != null) {
            fn(this);
            return; /// if contains hotfix method, call it and return
        }
        Global.OpenCloseSound();
    }

    #endregion

    /// <summary>
    /// Field initialisers, such as cutDownTime = 30, have already run when the constructor delegate
    /// is invoked.
    /// </summary>
    public ZhanJiangOverPanelView() {
        XLua.__XLua_Gen_Delegate0 fn = _c__Hotfix0_ctor;
        fn?.Invoke(this);
    }

    /// <summary>
    /// Calls CustomBehavior's Init, which the override above never calls.
    /// </summary>
    private void bcl(object P0)
    {
        base.Init(P0);
    }
}
