/*
 * Drives a popup of actions for a team member the player has clicked, and reacts to messages
 * delivered through MsgDispatch. The constructor subscribes handlers to string events and numeric
 * message ids, and Awake stores the view object that every later step reads. Show records the
 * click type and the member, asks the client for that player's info, fills the role card and calls
 * ShowKuang, which sets button labels, shows the non-empty buttons, sizes the background and
 * places the panel. Group-list messages re-read Global.mInterClient.mGroupMemberList to refresh
 * the selected member, or hide the popup when the list is empty. Button_Click picks an action by
 * comparing the clicked label's text with tip strings, then hides the popup.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using InterMsg;
using System.Collections;
using DG.Tweening;
using AllaNor;


namespace LogicLibrary
{
    /// <summary>
    /// A plain object rather than a component: it is reached only through its dispatcher
    /// subscriptions, and its view arrives later through the Awake message, so Show and
    /// Get_Group_Member_List return early until then.
    /// </summary>
    public class TeamMemberOperateLogic
    {

        /// <summary>
        /// Click type taken from Show's "type" entry; SetPos compares it with
        /// groupMemberClickType.mTeam to choose between anchor-relative and list-index placement,
        /// and Hide resets it to 0.
        /// </summary>
        int mType;

        /// <summary>
        /// Member the popup acts on, matched against the group list by name rather than by role id;
        /// Hide sets it to null, which turns later refreshes and Info_Player replies into no-ops.
        /// </summary>
        InterGroupMember selectedMember;

        /// <summary>
        /// View object set by Awake; because it has gameObject and StartCoroutine it is a Unity
        /// object, so the `!TeamMemberOperate` guards are true both when it was never set and when
        /// it has been destroyed.
        /// </summary>
        TeamMemberOperateData TeamMemberOperate = null;


        /// <summary>
        /// Assigned only when Show's dictionary carries a "miniMemberData" entry, so a Show without
        /// that key keeps the previous value; it is passed to SetPos on every ShowKuang.
        /// </summary>
        MiniMemberData miniMemberData;


        /// <summary>
        /// Panel used by the join-request and invite handlers; both check it for null before
        /// filling and showing it.
        /// </summary>
        ShenQinPanelView Data = null;


        public TeamMemberOperateLogic()
        {
            MsgDispatch.AddListener("TeamMemberOperate_Awake", Awake);
            MsgDispatch.AddListener("TeamMemberOperate_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("TeamMemberOperate_Show", Show);
            MsgDispatch.AddListener("TeamMemberOperate_Hide", Hide);
            MsgDispatch.AddListener("TeamMemberOperate_Button_Click", Button_Click);
            // These five ids all go to the same refresh handler, which ignores the payload and
            // re-reads the whole group list from the client.
            MsgDispatch.AddListener(895, Get_Group_Member_List);
            MsgDispatch.AddListener(896, Get_Group_Member_List);
            MsgDispatch.AddListener(897, Get_Group_Member_List);
            MsgDispatch.AddListener( 898, Get_Group_Member_List);
            MsgDispatch.AddListener(893, Get_Group_Member_List);
            MsgDispatch.AddListener(920, S_C_Someone_Want_To_Join_Group);
            MsgDispatch.AddListener(904, S_C_Be_Invite_Group);
            MsgDispatch.AddListener(118, Info_Player);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the payload is not a TeamMemberOperateData; this
        /// must run before Show, or Show returns without doing anything.
        /// </summary>
        void Awake(object param)
        {
            TeamMemberOperate = (TeamMemberOperateData)param;
        }

        /// <summary>
        /// Removes the subscriptions made in the constructor, using the same delegate targets so
        /// each removal matches its registration.
        /// </summary>
        void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("TeamMemberOperate_Awake", Awake);
            MsgDispatch.RemoveListener("TeamMemberOperate_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("TeamMemberOperate_Show", Show);
            MsgDispatch.RemoveListener("TeamMemberOperate_Hide", Hide);
            MsgDispatch.RemoveListener("TeamMemberOperate_Button_Click", Button_Click);
            MsgDispatch.RemoveListener(895, Get_Group_Member_List);
            MsgDispatch.RemoveListener(896, Get_Group_Member_List);
            MsgDispatch.RemoveListener(897, Get_Group_Member_List);
            MsgDispatch.RemoveListener(898, Get_Group_Member_List);
            MsgDispatch.RemoveListener(893, Get_Group_Member_List);
            MsgDispatch.RemoveListener(118, Info_Player);
        }

        /// <summary>
        /// The default null parameter lets it be called directly as well as through the dispatcher.
        /// When the group is non-empty and the selected member is found by name, the popup is
        /// redrawn from the fresh entry; when the group is empty the popup is hidden.
        /// </summary>
        void Get_Group_Member_List(object param = null)
        {

            if (!TeamMemberOperate)
                return;

            if (inTeam())
            {
                // Requiring selectedMember keeps group messages that arrive after Hide from
                // reopening the popup, since Hide clears it.
                if (Global.mInterClient != null && selectedMember != null)
                {
                    for (int i = 0; i < Global.mInterClient.mGroupMemberList.Count; i++)
                    {
                        InterGroupMember info = Global.mInterClient.mGroupMemberList[i];
                        if (info.name == selectedMember.name)
                        {
                            // Re-running ShowKuang after the swap lets leader-only buttons and the
                            // background height follow role changes reported by the refreshed
                            // list.
                            selectedMember = InterGroupMember.CopyTeamMember(info);
                            ShowKuang();
                            return;
                        }
                    }
                }

            }
            else
            {
                // An empty group list means the player has left the group, so the popup is closed
                // rather than refreshed.
                Hide(null);
            }
 
        }



        /// <summary>
        /// Hides the panel object, drops its extra UI layer and clears the selection, then
        /// broadcasts "miniTeam_HideSelect" so listeners can clear their own highlight.
        /// </summary>
        void Hide(object param)
        {

            GameObjectExpand.AFHide(TeamMemberOperate.mObj.gameObject);
            UIManager.GetInstance().RemoveOtherPanelLayer(TeamMemberOperate.gameObject);
            mType = 0;
            selectedMember = null;

            MsgDispatch.SendMsg("miniTeam_HideSelect" , null , true);
        }


        /// <summary>
        /// The payload must be a Dictionary&lt;string, object&gt; with "type" holding a boxed int
        /// (the unboxing cast needs exactly int) and "info" holding an InterGroupMember; a missing
        /// key throws KeyNotFoundException, and a payload of another type leaves ndic null and
        /// throws on the first lookup.
        /// </summary>
        void Show(object param)
        {

            if (!TeamMemberOperate)
                return;
            Dictionary<string, object> ndic = param as Dictionary<string, object>;
            mType = (int)ndic["type"];

            if (ndic.ContainsKey("miniMemberData"))
            {
                miniMemberData = (MiniMemberData)ndic["miniMemberData"];
            }


            selectedMember = (InterGroupMember)ndic["info"];

            // Clears every label first, because SetButton writes only the slots that apply and
            // ShowButton hides any button whose label is empty.
            for (int i = 0; i < TeamMemberOperate.ButtonFonts.Count;++i)
            {

                UILabel mline = TeamMemberOperate.ButtonFonts[i];
                if (mline != null)
                {
                    mline.text = "";
                }

            }

            // Info_Player, subscribed to id 118, compares a reply's role_id with
            // selectedMember.rollid, so a reply for an earlier selection does not change the
            // marriage label.
            Global.mInterClient.InfoPlayer(selectedMember.rollid , selectedMember.name);

            ShowRoleInfo(selectedMember);



            ShowKuang();



        }

        /// <summary>
        /// The order matters: SetButton writes the labels, ShowButton counts the non-empty ones,
        /// SetBG sizes the background from that count, and SetPos places the panel.
        /// </summary>
        void ShowKuang()
        {
            GameObjectExpand.AFShow(TeamMemberOperate.mObj.gameObject);
            UIManager.GetInstance().AddOtherPanelLayer(TeamMemberOperate.gameObject, false , 1000);

            SetButton();
            int buttonnum =   ShowButton();
            SetBG(buttonnum);
            SetPos(miniMemberData);
        }

        /// <summary>
        /// The label text also serves as the action key in Button_Click. For the player's own entry
        /// only slot 0 is filled. For others, slots 0–2 are view, chat and flowers; a friend gets
        /// blacklist at 3 and, if the local player is commander, leader actions at 4–5; a
        /// non-friend gets add-friend at 3, blacklist at 4 and leader actions at 5–6, so up to
        /// seven slots are used.
        /// </summary>
        void SetButton()
        {


            if (IsClickedSelf())
            {
                if (IsClickedCommder())
                {
                    TeamMemberOperate.ButtonFonts[0].text = Global.GetTip("m_6");
                }
                else
                {
                    TeamMemberOperate.ButtonFonts[0].text = Global.GetTip("m_6");
                }

            }
            else
            {
                TeamMemberOperate.ButtonFonts[0].text = Global.GetTip("F_look");
                TeamMemberOperate.ButtonFonts[1].text = Global.GetTip("F_pri_chat");
                TeamMemberOperate.ButtonFonts[2].text = Global.GetTip("F_send_flowers");

                if (IsClickedFriend())
                {
                    TeamMemberOperate.ButtonFonts[3].text = Global.GetTip("F_blacklist");
                    if (mIsCommder())
                    {
                        TeamMemberOperate.ButtonFonts[4].text = Global.GetTip("T_M_O_L_11061");
                        TeamMemberOperate.ButtonFonts[5].text = Global.GetTip("T_M_O_L_11062");
                    }
                }
                else
                {
                    TeamMemberOperate.ButtonFonts[3].text = Global.GetTip("T_M_O_L_11063");
                    TeamMemberOperate.ButtonFonts[4].text = Global.GetTip("F_blacklist");
                    if (mIsCommder())
                    {
                        TeamMemberOperate.ButtonFonts[5].text = Global.GetTip("T_M_O_L_11061");
                        TeamMemberOperate.ButtonFonts[6].text = Global.GetTip("T_M_O_L_11062");
                    }
                }
            }

   

            
        }

        /// <summary>
        /// Fills the avatar, name, reborn level, nation icon, frame, guild and online state. The
        /// frame uses the atlas sprite when the atlas contains sprName; otherwise it loads a
        /// texture from data_GoodIconPath plus sprName and swaps which of the two objects is
        /// visible. If the sprite is missing and there is no texture widget, neither object
        /// changes.
        /// </summary>
        public void ShowRoleInfo(InterGroupMember _info)
        {
            TeamMemberOperate.RoleTxIcon.spriteName = Global.GetPlayerHeadIconName(_info.headIconID, _info.sex , _info.job, false);
            TeamMemberOperate.RoleName.text = StringHelper.GetShortName(_info.name);
            TeamMemberOperate.RoleLevel.text = Global.GetRebornLevel(_info.level).ToString();
            TeamMemberOperate.RoleCountry.spriteName = Global.SetCardNationIcon(selectedMember.country);
            string sprName = Global.GetPlayerHeadIconBgName(_info.frameID);
            if (TeamMemberOperate.headKuang_spr.atlas != null && TeamMemberOperate.headKuang_spr.atlas.GetSprite(sprName) != null)
            {
                TeamMemberOperate.headKuang_spr.spriteName = sprName;
                GameObjectExpand.AFShow(TeamMemberOperate.headKuang_spr.gameObject);
                if (TeamMemberOperate.headKuang_tex != null)
                {
                    GameObjectExpand.AFHide(TeamMemberOperate.headKuang_tex.gameObject);
                }
            }
            else
            {
                if (TeamMemberOperate.headKuang_tex != null)
                {
                    UITextureParam param = new UITextureParam(TeamMemberOperate.headKuang_tex.gameObject);
                    param.texturePath = AssetsManager.data_GoodIconPath + sprName;
                    param.texture = TeamMemberOperate.headKuang_tex;
                    UITextureManager.Instance.LoadTexture(param , true);
                    GameObjectExpand.AFHide(TeamMemberOperate.headKuang_spr.gameObject);
                    GameObjectExpand.AFShow(TeamMemberOperate.headKuang_tex.gameObject);
                }
            }

            if (_info.guildName == "" || _info.guildName == null)
            {
                TeamMemberOperate.bangPai_lbl.text = Global.GetTip("F_union") + "无";
            }
            else
            {
                // Shows only the text after the last "】"; for "【A】Guild", end is 2 and
                // Substring(3) gives "Guild", while a name without "】" gives -1 and Substring(0)
                // keeps the whole name.
                var start = _info.guildName.LastIndexOf("【");
                var end = _info.guildName.LastIndexOf("】");

                TeamMemberOperate.bangPai_lbl.text = Global.GetTip("F_union") + _info.guildName.Substring(end + 1);
            }

            


            // Offline members get the state marker shown; otherwise both the marker and its label
            // are hidden, and the label's visibility is not changed in the offline branch.
            if (_info.status == (int)InterGroupMemberStatus.InGroup_Offline)
            {
                GameObjectExpand.AFShow(TeamMemberOperate.RoleState.gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(TeamMemberOperate.RoleState.gameObject);
                GameObjectExpand.AFHide(TeamMemberOperate.RoleState_lbl.gameObject);
            }
        }

        /// <summary>
        /// The payload must be a Dictionary&lt;object, object&gt; whose "role_id" and
        /// "ullMateRoleId" are boxed longs; a positive mate id selects one marriage tip, and a
        /// missing or non-positive one selects the other.
        /// </summary>
        void Info_Player(object param)
        {

            Dictionary<object, object> infoDic = param as Dictionary<object, object>;
            if (selectedMember != null && infoDic != null)
            {
                if (infoDic.ContainsKey("role_id"))
                {
                    if ((long)infoDic["role_id"] == selectedMember.rollid)
                    {
                        if (infoDic.ContainsKey("ullMateRoleId") && (long)infoDic["ullMateRoleId"] > 0)
                        {
                            TeamMemberOperate.mMarryState.text = Global.GetTip("F_A_P_L_10961");
                        }
                        else
                        {
                            TeamMemberOperate.mMarryState.text = Global.GetTip("F_A_P_L_10962");
                        }
                    }
                }
            }



        }


        /// <summary>
        /// Delegates straight to Global.GetCountryIconName.
        /// </summary>
        public string CountryIcon(int _num)
        {
            return Global.GetCountryIconName(_num);
        }

        /// <summary>
        /// Each label's parent is treated as its button object: an empty label hides the parent, a
        /// filled one shows it and adds one to the count. Labels that are null or have no parent
        /// are skipped and not counted. The return value feeds SetBG.
        /// </summary>
        int ShowButton()
        {
            int bgnum = 0;
            for (int i = 0; i < TeamMemberOperate.ButtonFonts.Count; ++i)
            {

                UILabel mline = TeamMemberOperate.ButtonFonts[i];
                if (mline != null)
                {
                    if (mline.transform.parent != null)
                    {
                        if (string.IsNullOrEmpty(TeamMemberOperate.ButtonFonts[i].text))
                        {
                            GameObjectExpand.AFHide(mline.transform.parent.gameObject);
                        }
                        else
                        {
                            GameObjectExpand.AFShow(mline.transform.parent.gameObject);
                            bgnum += 1;
                        }
                    }
                }
            }

            TeamMemberOperate.StartCoroutine(Reposition());


            return bgnum;
        }

        /// <summary>
        /// Waits one frame, because yielding a non-null value that is not a special instruction
        /// resumes on the next frame, so the grid lays out after this frame's show and hide
        /// changes.
        /// </summary>
        IEnumerator Reposition()
        {
            yield return 1;
            TeamMemberOperate.mGrid.Reposition();
            yield break;
        }


        /// <summary>
        /// Buttons sit two to a row, so rows = ceil(n/2) and each row adds 45 to a base of 126,
        /// plus 30 more. For example, 5 buttons give 3 rows, so 126 + 135 + 30 = 291, and 0 buttons
        /// give 156. Only 1–5 rows add height.
        /// </summary>
        void SetBG(int buttonnum = 0)
        {
            int BG_height_base = 126;
            double buttonhang = Math.Ceiling(1d * buttonnum / 2);
            switch (buttonhang)
            {
                case 1:
                    BG_height_base += 45;
                    break;
                case 2:
                    BG_height_base += 90;
                    break;
                case 3:
                    BG_height_base += 135;
                    break;
                case 4:
                    BG_height_base += 180;
                    break;
                case 5:
                    BG_height_base += 225;
                    break;

            }


            TeamMemberOperate.BG.height = (int)(BG_height_base + 30);

            BoxCollider bc = TeamMemberOperate.BG.GetComponent<BoxCollider>();
            if (bc != null )
            {
                // Matches the collider to the resized widget; the two-argument Vector3 constructor
                // leaves depth z at 0.
                bc.size = new Vector3(TeamMemberOperate.BG.width, TeamMemberOperate.BG.height);
            }
        }


        void SetPos(MiniMemberData param)
        {
            // Team clicks are placed relative to Global.mRTAnchor's local position: x = 436 -
            // anchor.x, y = anchor.y - 307, with z fixed at -900 like every placement here.
            if (mType == (int)groupMemberClickType.mTeam)
            {
                // Reads param.mIndex, so this branch needs miniMemberData to have been supplied by
                // some earlier Show.
                int mIndex = param.mIndex;
                mIndex = 0;
                switch (mIndex)
                {
                    case 0:
                        TeamMemberOperate.mObj.localPosition = new Vector3(436 - Global.mRTAnchor.transform.localPosition.x, Global.mRTAnchor.transform.localPosition.y - 307f, -900f);
                        break;
                    case 1:
                        TeamMemberOperate.mObj.localPosition = new Vector3(436 - Global.mRTAnchor.transform.localPosition.x, Global.mRTAnchor.transform.localPosition.y - 307 - 70, -900f);
                        break;
                    case 2:
                        TeamMemberOperate.mObj.localPosition = new Vector3(436 - Global.mRTAnchor.transform.localPosition.x, Global.mRTAnchor.transform.localPosition.y - 307 - 140, -900f);
                        break;
                    case 3:
                        TeamMemberOperate.mObj.localPosition = new Vector3(436 - Global.mRTAnchor.transform.localPosition.x, Global.mRTAnchor.transform.localPosition.y - 307 - 210, -900f);
                        break;
                }

            }
            else
            {

                // The x position follows the member's position in the group list, e.g. index 2
                // gives x = 300; any index above 3 leaves the position unchanged.
                int mIndex = GetIndex();
                switch (mIndex)
                {
                    case 0:
                        TeamMemberOperate.mObj.localPosition = new Vector3(-140, -30f, -900f);
                        break;
                    case 1:
                        TeamMemberOperate.mObj.localPosition = new Vector3(80, -30f, -900f);
                        break;
                    case 2:
                        TeamMemberOperate.mObj.localPosition = new Vector3(300, -30f, -900f);
                        break;
                    case 3:
                        TeamMemberOperate.mObj.localPosition = new Vector3(96, -30f, -900f);
                        break;
                }
            }
        }

        #region Group requests



        /// <summary>
        /// The payload is unboxed as a long role id and passed to Data.Init1 before the panel is
        /// shown.
        /// </summary>
        void S_C_Someone_Want_To_Join_Group(object param)
        {
            if (Data != null)
            {
                long roleid = (long)param;
                Data.Init1(roleid);
                GameObjectExpand.AFShow(Data.gameObject);
            }
        }

        /// <summary>
        /// Reads "rollid" as a long and "groupId" as an int from a Dictionary&lt;object,
        /// object&gt;, then hands both to Data.Init2 and shows the panel; the casts throw if those
        /// entries are missing or of another boxed type.
        /// </summary>
        void S_C_Be_Invite_Group(object param)
        {
            Dictionary<object, object> infoDic = param as Dictionary<object, object>;
            long roleid = (long)infoDic["rollid"];
            int teamSetKey = (int)infoDic["groupId"];
            string cachingTeamsetKey = Global.GetTeamSetKey();
            if (Data != null)
            {
                Data.Init2(roleid, teamSetKey);
                GameObjectExpand.AFShow(Data.gameObject);
            }

        }
        #endregion


        #region 逻辑函数


        /// <summary>
        /// Being in a team is judged only by the client's group list being non-empty.
        /// </summary>
        bool inTeam()
        {
            if (Global.mInterClient != null && Global.mInterClient.mGroupMemberList.Count > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Finds the local player's entry by comparing names with mMainCharacter.mName and reports
        /// whether its type is Commander; leader-only buttons in SetButton depend on this.
        /// </summary>
        bool mIsCommder()
        {
            if (Global.mInterClient != null)
            {
                string name = "";
                if (Global.mInterClient.mMainCharacter != null)
                {
                    name = Global.mInterClient.mMainCharacter.mName;
                }

                for (int i = 0; i < Global.mInterClient.mGroupMemberList.Count; i++)
                {
                    InterGroupMember info = Global.mInterClient.mGroupMemberList[i];
                    if (info.name == name)
                    {
                        if (info.type == (int)TeamMemberType.Commander)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same name lookup as mIsCommder, but tests the entry's status for InGroup_Follow
        /// instead of its type.
        /// </summary>
        bool mIsFollowing()
        {
            if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
            {
                string name = "";
                if (Global.mInterClient.mMainCharacter != null)
                {
                    name = Global.mInterClient.mMainCharacter.mName;
                }
                for (int i = 0; i < Global.mInterClient.mGroupMemberList.Count; i++)
                {
                    InterGroupMember info = Global.mInterClient.mGroupMemberList[i];
                    if (info.name == name)
                    {
                        if (info.status == (int)InterGroupMemberStatus.InGroup_Follow)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        bool IsClickedCommder()
        {
            if (selectedMember != null && selectedMember.type == (int)TeamMemberType.Commander)
            {
                return true;
            }
            return false;
        }

        bool IsClickedFriend()
        {
            if (selectedMember != null && selectedMember.isFriend == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Self is detected by name equality with the main character, not by role id.
        /// </summary>
        bool IsClickedSelf()
        {
            string mainCharacterName = "";
            if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
            {
                mainCharacterName = Global.mInterClient.mMainCharacter.mName;
            }
            if (selectedMember != null && selectedMember.name == mainCharacterName)
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Returns the selected member's position in the group list, or 0 when it is not found,
        /// which cannot be told apart from the first slot.
        /// </summary>
        int GetIndex()
        {
            if (Global.mInterClient != null && selectedMember != null)
            {
                for (int i = 0; i < Global.mInterClient.mGroupMemberList.Count; i++)
                {
                    if (Global.mInterClient.mGroupMemberList[i].name == selectedMember.name)
                    {
                        return i;
                    }
                }
            }
            return 0;
        }


        /// <summary>
        /// The payload must be the clicked GameObject carrying a UILabel; its text is compared in
        /// turn with each tip string, and the first match runs. Whether or not anything matched,
        /// the method ends by hiding the popup.
        /// </summary>
        void Button_Click(object param)
        {
            ButtonSound();

            if (param != null)
            {
                    GameObject go = (GameObject)param;
                    if (go != null)
                    {
                        UILabel label = go.GetComponent<UILabel>();
                        if (label != null)
                        {
                            // Closes the team view and opens the ranking detail panel for this
                            // member with rank -1.
                            if (label.text.Equals(Global.GetTip("F_look")))
                            {
                                if (selectedMember != null)
                                {
                                    InterGroupMember.CloseTeam(null);
                                    Ranking3DDetailData.OpenParam param0 = new Ranking3DDetailData.OpenParam();
                                    param0.type = 0;
                                    param0.roleid = selectedMember.rollid;
                                    param0.playerName = selectedMember.name;
                                    param0.rank = -1;
                                    SystemOpenUtil.OpenPanel((int)ModuleID.RankingOtherInfo, param0, false);
                                }
                            }
                            else if (label.text.Equals(Global.GetTip("F_pri_chat")))
                            {
                                // Closes the team view first, then opens private chat with the
                                // member's job, level, name, id, gender, head icon and frame.
                                InterGroupMember.CloseTeam(null);

                                ChatMessage.OpenPrivatePanel(new Dictionary<object, object>()
                                {
                                    { "job",selectedMember.job},
                                    { "level",selectedMember.level},
                                    { "name",selectedMember.name},
                                    { "ullRoleID",selectedMember.rollid},
                                    { "title",0},
                                    { "guildName",""},
                                    {"isNear",false },
                                    { "gender",selectedMember.sex},
                                    { "head_icon",selectedMember.headIconID},
                                    { "head_bg_id",selectedMember.frameID},
                                });
                            }
                            else if (label.text.Equals(Global.GetTip("T_M_O_L_11063")))
                            {

                                // Sends a friend-change request of type AddFriend for the selected
                                // role.
                                if (Global.mInterClient != null && selectedMember != null)
                                {
                                    Global.mInterClient.FriendChange(selectedMember.rollid, (int)FriendChangeOpType.AddFriend);
                                }

                            }
                            else if (label.text.Equals(Global.GetTip("m_6")))
                            {
                                // The only label SetButton fills for the player's own entry leads
                                // here, so clicking yourself offers leaving the group.
                                if (Global.mInterClient != null)
                                {
                                    Global.mInterClient.LeaveGroup();
                                }

                            }
                            else if (label.text.Equals(Global.GetTip("T_M_O_L_11061")))
                            {
                                // Leader transfer and kick both target the selected member's role
                                // id; SetButton shows these labels only when the local player is
                                // commander.
                                if (Global.mInterClient != null && selectedMember != null)
                                {
                                    Global.mInterClient.GroupSetLeader(selectedMember.rollid);
                                }

                            }
                            else if (label.text.Equals(Global.GetTip("T_M_O_L_11062")))
                            {
                                if (Global.mInterClient != null && selectedMember != null)
                                {
                                    Global.mInterClient.GroupKickMember(selectedMember.rollid);

                                }
                            }
                            else if (label.text.Equals(Global.GetTip("m_10")))
                            {
                                // The "m_10" and "mT_L_11043" labels both send GroupReqFollow,
                                // while "m_11" sends GroupCancelFollow.
                                if (Global.mInterClient != null)
                                {
                                    Global.mInterClient.GroupReqFollow();
                                }

                            }
                            else if (label.text.Equals(Global.GetTip("m_11")))
                            {
                                if (Global.mInterClient != null)
                                {
                                    Global.mInterClient.GroupCancelFollow();
                                }

                            }
                            else if (label.text.Equals(Global.GetTip("mT_L_11043")))
                            {
                                if (Global.mInterClient != null)
                                {
                                    Global.mInterClient.GroupReqFollow();
                                }

                            }
                            else if (label.text.Equals(Global.GetTip("F_send_flowers")))
                            {
                                // Builds the same view parameters as the look action and adds a
                                // member dictionary as mainData, then opens the flower-sending
                                // panel.
                                InterGroupMember.CloseTeam(null);
                                Ranking3DDetailData.OpenParam param0 = new Ranking3DDetailData.OpenParam();
                                param0.type = 0;
                                param0.roleid = selectedMember.rollid;
                                param0.playerName = selectedMember.name;
                                param0.rank = -1;
                                Dictionary<object, object> indic = new Dictionary<object, object>();
                                indic.Add("job", selectedMember.job);
                                indic.Add("level", selectedMember.level);
                                indic.Add("name", selectedMember.name);
                                indic.Add("ullRoleID", selectedMember.rollid);
                                indic.Add("title", 0);
                                indic.Add("isNear", false);
                                indic.Add("isChat", false);
                                indic.Add("head_icon", selectedMember.headIconID);
                                indic.Add("gender", selectedMember.sex);
                                indic.Add("countryId", selectedMember.country);
                                indic.Add("head_bg_id", selectedMember.frameID);
                                param0.mainData = indic;
                                SystemOpenUtil.OpenPanel((int)ModuleID.SendRosePanel, param0, false);

                            }
                            else if (label.text.Equals(Global.GetTip("F_blacklist")))
                            {
                                // Sends a friend-change request of type AddBlackList for the
                                // selected role.
                                if (Global.mInterClient != null && selectedMember != null)
                                {
                                    Global.mInterClient.FriendChange(selectedMember.rollid, (int)FriendChangeOpType.AddBlackList);
                                }

                            }
                        }
                    }
            }
            // Runs after every branch, including a null payload or an unmatched label, so any
            // click closes the popup.
            Hide(null);
        }


        /// <summary>
        /// Plays the shared open/close sound before any click is handled.
        /// </summary>
        void ButtonSound()
        {
            Global.OpenCloseSound();
        }


        #endregion


    }
}
