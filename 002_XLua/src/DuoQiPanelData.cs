/*
 * Drives a sign-up and matching panel: on start it fills a reward grid from config and sets a time
 * label, then reacts to two dispatched server messages. Sign-up status 1 shows the matching panel
 * with a 30-second countdown, and status -1 alerts and closes all UI. A player-info message swaps
 * to the enter panel, spreads the players over three grids and starts a five-second countdown that
 * then enters an activity. Button handlers send sign-up, cancel and invite requests through
 * Global.SendLuaMsg, and matchingCor holds the one running matching countdown so it can be stopped
 * or replaced.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using InterMsg;
using XLua;
using AllaNor;
using GrabFlagWar;

public class DuoQiPanelData : MonoBehaviour
{
    public Transform matchEffect_tf;
    public UIGrid left_tf;
    public UIGrid mid_tf;
    public UIGrid right_tf;
    public UILabel rankAward_lbl;
    public UIButton rankAward_btn;
    public UILabel time_lbl;

    public GameObject mDownPanel;

    //容器
    public Transform mContent;

    public UILabel Button_Label;


    //匹配面板
    public GameObject mMatchingPanel;
    public GameObject mEnterPanel;
    public UILabel mEnterText;
    public UILabel mMacth;

    // 加载奖励
    public Transform ItemList;
    //冲镜母体
    public UIGrid ItemParent;

    /// <summary>
    /// Hidden from the Inspector; this class writes it from nStatus of each player-info message.
    /// </summary>
    [HideInInspector]
    public int mStatus = 0;

    /// <summary>
    /// Replaced as a whole by each player-info message rather than appended to.
    /// </summary>
    List<sSignUpPlayerInfo> PlayerInfoList = new List<sSignUpPlayerInfo>();



    /// <summary>
    /// Index-aligned pair rebuilt on each rank-award click: entry i of both lists comes from the
    /// same config row.
    /// </summary>
    List<string> rankNameList = new List<string>();
    List<int> rankAwardList = new List<int>();

    /// <summary>
    /// Handle of the running matching countdown, kept so a new status-1 message or a cancel can
    /// stop it.
    /// </summary>
    private Coroutine matchingCor;

    //子物体
    public GameObject matchPlayerItem_pref;

    //特效加载开关
    public bool LoadMatchEffect;

    /// <summary>
    /// Listeners are added here and removed in OnDestroy with the same method groups, so a
    /// destroyed panel gets no further messages.
    /// </summary>
    private void Awake()
    {
        MsgDispatch.AddListener("DuoQiPanelData_UpdateSignUpPlayerInfo", UpdateSignUpPlayerInfo);
        MsgDispatch.AddListener("DuoQiPanelData_UpdateSignUpStatus", UpdateSignUpStatus);
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("DuoQiPanelData_UpdateSignUpPlayerInfo", UpdateSignUpPlayerInfo);
        MsgDispatch.RemoveListener("DuoQiPanelData_UpdateSignUpStatus", UpdateSignUpStatus);
    }

    void Start()
    {
        LoadJson();
        // matchEffect_tf must be assigned when this flag is on, since LoadEffect reads its
        // UISprite.
        if (LoadMatchEffect)
        {
            LoadEffect();
        }
    }

    public void LoadJson()
    {
        // Any exception in the config lookup, the reward build or SetTime is only logged; a throw
        // in CreateReward also skips SetTime.
        try
        {
            int rewardData = JsonDB.Get_grab_flag_war_configDB(1)._awards_front;
            CreateReward(rewardData);
            SetTime();
        }
        catch (Exception e)
        {
            Global.AFDebug(e.Message);
        }
    }

    private void LoadEffect()
    {
        UIEffectParam data = new UIEffectParam();
        data.effectName = "jytx_effect_match";

        data.parentTf = matchEffect_tf;
        data.uiCenterSprite = matchEffect_tf.GetComponent<UISprite>();

        UIEffectManager.Instance.LoadUIEffect(data, GarteRel.StaticData.SourceLoderType.EFECT);
    }

    /// <summary>
    /// 加载奖励列表
    /// </summary>
    private void CreateReward(int rewardData)
    {
        // Each parsed award becomes one item request under ItemParent; Reposition runs once after
        // all are sent to lay out the grid.
        List<CommonAwardInfo> rewardList = Global.ParseAwardMsg(rewardData);
        for (int i = 0; i < rewardList.Count; i++)
        {
            UtilItemParam param = new UtilItemParam();
            param.mParent = ItemParent.transform;
            param.mTypeID = rewardList[i].typeId;
            param.mZipNum = rewardList[i].num;
            MsgDispatch.SendMsg((int)MsgID.UtilItem_SetItem, param, true);
        }
        ItemParent.Reposition();
    }

    private void SetTime()
    {
        // Cleared first so the label stays empty when no config row matches; the first matching
        // row wins and ends the scan.
        time_lbl.text = "";

        bigdealDB tmpDate;
        foreach (var v in JsonDB.bigdealDBDict.Values)
        {
            tmpDate = (bigdealDB) v;
            if (tmpDate._activityID == 9)
            {
                time_lbl.text = Global.GetTip("F_C_D_11379") + tmpDate._time;
                break;
            }
        }

    }

    public void Match_Click()
    {
        // A player in a team is asked to disband first and no sign-up is sent on this click;
        // confirming only disbands, so the player must click again.
        if (InterGroupMember.hasTeam())
        {
            TipParam data = new TipParam();
            data.Text = Global.GetTip("TIP_MATCHING_QUIT_TEAM");
            data.RCallBack = Dissolve;
            MsgDispatch.SendMsg((int)MsgID.MsgBox_TipsPanel, data, false);
            return;
        }
        Msg_C2S_SignUp info = new Msg_C2S_SignUp();
        Global.SendLuaMsg("grab_flag_war", 101, info);
    }

    public void QuitMatching()
    {
        OpenTips();
    }

    void OpenTips()
    {
        TipParam data = new TipParam();
        data.Text = Global.GetTip("TIP_STOP_MATCHING");
        data.LCallBack = Cancel_Stop_Match;
        data.RCallBack = Stop_Match;
        MsgDispatch.SendMsg((int)MsgID.MsgBox_TipsPanel, data, false);
        // The matching panel is hidden while the prompt is up; the left choice shows it again and
        // the right one cancels the sign-up.
        GameObjectExpand.AFHide(mMatchingPanel);
    }

    void Stop_Match()
    {
        Msg_C2S_CancelSignUp info = new Msg_C2S_CancelSignUp();
        Global.SendLuaMsg("grab_flag_war", 102, info);
        GameObjectExpand.AFHide(mMatchingPanel);
        // Stops the countdown so it no longer writes to mMacth.
        if (matchingCor != null)
            StopCoroutine(matchingCor);
    }

    void Cancel_Stop_Match()
    {
        GameObjectExpand.AFShow(mMatchingPanel);
    }

    void Dissolve()
    {
        Global.mInterClient.GroupDisband();
    }

    public void DespPanel()
    {
        Global.ShowHelp(56);
    }

    public void Call_Click()
    {
        Msg_C2S_QuickInvite info = new Msg_C2S_QuickInvite();
        Global.SendLuaMsg("grab_flag_war", 106, info);
    }


    private void UpdateSignUpPlayerInfo(object param)
    {
        Msg_S2C_GetSignUpPlayerInfo info = (Msg_S2C_GetSignUpPlayerInfo)param;
        if (info != null)
        {
            GameObjectExpand.AFHide(mMatchingPanel);
            GameObjectExpand.AFShow(mEnterPanel);
            GameObjectExpand.AFHide(mDownPanel);

            StartCoroutine(EnterTime(5));

            mStatus = info.nStatus;
            PlayerInfoList = info.lstSignUpPlayerInfo;

            // Players go round-robin to three grids by index mod 3: with 7 players, left gets 0, 3
            // and 6, mid gets 1 and 4, and right gets 2 and 5. Each grid repositions after every
            // add.
            for (int i = 0; i < PlayerInfoList.Count; i++)
            {
                MatchPlayerItemData item = null;
                if (i % 3 == 0)
                {
                    item = Global.AddWidget<MatchPlayerItemData>(left_tf.transform, matchPlayerItem_pref);
                    left_tf.Reposition();
                }
                else if (i % 3 == 1)
                {
                    item = Global.AddWidget<MatchPlayerItemData>(mid_tf.transform, matchPlayerItem_pref);
                    mid_tf.Reposition();
                }
                else
                {
                    item = Global.AddWidget<MatchPlayerItemData>(right_tf.transform, matchPlayerItem_pref);
                    right_tf.Reposition();
                }
                item.Init(Global.GetPlayerHeadIconName(PlayerInfoList[i].nHeadIcon, PlayerInfoList[i].gender, PlayerInfoList[i].nJob, false),
                    Global.GetPlayerHeadIconBgName(PlayerInfoList[i].nHeadBackground),
                    PlayerInfoList[i].strName, true, Global.GetJobString(PlayerInfoList[i].nJob));
            }
        }
    }

    /// <summary>
    /// With time 5 it shows 5, waits a second, tests 5 == 0 and then decrements; this repeats until
    /// 0 is shown, after which the post-decrement test is true, the activity is entered and time
    /// becomes -1, ending the loop after about six seconds.
    /// </summary>
    IEnumerator EnterTime(int time)
    {
        while (time >= 0)
        {
            mEnterText.text = Global.GetTip("TIP_ENTER_MATCH_COUNTDOWN", time);
            yield return new WaitForSeconds(1);
            if (time-- == 0)
            {
                SystemOpenUtil.EnterActivity(1019);
            }
        }
    }

    private void UpdateSignUpStatus(object param)
    {
        Msg_S2C_SignUpStatus info = (Msg_S2C_SignUpStatus)param;
        if (info != null)
        {
            // Status 1 restarts the matching countdown, stopping any earlier one so only one
            // updates mMacth; -1 alerts and closes all UI; other values change nothing.
            if (info.nStatus == 1)
            {
                GameObjectExpand.AFShow(mMatchingPanel);
                if (matchingCor != null)
                    StopCoroutine(matchingCor);
                matchingCor = StartCoroutine(MatchingCountDown(30));
            }
            else if (info.nStatus == -1)
            {
                Global.Alert(Global.GetTip("TIP_MATCH_OVER"));
                UIManager.GetInstance().CloseAll();
            }
        }
    }

    /// <summary>
    /// Writes the server string into the same label that MatchingCountDown updates, so a running
    /// countdown overwrites it at its next tick.
    /// </summary>
    private void UpdateSignUpPercent(object param)
    {
        Msg_S2C_SiginUpPercent info = (Msg_S2C_SiginUpPercent)param;
        if (info != null)
        {
            mMacth.text = info.strInfo;
        }
    }

    /// <summary>
    /// With time 30 it shows 30 down to 0, one value per second, 31 updates in all, then ends with
    /// no further action and does not cancel the sign-up.
    /// </summary>
    IEnumerator MatchingCountDown(int time)
    {
        while (time >= 0)
        {
            mMacth.text = Global.GetTip("TIP_MATCHING_COUNTDOWN", time);
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time--;
        }
    }

    public void RankAwardClick()
    {
        // Cleared first so repeated clicks don't accumulate entries; order follows the
        // dictionary's enumeration.
        rankNameList.Clear();
        rankAwardList.Clear();
        foreach (var v in JsonDB.grab_flag_war_rank_awardDBDict.Values)
        {
            rankNameList.Add(v._rank.ToString());
            rankAwardList.Add(v._awards_front);
        }

        Dictionary<string, object> paramInfo = new Dictionary<string, object>();
        paramInfo.Add("rankNameList", rankNameList);
        paramInfo.Add("rankAwardList", rankAwardList);

        UIManager.GetInstance().Open("rankawardpanel", paramInfo, 0, null, null);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
