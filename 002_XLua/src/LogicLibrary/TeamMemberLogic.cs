/*
 * Drives one team-panel slot from dispatched messages: the constructor subscribes lifecycle, click
 * and group-update handlers, Awake binds the slot's TeamMemberData, and Start builds the power
 * widget before the first refresh. Every group-update message re-reads the member at the slot's
 * mIndex and CheckmInfo repaints either the empty-slot view or the member's name, guild, level,
 * flag, 3D model, state and power. OnDestroy and the click handlers act only when the message
 * carries this instance's TeamMemberData, and OnDestroy removes every listener the constructor
 * added.
 */
using UnityEngine;
using System.Collections.Generic;
using InterMsg;
using UnityEngine.UI;
using XLua;

namespace LogicLibrary
{
    [Hotfix]
    public class TeamMemberLogic
    {
        private string cacheName = "";
        private string mUIName = "teampanel";
        private InterGroupMember selfMember = null;
        private PubPowerData pubPowerData = null;
        private TeamMemberData TeamMember = null;
        private UI3DModel ui3DModel = null;

        public TeamMemberLogic()
        {
            AllaNor.MsgDispatch.AddListener("TeamMember_Awake", Awake);
            AllaNor.MsgDispatch.AddListener("TeamMember_Start", Start);
            AllaNor.MsgDispatch.AddListener("TeamMember_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.AddListener("TeamMember_AddMember_Click", AddMember_Click);
            AllaNor.MsgDispatch.AddListener("TeamMember_Member_Click", Member_Click);
            // The five group-update message ids share one handler, so any change to members,
            // leader or removals triggers a full re-read and repaint of this slot.
            AllaNor.MsgDispatch.AddListener((int)MsgIdDef.UPDATE_GROUP_MEMBER_OTHER_DATA, Get_Group_Member_List);
            AllaNor.MsgDispatch.AddListener((int)MsgIdDef.UPDATE_GROUP_MEMBER_STATUS, Get_Group_Member_List);
            AllaNor.MsgDispatch.AddListener((int)MsgIdDef.UPDATE_GROUP_MEMBER_POINT, Get_Group_Member_List);
            AllaNor.MsgDispatch.AddListener((int)MsgIdDef.SET_GROUP_LEADER, Get_Group_Member_List);
            AllaNor.MsgDispatch.AddListener((int)MsgIdDef.REMOVE_GROUP_MEMBER, Get_Group_Member_List);
        }

        private void Awake(object param)
        {
            // Keeps the first TeamMemberData delivered; later Awake messages leave the binding
            // unchanged.
            if (TeamMember == null)
            {
                TeamMember = (TeamMemberData)param;
            }
        }

        private void OnDestroy(object param)
        {
            TeamMemberData obj = (TeamMemberData)param;
            // Reference comparison lets several slots share the same message names while only the
            // owning slot tears down.
            if (TeamMember != obj)
            {
                return;
            }
            
            AllaNor.MsgDispatch.SendMsg(LocalMsgType.DESTROY_MODE_UI, null, true);
            AllaNor.MsgDispatch.RemoveListener("TeamMember_Awake", Awake);
            AllaNor.MsgDispatch.RemoveListener("TeamMember_Start", Start);
            AllaNor.MsgDispatch.RemoveListener("TeamMember_OnDestroy", OnDestroy);
            AllaNor.MsgDispatch.RemoveListener("TeamMember_AddMember_Click", AddMember_Click);
            AllaNor.MsgDispatch.RemoveListener("TeamMember_Member_Click", Member_Click);
            AllaNor.MsgDispatch.RemoveListener((int)MsgIdDef.UPDATE_GROUP_MEMBER_OTHER_DATA, Get_Group_Member_List);
            AllaNor.MsgDispatch.RemoveListener((int)MsgIdDef.UPDATE_GROUP_MEMBER_STATUS, Get_Group_Member_List);
            AllaNor.MsgDispatch.RemoveListener((int)MsgIdDef.UPDATE_GROUP_MEMBER_POINT, Get_Group_Member_List);
            AllaNor.MsgDispatch.RemoveListener((int)MsgIdDef.SET_GROUP_LEADER, Get_Group_Member_List);
            AllaNor.MsgDispatch.RemoveListener((int)MsgIdDef.REMOVE_GROUP_MEMBER, Get_Group_Member_List);
        }

        private void Start(object param)
        {
            if (pubPowerData == null)
            {
                // Created once and reused on later Starts; CheckmInfo calls pubPowerData without a
                // null check, so it relies on this step having run before any refresh.
                pubPowerData = Global.AddWidget<PubPowerData>(TeamMember.PowerObj.transform, TeamMember.powerPrefab);
            }
            
            Get_Group_Member_List();
        }

        private void Get_Group_Member_List(object param = null)
        {
            // Uses the type's boolean conversion to bail out while no TeamMemberData is bound.
            if (!TeamMember)
            {
                return;
            }
            
            //获取成员数据
            selfMember = null;
            if (Global.mInterClient != null)
            {
                // The loop only matches when mIndex is inside the list, so an index past the end
                // (for example mIndex 3 with two members) leaves selfMember null and the slot
                // shows as empty.
                for (int idx = 0; idx < Global.mInterClient.mGroupMemberList.Count; idx++)
                {
                    if (idx == TeamMember.mIndex)
                    {
                        InterGroupMember member = Global.mInterClient.mGroupMemberList[idx];
                        // Stores a copy from CopyTeamMember instead of the list element itself.
                        selfMember = InterGroupMember.CopyTeamMember(member);
                        break;
                    }
                }
            }

            CheckmInfo();
        }

        private void CheckmInfo()
        {
            // When a member is present, cacheName is non-empty and the names differ, the pooled
            // model is returned so a new one is pooled below for the new member.
            if (selfMember != null && !string.IsNullOrEmpty(cacheName) && cacheName != selfMember.name)//不同时清理缓存的模型
            {
                if (ui3DModel != null)
                {
                    UI3DModelMgr.UnPool(ui3DModel);
                    ui3DModel = null;
                }
                cacheName = selfMember.name;
            }
            
            // No member at this index: show the empty placeholder, clear labels, release the
            // model, hide both tips and reset the power widget to 0 without grey.
            if (selfMember == null)
            {
                GameObjectExpand.AFShow(TeamMember.emptyObj);
                GameObjectExpand.AFHide(TeamMember.roleObj);
                GameObjectExpand.AFHide(TeamMember.PowerObj);
                TeamMember.NameLabel.text = "";
                TeamMember.LevelLabel.text = "";
                TeamMember.bangPaiName_label.text = Global.GetTip("A_H_11413");
                if (ui3DModel != null)
                {
                    UI3DModelMgr.UnPool(ui3DModel);
                    ui3DModel = null;
                }
               
                GameObjectExpand.AFHide(TeamMember.flagTip);
                GameObjectExpand.AFHide(TeamMember.stateTip);
                pubPowerData.SetPower(0);
                Global.SetGreyRecursively(pubPowerData.gameObject, false);
                return;
            }

            GameObjectExpand.AFHide(TeamMember.emptyObj);
            GameObjectExpand.AFShow(TeamMember.roleObj);
            GameObjectExpand.AFShow(TeamMember.PowerObj);
            // An empty guild name falls back to the same tip text used for an empty slot.
            TeamMember.bangPaiName_label.text = selfMember.guildName == "" ? Global.GetTip("A_H_11413") : StringHelper.GetShortName(selfMember.guildName);
            if (selfMember.isFriend == 1)
            {
                // Friends (isFriend == 1) get an extra tip string appended after the shortened
                // name.
                TeamMember.NameLabel.text = StringHelper.BuildString(StringHelper.GetShortName(selfMember.name), Global.GetTip("T_M_L_11058"));
            }
            else
            {
                TeamMember.NameLabel.text = StringHelper.GetShortName(selfMember.name);
            }
            TeamMember.LevelLabel.text = Global.GetTotalLevelString(selfMember.level);
            TeamMember.flagTip.SetActive(selfMember.type == 1);
            // Pools a model only when none is held, so repeated refreshes for the same member
            // reuse it; rotation is switched off right after pooling.
            if (ui3DModel == null)
            {
                ui3DModel = UI3DModelMgr.Pool(TeamMember.ModeTran);
                ui3DModel.SetRotateStatus(false);
            }
            ShowModel(selfMember.job, selfMember.sex, selfMember.clothId, selfMember.weaponId);
            ShowState(selfMember.status);
            pubPowerData.SetPower(selfMember.compat);
        }

        private void ShowModel(int job, int gender, int clothid, int weaponid)
        {
            // Does nothing while no model is held, for example after the empty-slot path released
            // it.
            if (ui3DModel != null)
            {
                PlayerSculptParam param = new PlayerSculptParam();
                param.systemUId = 1182;
                param.clothID = clothid;
                param.lWeaponID = weaponid;
                param.job = job;
                param.gender = gender;
                // The slot's own UISprite is passed as the centre reference for the loaded model.
                param.centerSprite = TeamMember.ModeTran.GetComponent<UISprite>();
                ui3DModel.LoadClothModel(param);
            }
        }

        private void ShowState(int state)
        {
            if (TeamMember != null && pubPowerData != null)
            {
                // Status 1 shows the state tip and greys the power widget; any other value hides
                // the tip and restores normal colour.
                if (state == 1)
                {
                    GameObjectExpand.AFShow(TeamMember.stateTip);
                    Global.SetGreyRecursively(pubPowerData.gameObject, true);
                }
                else
                {
                    GameObjectExpand.AFHide(TeamMember.stateTip);
                    Global.SetGreyRecursively(pubPowerData.gameObject, false);
                }
            }
        }

        private void AddMember_Click(object param)
        {
            TeamMemberData obj = (TeamMemberData)param;
            if (TeamMember != obj)
            {
                return;
            }
        }

        private void Member_Click(object param)
        {
            TeamMemberData obj = (TeamMemberData)param;
            // Only the slot whose TeamMemberData came with the click responds.
            if (TeamMember != obj)
            {
                return;
            }

            if (selfMember != null)
            {
                // Stays empty when there is no client or main character, so the name check below
                // then passes for any member.
                string selfName = "";
                if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
                {
                    selfName = Global.mInterClient.mMainCharacter.mName;
                }

                // Clicking the player's own slot (same name) opens nothing; any other member opens
                // the operate panel with type 1 and the copied member data.
                if (selfMember.name != selfName)
                {
                    Dictionary<string, object> data = new Dictionary<string, object>();
                    data.Add("type", 1);
                    data.Add("info", selfMember);
                    AllaNor.MsgDispatch.SendMsg("TeamMemberOperate_Show", data, false);
                }
            }
        }
    }
}
