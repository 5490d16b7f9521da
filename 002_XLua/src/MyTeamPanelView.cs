/*
 * Drives the team panel: eight member slots, an auto-accept toggle, a one-key call button with a
 * cooldown, and a red dot for pending join requests. Awake registers dispatch handlers before
 * asking the server for the member list, and OnDestroy removes them. Member data is read from
 * Global.mInterClient.mGroupMemberList and padded with placeholder members so every slot has data.
 * The call cooldown lives in static fields, so a panel instance created later can pick up a
 * countdown started by an earlier one.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using InterMsg;
using System;
using UnityEngine.SceneManagement;

public class MyTeamPanelView: MonoBehaviour
{
    public UIScrollView teamItem_sv;
    public UIGrid teamItem_grid;
    public UISprite duihaoSpr;
    public UILabel teamMemberNum_lbl;
    public GameObject ShenQingTip;
    /// <summary>
    /// Seconds already counted in the current call cooldown; any nonzero value means a cooldown is
    /// running and blocks OneKeyTalk_Click. Static, so it outlives this instance.
    /// </summary>
    private static int mCDTime;
    /// <summary>
    /// Length of the current countdown in seconds. OnEnable may shorten it to the time left, and
    /// AddCDTime puts it back to 15 when the countdown ends.
    /// </summary>
    private int RefreshCDTime = 15;
    /// <summary>
    /// Currency cost and currency type of a team call, both read by ChatImpose. Both stay 0 if the
    /// config has no team entry.
    /// </summary>
    private int charMoneyNum;
    private int charMoneyType;
    /// <summary>
    /// Applicant role ids filled by Get_Join_List and trimmed by Fresh_Join_List. Whether it is
    /// empty decides if the join-request red dot shows.
    /// </summary>
    private List<long> requestMemList = new List<long>();
    public List<InterMsg.InterGroupMember> MemberInfo_list = new List<InterMsg.InterGroupMember>();
    /// <summary>
    /// Slot views in grid order; CreatMemberItem reuses them only when there are exactly 8.
    /// </summary>
    public List<MemberInfoView> membersItem_list = new List<MemberInfoView>();
    public UILabel TalkButtonFont;
    private InterMsg.InterGroupMember selfMember;
    const int DUMMY_VALUE = 1;

    //队伍信息部分
    Dictionary<object, object> teamSet;

    public GameObject Memberinfo_pre;
    public MemberInfoView memberinfo;
    public GameObject RoleItem_pre;
    
    public float lastPosX;
    public float nextPosX;
    public UISprite TalkBtn_spr;
    /// <summary>
    /// Handle of the running countdown coroutine, kept so StartCDCoroutine can stop it before
    /// starting another.
    /// </summary>
    private Coroutine temp;
    /// <summary>
    /// Local time of the last successful call, read back by OnEnable to work out how much cooldown
    /// is left.
    /// </summary>
    private static int click_day, click_hour, click_minute, click_second;

    void Awake()
    {
        // Handlers are registered before the member-list request, so a reply that comes through
        // the dispatcher finds them.
        AddUIListeners();
        AddListeners();
        Global.mInterClient.ReqGroupMemberList();
        ChatImpose();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }


    private void OnEnable()
    {
        MainPanelIconNotify mainIcon = FindObjectOfType<MainPanelIconNotify>();
        if (mainIcon != null)
        {
            // The join-request red dot follows the main panel's team icon: shown only when that
            // icon is active and its tip type is 1.
            if (mainIcon.mTeamIcon.activeSelf && mainIcon.TeamTipType == 1)
            {
                //红点显示
                GameObjectExpand.AFShow(ShenQingTip);

            }
            else
            {
                //红点消失
                GameObjectExpand.AFHide(ShenQingTip);
            }

        }
        Global.mInterClient.ReqGroupSet();
        // Only the same day, hour and minute lead to a partial countdown; any other mismatch
        // clears the cooldown. The locals below hide the static fields of the same name, so those
        // are reached through the class name.
        if(mCDTime>0)
        {
            LoggerHelper.Debug("时间4==="+RefreshCDTime);
            int click_hour = System.DateTime.Now.Hour;
            int click_minute = System.DateTime.Now.Minute;
            int click_second = System.DateTime.Now.Second;
            int click_day = System.DateTime.Now.DayOfYear;
            if (click_day != MyTeamPanelView.click_day || click_hour > MyTeamPanelView.click_hour || click_minute > MyTeamPanelView.click_minute) {
                MyTeamPanelView.mCDTime = 0;
                return;
            } else  if (MyTeamPanelView.click_day == click_day && MyTeamPanelView.click_hour == click_hour && MyTeamPanelView.click_minute == click_minute) {
                // Example: a call at second 10 and reopening at second 16 gives mCDTime 6 and
                // RefreshCDTime 9. Reopening at second 25 or later clears the cooldown instead.
                if (click_second - 15 >= MyTeamPanelView.click_second) {
                    mCDTime = 0;
                    return;
                } 
                else {
                    // mCDTime briefly holds the seconds already spent so the remaining time can be
                    // taken from the full 15 seconds. It is then reset to 0 because the coroutine counts
                    // mCDTime up from zero towards the shortened limit.
                    mCDTime = click_second - MyTeamPanelView.click_second;
                    RefreshCDTime =15- mCDTime;
                    Global.SetGrey(TalkBtn_spr, true);
                    mCDTime = 0;
                    StartCDCoroutine();
                }
            }
        }
      
    }
    private void AddUIListeners()
    {
       

    }

    private void AddListeners()
    {
        AllaNor.MsgDispatch.AddListener(914, Group_GET_SET_INFO);
        AllaNor.MsgDispatch.AddListener(895, FreshMemberList);
        AllaNor.MsgDispatch.AddListener(884, Get_Group_List);
        AllaNor.MsgDispatch.AddListener(897, Get_Group_Member_List);
        AllaNor.MsgDispatch.AddListener(893, Close);
        AllaNor.MsgDispatch.AddListener(896, Get_Group_Member_List);
        AllaNor.MsgDispatch.AddListener(898, Get_Group_Member_List);
        AllaNor.MsgDispatch.AddListener(891, Fresh_Join_List);
        AllaNor.MsgDispatch.AddListener(922, Get_Join_List);
        AllaNor.MsgDispatch.AddListener(920, S_C_Someone_Want_To_Join_Group);
        AllaNor.MsgDispatch.AddListener("MyTeamPanelShenQingTip", IsShowShenQingTip);

    }


    private void RemoveListeners()
    {
        AllaNor.MsgDispatch.RemoveListener(897, Get_Group_Member_List);
        AllaNor.MsgDispatch.RemoveListener(895, FreshMemberList);
        AllaNor.MsgDispatch.RemoveListener(914, Group_GET_SET_INFO);
        AllaNor.MsgDispatch.RemoveListener(896, Get_Group_Member_List);
        AllaNor.MsgDispatch.RemoveListener(898, Get_Group_Member_List);
        AllaNor.MsgDispatch.RemoveListener(898, Get_Group_Member_List);
        AllaNor.MsgDispatch.RemoveListener(891, Fresh_Join_List);
        AllaNor.MsgDispatch.RemoveListener(922, Get_Join_List);
        AllaNor.MsgDispatch.RemoveListener(920, S_C_Someone_Want_To_Join_Group);
        AllaNor.MsgDispatch.RemoveListener("MyTeamPanelShenQingTip", IsShowShenQingTip);
    }

    void Get_Group_List(object param)
    {

    }

    /// <summary>
    /// Builds a placeholder for an empty slot: rollid, type, level and status are -1, and the
    /// strings are empty.
    /// </summary>
    public InterGroupMember SetNullMeber()
    {
        InterGroupMember member = new InterGroupMember
        {
            rollid = -1,
            name = "",
            type = -1,
            job = 0,
            level = -1,
            curHp = 0,
            maxHp = 0,
            compat = 0,
            clothId = 0,
            weaponId = 0,
            status = -1,
            isFriend = -1,
            headIconID=0,
            frameID=0,
            sex=0,
            guildName="",
            country =0,
        };
        return member;
    }

    /// <summary>
    /// Refreshes only the slot views that already exist, and never creates any. Members beyond the
    /// number of views are skipped, and views beyond the number of members get placeholders.
    /// Example: 3 members and 8 views fill 3 views with members and 5 with placeholders.
    /// </summary>
    private void Get_Group_Member_List(object param = null)
    {
        if (Global.mInterClient != null)
        {
            for (int i = 0; i < (Global.mInterClient.mGroupMemberList.Count); ++i)
            {
                if (i < membersItem_list.Count)
                {
                    membersItem_list[i].Init(Global.mInterClient.mGroupMemberList[i], this);
                }
            }

            for (int j = Global.mInterClient.mGroupMemberList.Count; j < membersItem_list.Count; ++j)//不足8个的 空位
            {
                membersItem_list[j].Init(SetNullMeber(), this);
            }
            FreshMeberNum(Global.mInterClient.mGroupMemberList.Count);//人数加载
        }
    }

    public void UpCroupList(object param = null)
    {
        
    }

    private void FreshMemberList(object param = null)
    {
        // Rebuilds the list from the client's member list and pads it to exactly 8 entries,
        // because CreatMemberItem reads indices 0 to 7. A list that already has 8 or more is not
        // padded, and entries after the eighth are not shown.
        MemberInfo_list.Clear();

        for (int i = 0; i < Global.mInterClient.mGroupMemberList.Count; ++i)
        {
            MemberInfo_list.Add(Global.mInterClient.mGroupMemberList[i]);
        }

        if(MemberInfo_list.Count<8)
        {
            for (int i = MemberInfo_list.Count; i < 8; i++)
            {
                var member = SetNullMeber();
                MemberInfo_list.Add(member);
            }
        }

        // The label gets the real member count, not the padded count.
        FreshMeberNum(Global.mInterClient.mGroupMemberList.Count);

        CreatMemberItem();
    }


    public void CreatMemberItem()
    {

        // With exactly 8 views the existing ones are re-initialised in place. Any other count
        // destroys every child of the grid and instantiates 8 fresh views from RoleItem_pre.
        if (membersItem_list.Count == 8)//容器图标不为0则为数据的修改
        {
            for (int i=0;i< 8; ++i)
            {
                membersItem_list[i].Init(MemberInfo_list[i],this);
            }
        }
        else
        {
            foreach (Transform skillNode in teamItem_grid.transform)
            {
                GameObject.Destroy(skillNode.gameObject);
            }
            membersItem_list.Clear();
            for (int i = 0; i < 8; i++)
            {
                MemberInfoView memberInfoView = Global.AddWidget<MemberInfoView>(teamItem_grid.transform, RoleItem_pre);
                memberInfoView.Init(MemberInfo_list[i],this);
                membersItem_list.Add(memberInfoView);
            }
        }

        // The grid is laid out again after the slots change, so new or updated items are
        // positioned.
        teamItem_grid.repositionNow = true;
        teamItem_grid.Reposition();

    }

    public void FreshMeberNum(int _num)
    {
        // The count is formatted into the localised tip "team_1".
        teamMemberNum_lbl.text = Global.GetTip("team_1", _num);
    }

    //更新获取队伍信息
    public void Group_GET_SET_INFO(object param)
    {
        teamSet = param as Dictionary<object, object>;
        // The checkmark mirrors the server's autoAgree flag: 1 shows it and any other value hides
        // it. The cast assumes the key is present and holds an int.
        if ((int)teamSet["autoAgree"] == 1)
        {
            GameObjectExpand.AFShow(duihaoSpr.gameObject);
        }
        else
        {
            GameObjectExpand.AFHide(duihaoSpr.gameObject);
        }
    }

    //是否自动审核按钮
    public void IsInvite()
    {
        // Only the team commander may change auto-accept; anyone else sees tip "team_2" and
        // nothing changes.
        if (!InterGroupMember.mIsCommder())
        {
            Global.Alert(Global.GetTip("team_2"));
            return;
        }
        
        // The checkmark is flipped locally first, and its new state picks the flag sent: 1 when it
        // is now visible, 0 when hidden. Level and power limits are derived from the current group
        // type, so only the auto-accept flag changes.
        duihaoSpr.gameObject.SetActive(!duihaoSpr.gameObject.activeSelf);
        int teamType = (int)teamSet["groupType"];
        if (!(teamSet.Count == 0))
        {
            teamType = (int)teamSet["groupType"];
        }


        if (duihaoSpr.gameObject.activeSelf)
        {
            Global.mInterClient.ChangeGroupSet(teamType,
                                                     InterGroupMember.LimitLevel(teamType),
                                                     InterGroupMember.LimitPower(teamType),
                                                     1);
        }
        else
        {
            Global.mInterClient.ChangeGroupSet(teamType,
                                                     InterGroupMember.LimitLevel(teamType),
                                                     InterGroupMember.LimitPower(teamType),
                                                     0);
        }
    }




    private void Update()
    {
        IsShowButton();
    }

    //按钮显示控制
    public void IsShowButton()
    {

    }

    //是否苹果
    public void IsApple()
    {

    }
    //召集按钮冷却
    private void StartCDCoroutine()
    {
        // Stopping the previous coroutine keeps two countdowns from both raising the shared
        // mCDTime.
        if (temp != null)
        {
            this.StopCoroutine(temp);
            temp = null;
        }
        temp = this.StartCoroutine(AddCDTime());
    }


    /// <summary>
    /// Shows the full remaining time at once, then each real-time second raises mCDTime by one and
    /// shows RefreshCDTime minus mCDTime. WaitForSecondsRealtime ignores Time.timeScale. With
    /// RefreshCDTime 15 the label goes 15, 14 and so on to 1. When mCDTime reaches the limit, the
    /// button text (tip "m_7") and colour are restored, and both counters go back to 0 and 15 for
    /// the next call.
    /// </summary>
    IEnumerator AddCDTime()
    {
        TalkButtonFont.text = RefreshCDTime.ToString() + Global.GetTip("P_S_10285");
        yield return new WaitForSecondsRealtime(1f);
        while (true)
        {
            if (mCDTime < RefreshCDTime)
            {
                mCDTime = mCDTime + 1;
                if (RefreshCDTime - mCDTime > 0)
                {
                    TalkButtonFont.text = (RefreshCDTime - mCDTime).ToString() + Global.GetTip("P_S_10285");
                    yield return new WaitForSecondsRealtime(1f);
                }
                else
                {
                    TalkButtonFont.text = Global.GetTip("m_7");
                    Global.SetGrey(this.TalkBtn_spr, false);
                    MyTeamPanelView.mCDTime = 0;
                    RefreshCDTime = 15;
                    break;
                }
            }
            else
            {
                MyTeamPanelView.mCDTime = 0;
                RefreshCDTime = 15;
                TalkButtonFont.text = Global.GetTip("m_7");
                Global.SetGrey(this.TalkBtn_spr, false);
                break;
            }

        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public void AddMemberClick()
    {
        PlaySound();
        // The member info widget is created once and reused while the reference is still set.
        if (memberinfo == null)
        {
            memberinfo = Global.AddWidget<MemberInfoView>(this.transform, Memberinfo_pre);
        }
    }

    //下一页面
    public void NextButClick()
    {

    }

    //上一页
    public void LastButClick()
    {

    }



    //一键召集
    public void OneKeyTalk_Click(object param)
    {
        PlaySound();
        //货币足够并且召集冷却完成，开启下一个冷却
        if(GetMoneyType(charMoneyType) >= charMoneyNum)
        {
            if(mCDTime == 0)
            {
                Global.SetGrey(this.TalkBtn_spr, true);
                if (Global.mInterClient != null)
                    Global.mInterClient.OneKeyGroupTalk(0);
                // The call time is stored in the static fields so a later OnEnable can work out
                // what is left of the cooldown.
                click_hour = System.DateTime.Now.Hour;
                click_minute = System.DateTime.Now.Minute;
                click_second = System.DateTime.Now.Second;
                click_day = System.DateTime.Now.DayOfYear;
                StartCDCoroutine();
            }else
            {
                Global.Alert(Global.GetTip("Z_D_Y_Q_L_10978"));
            }
        }else
        {
            Global.Alert("银两不足");
        }
        
    }
    //聊天限制
    private void ChatImpose()
    {
        // CHAT_LIMIT holds entries separated by '|', each with fields separated by ';'. Field 0 is
        // the channel, field 3 the currency type and field 4 the cost. Only the team-channel entry
        // is used, and if several match, the last one wins.
        global_configDB var = JsonDB.Get_global_configDB("CHAT_LIMIT");
        if (var != null)
        {
            string[] tempText = var._var.Split('|');
            foreach(string str in tempText)
            {
                string[] strArray = str.Split(';');
                if(int.Parse(strArray[0]) == (int)INPUTCHANNEL_TYPE.INPUT_TEAM)
                {
                    charMoneyNum = int.Parse(strArray[4]);
                    charMoneyType = int.Parse(strArray[3]);
                }
                
            }
        }

    }
    //获取货币数量
    public int GetMoneyType(int _count)
    {
        // Maps a currency type constant to the main character's balance in that currency; an
        // unknown type gives 0.
        switch (_count)
        {
            case (int)CharConstant.MONEY_YUANBAO:
                return Global.mInterClient.mMainCharacter.mDiamond;
            case (int)CharConstant.MONEY_YUANBAO_BIND:
                return Global.mInterClient.mMainCharacter.mDiamondBind;
            case (int)CharConstant.MONEY_JINGQI:
                return Global.mInterClient.mMainCharacter.mGold;
            case (int)CharConstant.MONEY_YINLIANG:
                return Global.mInterClient.mMainCharacter.mYinzi;
        }
        return 0;
    }
    //申请组队红点显示
    public void IsShowShenQingTip(object param)
    {
        // The payload must be a boxed bool, or the cast throws.
        bool _isShow = (bool)param;
        ShenQingTip.gameObject.SetActive(_isShow);
    }
    private void S_C_Someone_Want_To_Join_Group(object param)
    {
        GameObjectExpand.AFShow(ShenQingTip);
    }

    //打开队伍请求列表
    public void ReqList_Click(object param)
    {
        PlaySound();

        if(InterGroupMember.mIsCommder())
        {
            UIManager.GetInstance().Open("teamreqlist");
            AllaNor.MsgDispatch.SendMsg("TeamIconIsShow", false, true);
        }
        else
        {
            Global.Alert(Global.GetTip("mT_L_11047"));
        }
    }

    private void Get_Join_List(object param)
    {
        // Each join-list message replaces the stored applicant ids in full. The red dot shows only
        // while at least one applicant remains.
        var temp = param as List<InterApplyGroupPlayerInfo>;
        requestMemList.Clear();
        foreach (var item in temp)
        {
            requestMemList.Add(item.rollid);
        }

        if(requestMemList.Count>0)
        {
            GameObjectExpand.AFShow(ShenQingTip);
        }
        else
        {
            GameObjectExpand.AFHide(ShenQingTip);
        }
    }

    private void Fresh_Join_List(object param)
    {
        // The payload is the role id of one handled applicant. When none are left, the request
        // list window is closed as well as the dot being hidden.
        long temp = (long)param;
        requestMemList.Remove(temp);
        if (requestMemList.Count > 0)
        {
            GameObjectExpand.AFShow(ShenQingTip);
        }
        else
        {
            GameObjectExpand.AFHide(ShenQingTip);
            InterGroupMember.CloseTeam("teamreqlist");
        }
    }

    public void GuanBibtn_click()
    {
        PlaySound();
        Close();
    }

    /// <summary>
    /// Handler for message 893: closes the request list window and ignores any exception from doing
    /// so.
    /// </summary>
    private void Close(object param)
    {
        try
        {
            InterGroupMember.CloseTeam("teamreqlist");
        }
        catch
        {
            return;
        }
    }
    public AfMenuControllerView afMenuControl;
    public void Close()
    {
        // Does nothing when no AfMenuControllerView is found. Otherwise it hides the menu, closes
        // its full-screen shield, clears the window cache and broadcasts AFMENU_CLOSE. It also
        // clears the client's auction panel request state and destroys any live UI effect node.
        afMenuControl = FindObjectOfType<AfMenuControllerView>();
        if (afMenuControl == null)
        {
            return;
        }
        Global.CloseButtonSound();
        GameObjectExpand.AFHide(afMenuControl.gameObject);
        afMenuControl.afFullShield.Close(true);
        AfWindowCacheMgr.GetInstance().ClearCache();
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.AFMENU_CLOSE, afMenuControl.afFullShield, false);
        //客户端自己请求的
        if (Global.mInterClient != null)
        {
            Global.mInterClient.mReqAuctionDataPanelState.Clear();
        }
        if (UIMsgReceive.instance.mUIEffectNode != null)
        {
            UIMsgReceive.instance.mUIEffectNode.DestroyNow();
            UIMsgReceive.instance.mUIEffectNode = null;
        }

    }

    private void SureLeave()
    {
        if (Global.mInterClient != null)
        {
            Global.mInterClient.LeaveGroup();
        }
    }

    public void LeaveTeam_Click()
    {
        PlaySound();
        // Leaving goes through a confirmation dialog; only its right-hand button calls SureLeave,
        // which sends the leave request.
        TipParam tp = new TipParam();
        tp.Width = 580;
        tp.Height = 347;
        tp.Title = Global.GetTip("A_U_G_P_L_10119");
        tp.Text = Global.GetTip("mT_L_11048");
        tp.LButtonFont = Global.GetTip("C_cancel2");
        tp.RButtonFont = Global.GetTip("Sure_tip2");
        tp.RCallBack = SureLeave;
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tp, true);
    }

}
