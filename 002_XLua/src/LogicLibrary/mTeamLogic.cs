/*
 * Drives a team panel: the view object arrives through an "mTeam_Awake" message, and its button
 * delegates are then bound to the handlers here. The constructor subscribes to server and UI
 * messages, and OnDestroy removes exactly the same subscriptions. AFUIInit resets the panel, finds
 * the local player in the group member list, and asks the server for the team settings. Server
 * replies then update the commander-only buttons, the applicant tip and the settings labels. Click
 * handlers send group requests through Global.mInterClient, open other panels, or run a 15-second
 * cooldown coroutine for the one-key talk button.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using InterMsg;
using AllaNor;

namespace LogicLibrary
{
    public class mTeamLogic
    {
        /// <summary>
        /// Group type from the last settings reply; it chooses the branch in GoTo_Click and decides
        /// whether the go-to button is greyed for the commander.
        /// </summary>
        private int mGroupType;
        /// <summary>
        /// Last settings dictionary from the server; it is handed to the settings panel as is, so
        /// it stays null until the first Group_GET_SET_INFO reply.
        /// </summary>
        private Dictionary<System.Object, System.Object> teamSet;
        /// <summary>
        /// Group type requested when the panel opens; a positive value makes a commander send
        /// ChangeGroupType during AFUIInit.
        /// </summary>
        private int changeType;
        /// <summary>
        /// Seconds counted in the talk cooldown; OneKeyTalk_Click only sends while this is 0, and
        /// only AddCDTime sets it back to 0.
        /// </summary>
        private int mCDTime;
        /// <summary>
        /// Length of the talk cooldown in seconds.
        /// </summary>
        private int RefreshCDTime = 15;
        /// <summary>
        /// Snapshot of the local player's entry in the member list; InitDefault sets it to null,
        /// and it stays null until a member with the player's name is found.
        /// </summary>
        private InterGroupMember mySelfMember;
        //申请列表
        private List<Int64> requestMemList = new List<long>();
        /// <summary>
        /// The bound view; most handlers return early while it is null or destroyed.
        /// </summary>
        private mTeamData mTeam;

        /// <summary>
        /// Handle of the running cooldown coroutine, kept so that a restart can stop the old
        /// counter first.
        /// </summary>
        private Coroutine temp;

        /// <summary>
        /// All five member-change messages go to the same refresh method. Every subscription here
        /// must have a matching removal in OnDestroy.
        /// </summary>
        public mTeamLogic()
        {
            MsgDispatch.AddListener("mTeam_Awake", Awake);
            MsgDispatch.AddListener(Mid.S_C_REFRESH_GROUP_MEMBER, Get_Group_Member_List);
            MsgDispatch.AddListener(Mid.S_C_ADD_GROUP_MEMBER, Get_Group_Member_List);
            MsgDispatch.AddListener(Mid.S_C_DEL_GROUP_MEMBER, Get_Group_Member_List);
            MsgDispatch.AddListener(Mid.S_C_OTHER_MEMBER_BE_APPOINTED, Get_Group_Member_List);
            MsgDispatch.AddListener(Mid.S_C_APPOINTED_GROUP_TO_YOU, Get_Group_Member_List);
            MsgDispatch.AddListener(Mid.S_C_GROUP_GET_SET_INFO_RES, Group_GET_SET_INFO);
            MsgDispatch.AddListener(Mid.S_C_GROUP_SET_SUCC, Group_SET);
            MsgDispatch.AddListener(Mid.S_C_SOMEONE_WANT_TO_JOIN_GROUP, S_C_Someone_Want_To_Join_Group);
            MsgDispatch.AddListener((int)Mid.CLOSE_TEAM_PANEL, Close);
            MsgDispatch.AddListener(Mid.S_C_AGREE_SB_JOINGROUP, Fresh_Join_List);
            MsgDispatch.AddListener(Mid.S_C_GROUP_WANT_TO_JOIN_LIST, Get_Join_List);
        }

        #region 大布局

        /// <summary>
        /// Binds only when there is no live view yet, so later Awake messages are ignored while the
        /// first view exists.
        /// </summary>
        private void Awake(System.Object param)
        {
            if (!mTeam)
            {
                mTeam = (mTeamData)param;
                mTeam.LogicAFUIInit = AFUIInit;
                mTeam.LogicOnDestroy = OnDestroy;
                mTeam.LogicTeamSet_Click = TeamSet_Click;
                mTeam.LogicLeaveTeam_Click = LeaveTeam_Click;
                mTeam.LogicOneKeyTalk_Click = OneKeyTalk_Click;
                mTeam.LogicReqList_Click = ReqList_Click;
                mTeam.LogicOrder_Click = Order_Click;
                mTeam.LogicStartFollow_Click = StartFollow_Click;
                mTeam.LogicStopFollow_Click = StopFollow_Click;
                mTeam.LogicDissolve_Click = Dissolve_Click;
                mTeam.LogicGoTo_Click = GoTo_Click;
            }
        }

        /// <summary>
        /// After this runs the instance no longer hears "mTeam_Awake", so a new view cannot bind to
        /// it.
        /// </summary>
        private void OnDestroy(System.Object param)
        {
            MsgDispatch.RemoveListener("mTeam_Awake", Awake);
            MsgDispatch.RemoveListener(Mid.S_C_REFRESH_GROUP_MEMBER, Get_Group_Member_List);
            MsgDispatch.RemoveListener(Mid.S_C_ADD_GROUP_MEMBER, Get_Group_Member_List);
            MsgDispatch.RemoveListener(Mid.S_C_DEL_GROUP_MEMBER, Get_Group_Member_List);
            MsgDispatch.RemoveListener(Mid.S_C_OTHER_MEMBER_BE_APPOINTED, Get_Group_Member_List);
            MsgDispatch.RemoveListener(Mid.S_C_APPOINTED_GROUP_TO_YOU, Get_Group_Member_List);
            MsgDispatch.RemoveListener(Mid.S_C_GROUP_GET_SET_INFO_RES, Group_GET_SET_INFO);
            MsgDispatch.RemoveListener(Mid.S_C_GROUP_SET_SUCC, Group_SET);
            MsgDispatch.RemoveListener(Mid.S_C_SOMEONE_WANT_TO_JOIN_GROUP, S_C_Someone_Want_To_Join_Group);
            MsgDispatch.RemoveListener((int)Mid.CLOSE_TEAM_PANEL, Close);
            MsgDispatch.RemoveListener(Mid.S_C_AGREE_SB_JOINGROUP, Fresh_Join_List);
            MsgDispatch.RemoveListener(Mid.S_C_GROUP_WANT_TO_JOIN_LIST, Get_Join_List);
        }

        /// <summary>
        /// The order matters. InitDefault first resets everything to the non-commander look, then
        /// Get_Group_Member_List shows the commander buttons if needed, and Group_SET asks for the
        /// settings that Group_GET_SET_INFO later fills in.
        /// </summary>
        private void AFUIInit(System.Object param)
        {
            if (param != null)
            {
                changeType = (int)param;
            }
            else if (UIMsgReceive.instance.mAutoGroupChangeType > 0)
            {
                changeType = UIMsgReceive.instance.mAutoGroupChangeType;
            }
            //自动改模式只有一次
            UIMsgReceive.instance.mAutoGroupChangeType = 0;
            InitDefault();
            Get_Group_Member_List();
            // Only the commander may change the group type or fetch the group list.
            if (Global.mInterClient && InterGroupMember.mIsCommder())
            {
                if (changeType > 0)
                {
                    ChangeGroupType();
                }
                Global.mInterClient.ReqGroupList();
            }
            Group_SET();
        }

        /// <summary>
        /// Used by GoTo_Click to close the team menu before another panel is opened.
        /// </summary>
        private void Close_Click(System.Object param)
        {
            Global.CloseButtonSound();
            Close();
        }

        /// <summary>
        /// Also the handler for CLOSE_TEAM_PANEL; the default param lets it be called directly.
        /// </summary>
        private void Close(System.Object param = null)
        {
            UIManager.GetInstance().Close("afmenu");
        }

        /// <summary>
        /// Drops the accepted applicant and shows the tip only if anyone is still waiting. Example:
        /// with ids {5, 9}, accepting 5 leaves one id and the tip stays; then accepting 9 empties
        /// the list and hides it. Removing an id that is not in the list changes nothing.
        /// </summary>
        private void Fresh_Join_List(System.Object param)
        {
            if (!mTeam)
            {
                return;
            }
            Int64 memID = (Int64)param;
            requestMemList.Remove(memID);
            if (requestMemList.Count > 0)
            {
                mTeam.ShenQingTip.AFShow();
            }
            else
            {
                mTeam.ShenQingTip.AFHide();
            }
        }

        private void Get_Join_List(System.Object param)
        {
            if (!mTeam)
            {
                return;
            }
            // The param must be a List of InterApplyGroupPlayerInfo, because the foreach below
            // needs a non-null list.
            List<InterApplyGroupPlayerInfo> playerInfo = param as List<InterApplyGroupPlayerInfo>;
            // The list is rebuilt from scratch, so this reply replaces every earlier applicant.
            requestMemList.Clear();
            foreach (InterApplyGroupPlayerInfo info in playerInfo)
            {
                requestMemList.Add(info.rollid);
            }
            if (requestMemList.Count > 0)
            {
                mTeam.ShenQingTip.AFShow();
            }
            else
            {
                mTeam.ShenQingTip.AFHide();
            }
        }

        /// <summary>
        /// 获取组队成员列表
        /// </summary>
        private void Get_Group_Member_List(System.Object param = null)
        {
            if (!mTeam)
            {
                return;
            }
            if (Global.mInterClient != null)
            {
                // The local player is matched by name. With no main character the name stays
                // empty, so only a member with an empty name could match.
                string mainCharacterName = "";
                if (Global.mInterClient.mMainCharacter != null)
                {
                    mainCharacterName = Global.mInterClient.mMainCharacter.mName;
                }
                for (int i = 0; i < Global.mInterClient.mGroupMemberList.Count; i++)
                {
                    InterGroupMember member = Global.mInterClient.mGroupMemberList[i];
                    if (member.name == mainCharacterName)
                    {
                        // A copy is kept so that GoTo_Click reads the status seen at this refresh.
                        mySelfMember = InterGroupMember.CopyTeamMember(member);
                        if (InterGroupMember.mIsCommder())//设置为队长后顶部出现申请列表按钮
                        {
                            mTeam.ShenQingButton.AFShow();
                            mTeam.ZhiLingButton.AFShow();
                            mTeam.QianWangButtonFont.text = Global.GetTip("A_go_to");
                        }
                        else
                        {
                            mTeam.ZhiLingKuang.AFHide();
                            mTeam.ShenQingButton.AFHide();
                            mTeam.ZhiLingButton.AFHide();
                            // Status 2 shows the m_11 text; GoTo_Click treats the same status as
                            // the state in which it cancels following.
                            if (mySelfMember.status == 2)
                            {
                                mTeam.QianWangButtonFont.text = Global.GetTip("m_11");
                            }
                            else
                            {
                                mTeam.QianWangButtonFont.text = Global.GetTip("mT_L_11043");
                            }
                        }
                        // Only the first member with a matching name is used.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Shows the tip without changing requestMemList, which only Get_Join_List and
        /// Fresh_Join_List update.
        /// </summary>
        private void S_C_Someone_Want_To_Join_Group(System.Object param)
        {
            if (!mTeam)
            {
                return;
            }
            mTeam.ShenQingTip.AFShow();
        }

        /// <summary>
        /// Runs both on init and when the server confirms a settings change, so each successful
        /// change fetches the settings again.
        /// </summary>
        private void Group_SET(System.Object param = null)
        {
            if (Global.mInterClient != null)
            {
                Global.mInterClient.ReqGroupSet();
            }
        }

        /// <summary>
        /// Expects a dictionary holding these keys with boxed int values, except limitCompat, which
        /// is Int64. A missing key or a different boxed type throws during the casts below.
        /// </summary>
        private void Group_GET_SET_INFO(System.Object param)
        {
            if (!mTeam)
            {
                return;
            }
            teamSet = param as Dictionary<System.Object, System.Object>;
            int groupId = (int)teamSet["groupId"];
            mGroupType = (int)teamSet["groupType"];
            int limitLevel = (int)teamSet["limitLevel"];
            Int64 limitCompat = (Int64)teamSet["limitCompat"];
            int autoAgree = (int)teamSet["autoAgree"];
            mTeam.TargetLabel.text = InterGroupMember.ActivityName(mGroupType, true);
            // Levels above 1 are shown formatted; 1 or below shows the default tip text.
            if (limitLevel > 1)
            {
                mTeam.levelLimit_lbl.text = Global.GetTotalLevelString(limitLevel);
            }
            else
            {
                mTeam.levelLimit_lbl.text = Global.GetTip("mT_L_11044");
            }

            // A power limit of 0 or less shows the m_5 text instead of a number.
            if (limitCompat > 0)
            {
                mTeam.powerLimit_lbl.text = limitCompat.ToString();
            }
            else
            {
                mTeam.powerLimit_lbl.text = Global.GetTip("m_5");
            }
            // The go-to button is greyed only when the group type is 1 and the local player is the
            // commander; otherwise it is enabled.
            if (mGroupType == 1 && InterGroupMember.mIsCommder())
            {
                Global.SetGrey(mTeam.QianWangButtonBG, mTeam.QianWangButtonFont, true, false, UILabel.Effect.None);
            }
            else
            {
                Global.SetGrey(mTeam.QianWangButtonBG, mTeam.QianWangButtonFont, false, false, UILabel.Effect.None);
            }
        }

        /// <summary>
        /// Stopping the previous coroutine keeps two counters from both raising mCDTime.
        /// </summary>
        private void StartCDCoroutine()
        {
            if (temp != null)
            {
                mTeam.StopCoroutine(temp);
            }
            temp = mTeam.StartCoroutine(AddCDTime());
        }
        #endregion

        //切换队伍类型
        private void ChangeGroupType()
        {
            // Sends the new type with the level and power limits that InterGroupMember derives
            // from that type.
            Global.mInterClient.ChangeGroupSet(changeType, InterGroupMember.LimitLevel(changeType), InterGroupMember.LimitPower(changeType), 1);
        }

        /// <summary>
        /// 计时
        /// </summary>
        /// <returns></returns>
        private IEnumerator AddCDTime()
        {
            mTeam.TalkButtonFont.text = RefreshCDTime + Global.GetTip("P_S_10285");
            while (true)
            {
                // Real time is used, so a change to Time.timeScale does not slow the countdown.
                yield return new WaitForSecondsRealtime(1.0f);
                if (mCDTime < RefreshCDTime)
                {
                    mCDTime++;
                    if (RefreshCDTime - mCDTime > 0)
                    {
                        mTeam.TalkButtonFont.text = (RefreshCDTime - mCDTime) + Global.GetTip("P_S_10285");
                    }
                    else
                    {
                        mTeam.TalkButtonFont.text = Global.GetTip("m_7");
                        Global.SetGrey(mTeam.TalkBtn_spr, false);
                    }
                }
                else
                {
                    mCDTime = 0;
                    mTeam.TalkButtonFont.text = Global.GetTip("m_7");
                    Global.SetGrey(mTeam.TalkBtn_spr, false);
                    yield break;
                }
            }
        }

        //初始化
        private void InitDefault()
        {
            // Resets the panel to the non-commander state, with the go-to button greyed until the
            // settings reply arrives.
            mySelfMember = null;
            mTeam.TargetLabel.text = "";
            mTeam.ZhiLingKuang.AFHide();
            mTeam.ShenQingButton.AFHide();
            mTeam.ZhiLingButton.AFHide();
            mTeam.ShenQingTip.AFHide();
            Global.SetGrey(mTeam.QianWangButtonBG, mTeam.QianWangButtonFont, true, false, UILabel.Effect.None);
            mTeam.QianWangButtonFont.text = Global.GetTip("A_go_to");
        }

        //设定队伍
        public void TeamSet_Click(System.Object param)
        {
            ButtonSound();
            if (InterGroupMember.mIsCommder())
            {
                // teamSet can still be null here if the settings reply has not arrived yet.
                UIManager.GetInstance().Open("teamsetpanel", teamSet);
            }
            else
            {
                Global.Alert(Global.GetTip("mT_L_11047"), false);
            }
        }

        //离开队伍
        public void LeaveTeam_Click(System.Object param)
        {
            ButtonSound();
            // Only opens a confirmation; leaving happens in SureLeave, the right-button callback.
            TipParam t = new TipParam();
            t.Width = 468;
            t.Height = 330;
            t.Title = Global.GetTip("A_U_G_P_L_10119");
            t.Text = Global.GetTip("mT_L_11048");
            t.LButtonFont = Global.GetTip("C_cancel2");
            t.RButtonFont = Global.GetTip("Sure_tip2");
            t.RCallBack = SureLeave;
            MsgDispatch.SendMsg(Mid.OPEN_TIP_PANEL, t, true);
        }

        private void SureLeave()
        {
            if (Global.mInterClient != null)
            {
                Global.mInterClient.LeaveGroup();
            }
        }

        //一键喊话
        public void OneKeyTalk_Click(System.Object param)
        {
            ButtonSound();
            if (mCDTime == 0)
            {
                // The button is greyed before the request is sent, and AddCDTime un-greys it when
                // the cooldown ends.
                Global.SetGrey(mTeam.TalkBtn_spr, true);
                if (Global.mInterClient != null)
                {
                    Global.mInterClient.OneKeyGroupTalk(0);
                }
                StartCDCoroutine();
            }
            else
            {
                Global.Alert(Global.GetTip("Z_D_Y_Q_L_10978"), false);
            }
        }

        //申请列表
        public void ReqList_Click(System.Object param)
        {
            ButtonSound();
            if (InterGroupMember.mIsCommder())
            {
                UIManager.GetInstance().Open("teamreqlist");
            }
            else
            {
                Global.Alert(Global.GetTip("mT_L_11047"), false);
            }
        }

        //指令
        public void Order_Click(System.Object param)
        {
            ButtonSound();
            if (InterGroupMember.mIsCommder())
            {
                // Toggles the command box, and starts the outside-click watcher only when the box
                // has just been opened.
                mTeam.ZhiLingKuang.SetActive(!mTeam.ZhiLingKuang.activeSelf);
                if (mTeam.ZhiLingKuang.activeSelf)
                {
                    mTeam.StartCoroutine(CheckZhiLingKuangClick());
                }
            }
            else
            {
                Global.Alert(Global.GetTip("mT_L_11047"), false);
            }
        }

        /// <summary>
        /// Each frame while the box is shown, this checks for a mouse release or the end of a
        /// single touch. It casts a ray from the UI camera to that point. If the ray hits nothing,
        /// or hits anything but the box background, it waits one more frame and then hides the box,
        /// which also ends the loop.
        /// </summary>
        private IEnumerator CheckZhiLingKuangClick()
        {
            while (mTeam.ZhiLingKuang.activeSelf)
            {
                yield return 1;
                bool isClick = false;
                if (Input.GetMouseButtonUp(0) || (Input.touchCount == 1 && Input.GetTouch(0).phase == TouchPhase.Ended))
                {
                    Ray ray;
                    // When the mouse is released in the same frame, its position is used rather
                    // than the touch position.
                    if (Input.GetMouseButtonUp(0))
                    {
                        ray = UICamera.currentCamera.ScreenPointToRay(Input.mousePosition);
                    }
                    else
                    {
                        ray = UICamera.currentCamera.ScreenPointToRay(Input.GetTouch(0).position);
                    }
                    RaycastHit hit;
                    if (Physics.Raycast(ray, out hit))
                    {
                        GameObject go = hit.collider.gameObject;
                        if (go != mTeam.ZhiLingKuangBG)
                        {
                            isClick = true;
                        }
                    }
                    else
                    {
                        isClick = true;
                    }
                }
                if (isClick)
                {
                    yield return 1;
                    mTeam.ZhiLingKuang.AFHide();
                }
            }
        }

        //开始跟随
        public void StartFollow_Click(System.Object param)
        {
            ButtonSound();
            if (Global.mInterClient != null)
            {
                Global.mInterClient.GroupReqFollow();
            }
            // The command box is hidden whether or not a request was sent.
            mTeam.ZhiLingKuang.AFHide();
        }

        //停止跟随
        public void StopFollow_Click(System.Object param)
        {
            ButtonSound();
            if (Global.mInterClient != null)
            {
                Global.mInterClient.GroupCancelFollow();
            }
            mTeam.ZhiLingKuang.AFHide();
        }

        //解散队伍
        public void Dissolve_Click(System.Object param)
        {
            ButtonSound();
            TipParam t = new TipParam();
            t.Width = 468;
            t.Height = 330;
            t.Title = Global.GetTip("A_U_G_P_L_10119");
            t.Text = Global.GetTip("mT_L_11049");
            t.LButtonFont = Global.GetTip("C_cancel2");
            t.RButtonFont = Global.GetTip("Sure_tip2");
            t.RCallBack = SureDissolve;
            MsgDispatch.SendMsg(Mid.OPEN_TIP_PANEL, t, true);
        }

        private void SureDissolve()
        {
            if (Global.mInterClient != null)
            {
                Global.mInterClient.GroupDisband();
            }
            // The command box is hidden after the disband request.
            mTeam.ZhiLingKuang.AFHide();
        }

        //前往
        public void GoTo_Click(System.Object param)
        {
            ButtonSound();
            // Group type 20 is handled before the category mapping: a commander opens panel 1174,
            // and anyone else gets no action.
            if (mGroupType == 20)
            {
                if (InterGroupMember.mIsCommder())
                {
                    SystemOpenUtil.OpenPanel(1174);
                }
                return;
            }
            if (InterGroupMember.mIsCommder())
            {
                // The small group type is mapped to a category; category 5 and any unlisted value
                // do nothing.
                switch (InterGroupMember.SmallTypeToBigType(mGroupType))
                {
                    case 1:
                        Global.mInterClient.LuaMsg("group", Mid.C_S_REQ_GO_TO_WORLD_BOSS, "");
                        break;
                    case 2:
                        Close_Click(null);
                        SystemOpenUtil.OpenPanel(1003);
                        break;
                    case 3:
                        // Needs at least one entry in the member list before it closes this menu
                        // and opens panel 1015.
                        int teamMemCount = 0;
                        if (Global.mInterClient != null && Global.mInterClient.mGroupMemberList != null)
                        {
                            teamMemCount = Global.mInterClient.mGroupMemberList.Count;
                        }
                        if (teamMemCount >= 1)
                        {
                            Close_Click(null);
                            SystemOpenUtil.OpenPanel(1015);
                        }
                        else
                        {
                            Global.Alert(Global.GetTip("mT_L_11050"), false);
                        }
                        break;
                    case 4:
                        SystemOpenUtil.OpenPanel(1172);
                        break;
                    case 5:
                        break;
                    case 6:
                        SystemOpenUtil.OpenPanel(1104);
                        break;
                }
            }
            else
            {
                // A non-commander uses the button to toggle following based on the status saved at
                // the last member refresh. Nothing happens if no matching member was found.
                if (mySelfMember != null)
                {
                    if (Global.mInterClient != null)
                    {
                        if (mySelfMember.status == 2)
                        {
                            Global.mInterClient.GroupCancelFollow();
                        }
                        else
                        {
                            Global.mInterClient.GroupReqFollow();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared click sound for all of the panel's buttons.
        /// </summary>
        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }
    }
}
