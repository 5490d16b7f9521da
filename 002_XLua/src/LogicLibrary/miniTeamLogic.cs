/*
 * Drives a small team-member list panel. The constructor subscribes handlers to string-keyed UI
 * events and numeric message ids on MsgDispatch, and OnDestroy removes the same set. The view
 * arrives through the "miniTeam_Awake" event and is kept in miniTeam. Rows mirror
 * Global.mInterClient.mGroupMemberList through a pool of widgets rebuilt by Get_Group_Member_List,
 * with the selected member tracked by name. Team prompts arriving as Lua messages are deserialized
 * into TipParam, whose setter opens a confirm window whose buttons send events back to the client.
 */
namespace LogicLibrary
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using UnityEngine;
    using XLua;
    using AllaNor;

    public class miniTeamLogic
    {
        /// <summary>
        /// Backing field for TipParam; assign through the property when a confirm window should
        /// open, since only the setter calls ShowZuDuiTip.
        /// </summary>
        private GroupProto.ReqTeamTip _TipParam;
        /// <summary>
        /// Member chosen via miniTeam_Select; it is matched against the live list by name only, so
        /// two members with the same name resolve to the first one.
        /// </summary>
        private InterMsg.InterGroupMember selectMember;
        /// <summary>
        /// View set by Awake; handlers that test it with its implicit bool conversion skip work
        /// until then, while Hide, MoveLeft, MoveRight and SetObjPos use it unchecked.
        /// </summary>
        private miniTeamData miniTeam;
        /// <summary>
        /// Resting local position of the panel, set by Show; MoveRight tweens back to it and
        /// MoveLeft keeps its y when sliding off to x = -1000.
        /// </summary>
        private Vector3 curObjV3;
        /// <summary>
        /// Pool of row widgets: row i shows the i-th member after sorting, and surplus rows are
        /// hidden rather than destroyed while in a team.
        /// </summary>
        private List<MiniMemberData> memberDataList;

        /// <summary>
        /// Every subscription here has a matching removal in OnDestroy; each removal builds a fresh
        /// delegate for the same method and target, which compares equal under delegate equality.
        /// </summary>
        public miniTeamLogic()
        {
            this.curObjV3 = Vector3.zero;
            this.memberDataList = new List<MiniMemberData>();
            MsgDispatch.AddListener("miniTeam_Awake", new System.Action<object>(this.Awake));
            MsgDispatch.AddListener("miniTeam_OnDestroy", new System.Action<object>(this.OnDestroy));
            MsgDispatch.AddListener("miniTeam_Show", new System.Action<object>(this.Show));
            MsgDispatch.AddListener("miniTeam_Select", new System.Action<object>(this.Select));
            MsgDispatch.AddListener("miniTeam_HideSelect", new System.Action<object>(this.HideSelect));
            MsgDispatch.AddListener("miniTeam_Hide", new System.Action<object>(this.Hide));
            MsgDispatch.AddListener("miniTeam_BG_Click", new System.Action<object>(this.BG_Click));
            MsgDispatch.AddListener("miniTeam_MoveLeft", new System.Action<object>(this.MoveLeft));
            MsgDispatch.AddListener("miniTeam_MoveRight", new System.Action<object>(this.MoveRight));
            MsgDispatch.AddListener("Activity_State", new System.Action<object>(this.ActivityStateChange));
            MsgDispatch.AddListener("miniTeam_SetObjPos", new System.Action<object>(this.SetObjPos));
            // Several numeric ids share Get_Group_Member_List, so any of them refreshes the rows;
            // this one also reopens the team window when window "1182" is open.
            MsgDispatch.AddListener(0x37f, new System.Action<object>(this.S_C_Get_Group_Member_List));
            MsgDispatch.AddListener(0x380, new System.Action<object>(this.Get_Group_Member_List));
            MsgDispatch.AddListener(0x381, new System.Action<object>(this.Get_Group_Member_List));
            MsgDispatch.AddListener(0x382, new System.Action<object>(this.Get_Group_Member_List));
            MsgDispatch.AddListener(0x37d, new System.Action<object>(this.S_C_Leave_Group));
            MsgDispatch.AddListener(11, new System.Action<object>(this.Get_Group_Member_List));
            MsgDispatch.AddListener(0x396, new System.Action<object>(this.Group_Leader_Follow));
            MsgDispatch.AddListener(0xdb, new System.Action<object>(this.CommonLuaMsg));
            MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, new System.Action<object>(this.CloseTeam));
            MsgDispatch.AddListener(LocalMsgType.BACKSELECTCHAR, new System.Action<object>(this.CloseTeam));
            MsgDispatch.AddListener(0x11, new System.Action<object>(this.CloseTeam));
            // DisConnect closes the team only for a non-zero payload.
            MsgDispatch.AddListener(0xf4241, new System.Action<object>(this.DisConnect));
            MsgDispatch.AddListener(0x431, new System.Action<object>(this.CloseTeam));
        }

        /// <summary>
        /// Expects a boxed bool once the view exists: true shows the content and false hides it;
        /// any other payload type throws on unboxing.
        /// </summary>
        private void ActivityStateChange(object param)
        {
            if (this.miniTeam)
            {
                if ((bool) param)
                {
                    this.miniTeam.content_go.AFShow();
                }
                else
                {
                    this.miniTeam.content_go.AFHide();
                }
                LoggerHelper.Debug("组队==222", null, false);
            }
        }

        /// <summary>
        /// Only the first Awake takes effect while the stored view is alive; it routes the view's
        /// background click to BG_Click and sets the not-in-team hint text.
        /// </summary>
        private void Awake(object param)
        {
            if (!this.miniTeam)
            {
                this.miniTeam = (miniTeamData) param;
                this.miniTeam.LogicBG_Click = new DataCallLogic(this.BG_Click);
                this.miniTeam.tip_lbl.text = Global.GetTip("m_T_L_11040");
            }
        }

        private void BG_Click(object param)
        {
            // Opens the team window unless the current map's _special field contains
            // "cannotgroup"; a map with no mapinfoDB entry also blocks it.
            mapinfoDB mapDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            if ((mapDB != null) && !mapDB._special.Contains("cannotgroup"))
            {
                InterMsg.InterGroupMember.OpenTeam(null);
            }
        }

        private void CloseTeam(object param = null)
        {
            InterMsg.InterGroupMember.CloseTeam(null);
        }

        /// <summary>
        /// Handles only payloads with windowid 0x2e and talkid 1; both keys must be present as
        /// boxed ints, otherwise the lookup or cast throws.
        /// </summary>
        private void CommonLuaMsg(object param)
        {
            if (this.miniTeam)
            {
                Dictionary<object, object> dictionary = (Dictionary<object, object>) param;
                int key = (int) dictionary["windowid"];
                int talkId = (int) dictionary["talkid"];
                if ((key == 0x2e) && (talkId == 1))
                {
                    Stream stream = (Stream) dictionary["msg"];
                    try
                    {
                        // Assigning through the property opens the prompt at once; a
                        // deserialization failure is logged and leaves the previous prompt in
                        // place without showing anything.
                        this.TipParam = Global.ProtoDeserialize<GroupProto.ReqTeamTip>(stream);
                    }
                    catch (Exception exception)
                    {
                        LoggerHelper.Error(exception.Message, null, false);
                    }
                }
            }
        }

        private void DisConnect(object param)
        {
            // Payload must be a boxed int.
            if (((int) param) != 0)
            {
                this.CloseTeam(null);
            }
        }

        /// <summary>
        /// Returns the position of selectMember in the live member list by name, or 0 when there is
        /// no client, no selection or no match. The list is sorted in place by
        /// Get_Group_Member_List, so this index lines up with the rows; e.g. selection "B" in [A,
        /// B, C] yields 1.
        /// </summary>
        private int GetIndex()
        {
            if (Global.mInterClient && (this.selectMember != null))
            {
                for (int i = 0; i < Global.mInterClient.mGroupMemberList.Count; i++)
                {
                    if (Global.mInterClient.mGroupMemberList[i].name == this.selectMember.name)
                    {
                        return i;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Shows the hint only when not in a team, then sorts members, fills or creates one row per
        /// member, hides leftover rows and re-places the selection marker.
        /// </summary>
        private void Get_Group_Member_List(object param = null)
        {
            if (this.miniTeam)
            {
                bool isInTeam = this.inTeam();
                this.miniTeam.tip_lbl.gameObject.SetActive(!isInTeam);
                if (isInTeam)
                {
                    MiniMemberData ds;
                    int index = 0;
                    if (Global.mInterClient != null)
                    {
                        // Sorts the shared client list in place by descending type, e.g. types [0,
                        // 1, 0] become [1, 0, 0]; List.Sort is not stable, so members with equal
                        // type may swap order between refreshes.
                        Global.mInterClient.mGroupMemberList.Sort(delegate (InterMsg.InterGroupMember left, InterMsg.InterGroupMember right) {
                            return right.type.CompareTo(left.type);
                        });
                        for (int m = 0; m < Global.mInterClient.mGroupMemberList.Count; m++)
                        {
                            InterMsg.InterGroupMember mdata = Global.mInterClient.mGroupMemberList[m];
                            // A widget is created only when the pool runs out; e.g. 3 pooled rows
                            // and 5 members creates rows 3 and 4 and reuses 0 to 2.
                            if (index >= this.memberDataList.Count)
                            {
                                ds = Global.AddWidget<MiniMemberData>(this.miniTeam.teamItem_grid.transform, this.miniTeam.MiniTeamItem_pref);
                                this.memberDataList.Add(ds);
                            }
                            else
                            {
                                this.memberDataList[index].gameObject.AFShow();
                            }
                            this.miniTeam.teamItem_grid.Reposition();
                            InterMsg.InterGroupMember member = InterMsg.InterGroupMember.CopyTeamMember(mdata);
                            this.memberDataList[index].SetMemberData(member, index);
                            index++;
                        }
                        // Rows beyond the member count stay pooled but hidden; e.g. 5 rows and 3
                        // members hides rows 3 and 4.
                        for (int j = index; j < this.memberDataList.Count; j++)
                        {
                            ds = this.memberDataList[j];
                            ds.gameObject.AFHide();
                        }
                        this.miniTeam.teamItem_grid.Reposition();
                        this.miniTeam.teamItem_grid.repositionNow = true;
                    }
                    // Sorting may have moved the selected member, so the marker is placed again.
                    if (this.selectMember != null)
                    {
                        this.SetSelectKuangPos();
                    }
                }
                else
                {
                    // Not in a team: every row object under the grid is destroyed and the pool
                    // emptied, so the next refresh in a team creates rows afresh.
                    foreach (Transform child in this.miniTeam.teamItem_grid.transform)
                    {
                        UnityEngine.Object.Destroy(child.gameObject);
                        this.memberDataList.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a confirm dialog naming the first member with type 1, shortened through
        /// StringHelper; with no such member the name part is empty. Confirming calls SureFollow.
        /// </summary>
        private void Group_Leader_Follow(object param)
        {
            TipParam tipParam = new TipParam {
                Width = 0x1d4,
                Height = 330,
                Title = Global.GetTip("A_U_G_P_L_10119"),
                Text = string.Empty
            };
            string str = string.Empty;
            if (Global.mInterClient != null)
            {
                for (int i = 0; i < Global.mInterClient.mGroupMemberList.Count; i++)
                {
                    InterMsg.InterGroupMember member = Global.mInterClient.mGroupMemberList[i];
                    if (member.type == 1)
                    {
                        str = StringHelper.GetShortName(member.name);
                        break;
                    }
                }
            }
            tipParam.Text = str + Global.GetTip("m_T_L_11041");
            tipParam.LButtonFont = Global.GetTip("C_cancel2");
            tipParam.RButtonFont = Global.GetTip("Sure_tip2");
            tipParam.RCallBack = new CommTipData.ButtonClick(this.SureFollow);
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam, true);
        }

        /// <summary>
        /// Clears selection and markers before hiding; unlike Show it does not check miniTeam, so
        /// Awake must have run.
        /// </summary>
        private void Hide(object param = null)
        {
            this.selectMember = null;
            this.HideSelect(null);
            this.miniTeam.content_go.AFHide();
            LoggerHelper.Debug("组队==111", null, false);
        }

        private void HideSelect(object param = null)
        {
            this.selectMember = null;
            foreach (MiniMemberData data in this.memberDataList)
            {
                data.select_spr.gameObject.AFHide();
            }
        }

        /// <summary>
        /// True only with a live client that has at least one member entry.
        /// </summary>
        private bool inTeam()
        {
            return (Global.mInterClient && (Global.mInterClient.mGroupMemberList.Count > 0));
        }

        /// <summary>
        /// Sends the left-button event of the stored prompt through LuaMsg; any exception,
        /// including from a null client or prompt, is caught and ignored.
        /// </summary>
        private void LCallBack()
        {
            try
            {
                Global.mInterClient.LuaMsg("chatgroup", 0x65, this.TipParam.lbtevent);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Slides the content to x = -1000 at the stored y over 0.2 s when active, or places it
        /// there at once when inactive. The tween starts from curObjV3, not the current position,
        /// so a call during another tween begins from the resting point.
        /// </summary>
        private void MoveLeft(object param)
        {
            Transform transform = this.miniTeam.content_go.transform;
            Vector3 localPosition = this.curObjV3;
            Vector3 vector2 = new Vector3(-1000f, this.curObjV3.y);
            if (transform.gameObject.activeSelf)
            {
                TweenPosition position = TweenPosition.Begin(transform.gameObject, 0.2f, vector2);
                position.from = localPosition;
                position.to = vector2;
                position.delay = 0f;
                position.style = UITweener.Style.Once;
            }
            else
            {
                transform.localPosition = vector2;
            }
        }

        /// <summary>
        /// Tweens from the current position back to curObjV3; the start point's z is set to 0 by
        /// the two-argument Vector3.
        /// </summary>
        private void MoveRight(object param)
        {
            Transform transform = this.miniTeam.content_go.transform;
            Vector3 localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y);
            Vector3 vector2 = this.curObjV3;
            if (transform.gameObject.activeSelf)
            {
                TweenPosition position = TweenPosition.Begin(transform.gameObject, 0.2f, vector2);
                position.from = localPosition;
                position.to = vector2;
                position.delay = 0f;
                position.style = UITweener.Style.Once;
            }
            else
            {
                transform.localPosition = vector2;
            }
        }

        /// <summary>
        /// Removes exactly the set added in the constructor; miniTeam is left as it was.
        /// </summary>
        private void OnDestroy(object param)
        {
            MsgDispatch.RemoveListener("miniTeam_Awake", new System.Action<object>(this.Awake));
            MsgDispatch.RemoveListener("miniTeam_OnDestroy", new System.Action<object>(this.OnDestroy));
            MsgDispatch.RemoveListener("miniTeam_Show", new System.Action<object>(this.Show));
            MsgDispatch.RemoveListener("miniTeam_Select", new System.Action<object>(this.Select));
            MsgDispatch.RemoveListener("miniTeam_HideSelect", new System.Action<object>(this.HideSelect));
            MsgDispatch.RemoveListener("miniTeam_Hide", new System.Action<object>(this.Hide));
            MsgDispatch.RemoveListener("miniTeam_BG_Click", new System.Action<object>(this.BG_Click));
            MsgDispatch.RemoveListener("miniTeam_MoveLeft", new System.Action<object>(this.MoveLeft));
            MsgDispatch.RemoveListener("miniTeam_MoveRight", new System.Action<object>(this.MoveRight));
            MsgDispatch.RemoveListener("Activity_State", new System.Action<object>(this.ActivityStateChange));
            MsgDispatch.RemoveListener("miniTeam_SetObjPos", new System.Action<object>(this.SetObjPos));
            MsgDispatch.RemoveListener(0x37f, new System.Action<object>(this.S_C_Get_Group_Member_List));
            MsgDispatch.RemoveListener(0x380, new System.Action<object>(this.Get_Group_Member_List));
            MsgDispatch.RemoveListener(0x381, new System.Action<object>(this.Get_Group_Member_List));
            MsgDispatch.RemoveListener(0x382, new System.Action<object>(this.Get_Group_Member_List));
            MsgDispatch.RemoveListener(0x37d, new System.Action<object>(this.S_C_Leave_Group));
            MsgDispatch.RemoveListener(11, new System.Action<object>(this.Get_Group_Member_List));
            MsgDispatch.RemoveListener(0x396, new System.Action<object>(this.Group_Leader_Follow));
            MsgDispatch.RemoveListener(0xdb, new System.Action<object>(this.CommonLuaMsg));
            MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, new System.Action<object>(this.CloseTeam));
            MsgDispatch.RemoveListener(LocalMsgType.BACKSELECTCHAR, new System.Action<object>(this.CloseTeam));
            MsgDispatch.RemoveListener(0x11, new System.Action<object>(this.CloseTeam));
            MsgDispatch.RemoveListener(0xf4241, new System.Action<object>(this.DisConnect));
            MsgDispatch.RemoveListener(0x431, new System.Action<object>(this.CloseTeam));
        }

        /// <summary>
        /// Closes then reopens the team window so it is rebuilt with current data.
        /// </summary>
        private void S_C_Create_Group(object param = null)
        {
            this.CloseTeam(null);
            InterMsg.InterGroupMember.OpenTeam(null);
        }

        private void S_C_Get_Group_Member_List(object param)
        {
            this.Get_Group_Member_List(null);
            // Reopens only when window "1182" is already open; otherwise only the rows refresh.
            if (AfWindowMgrView.Instance.isOpen("1182"))
            {
                this.S_C_Create_Group(null);
            }
        }

        /// <summary>
        /// Rows are refreshed before the team window closes.
        /// </summary>
        private void S_C_Leave_Group(object param)
        {
            this.Get_Group_Member_List(null);
            this.CloseTeam(null);
        }

        /// <summary>
        /// Payload must be an InterGroupMember or null; null clears the selection through
        /// SetSelectKuangPos's else branch.
        /// </summary>
        private void Select(object param)
        {
            this.selectMember = (InterMsg.InterGroupMember) param;
            this.SetSelectKuangPos();
        }

        /// <summary>
        /// Null leaves the position unchanged; otherwise the payload must be a boxed Vector3.
        /// curObjV3 is not updated, so MoveRight later returns to the position set by Show.
        /// </summary>
        private void SetObjPos(object param)
        {
            if (param != null)
            {
                this.miniTeam.content_go.transform.localPosition = (Vector3) param;
            }
        }

        /// <summary>
        /// Hides every row marker, then for a selection places select_go at x 151 and y 52 minus
        /// index times cell height and shows that row's marker; e.g. index 2 with cellHeight 40
        /// gives y = -28. With an empty pool the row lookup throws ArgumentOutOfRangeException.
        /// </summary>
        private void SetSelectKuangPos()
        {
            if (this.selectMember != null)
            {
                using (List<MiniMemberData>.Enumerator enumerator = this.memberDataList.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        MiniMemberData current = enumerator.Current;
                        current.select_spr.gameObject.AFHide();
                    }
                }
                this.miniTeam.select_go.transform.localPosition = new Vector3(151f, 52f - (this.GetIndex() * this.miniTeam.teamItem_grid.cellHeight));
                this.memberDataList[this.GetIndex()].select_spr.gameObject.AFShow();
            }
            else
            {
                using (List<MiniMemberData>.Enumerator enumerator2 = this.memberDataList.GetEnumerator())
                {
                    while (enumerator2.MoveNext())
                    {
                        MiniMemberData current = enumerator2.Current;
                        current.select_spr.gameObject.AFHide();
                    }
                }
            }
        }

        /// <summary>
        /// Copies text and button labels from the prompt into a confirm window; the button
        /// callbacks read TipParam again when clicked, so a newer prompt arriving meanwhile changes
        /// which events they send.
        /// </summary>
        private void ShowZuDuiTip()
        {
            TipParam vParam = new TipParam {
                Width = 0x1d4,
                Height = 360,
                Title = Global.GetTip("A_U_G_P_L_10119"),
                Text = this.TipParam.text
            };
            LoggerHelper.Debug("组队提示==Content-->" + this.TipParam.text, null, false);
            vParam.LButtonFont = this.TipParam.lbtfont;
            vParam.RButtonFont = this.TipParam.rbtfont;
            vParam.LCallBack = new CommTipData.ButtonClick(this.LCallBack);
            vParam.RCallBack = new CommTipData.ButtonClick(this.RCallBack);
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, vParam, true);
        }

        /// <summary>
        /// Does nothing without a client.
        /// </summary>
        private void SureFollow()
        {
            if (Global.mInterClient != null)
            {
                Global.mInterClient.GroupReqFollow();
            }
        }

        private void RCallBack()
        {
            try
            {
                Global.mInterClient.LuaMsg("chatgroup", 0x65, this.TipParam.rbtevent);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets curObjV3 to the boxed Vector3 payload or to zero, places the panel there and
        /// refreshes the rows.
        /// </summary>
        private void Show(object param = null)
        {
            if (this.miniTeam)
            {
                this.miniTeam.content_go.AFShow();
                if (param != null)
                {
                    this.curObjV3 = (Vector3) param;
                }
                else
                {
                    this.curObjV3 = Vector3.zero;
                }
                this.miniTeam.content_go.transform.localPosition = this.curObjV3;
                this.Get_Group_Member_List(null);
            }
        }

        /// <summary>
        /// Every assignment, even of the same value, opens a new confirm window through
        /// ShowZuDuiTip.
        /// </summary>
        private GroupProto.ReqTeamTip TipParam
        {
            get
            {
                return this._TipParam;
            }
            set
            {
                this._TipParam = value;
                this.ShowZuDuiTip();
            }
        }
    }
}
