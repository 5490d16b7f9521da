/*
 * Runs a team-invite panel entirely through message-dispatch callbacks. The constructor subscribes
 * handlers for the panel's lifecycle, its buttons and two server events, and OnDestroy removes
 * that same set. Awake stores the panel data that every later handler reads, highlights the
 * current tab and asks the server for the tab-0 list. When the list arrives, Get_Can_Join_Player
 * records the tab, copies and optionally sorts the players, then starts the CreatObjs coroutine,
 * which reuses or creates one row per role id and fills it through SetPlayerObj. Row clicks toggle
 * a check mark, and Button_Invite invites every checked row.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;
using InterMsg;

namespace LogicLibrary
{
    public class TeamInvitorLogic
    {
        /// <summary>
        /// Index of the active tab, 0 to 2, matching Button1 to Button3. It is set only from the
        /// server's reply, not from the clicks, so the highlight moves when the answer comes back.
        /// </summary>
        private int mType;
        /// <summary>
        /// Row cache keyed by role id. Rows are only hidden here, never destroyed, so a player seen
        /// on an earlier tab gets the same Transform back.
        /// </summary>
        private Dictionary<long, Transform> mPlayerObjs = new Dictionary<long, Transform>();
        /// <summary>
        /// Players currently shown. The list is replaced wholesale on each server reply, and row
        /// clicks look players up here by role id.
        /// </summary>
        private List<InterMsg.InterOutGroupPlayer> mPlayerList = new List<InterOutGroupPlayer>();
        /// <summary>
        /// Stays null until Awake; the server-event handlers test it with `!TeamInvitor` and return
        /// early before then.
        /// </summary>
        private TeamInvitorData TeamInvitor;
        private Color selectColor = AFUtil.BuildColor(232F, 224F, 212F, 255F);//US96_预组队报名邀请组队界面按钮颜色
        private Color unSelectColor = AFUtil.BuildColor(132F, 103F, 93F, 255F);

        public TeamInvitorLogic()
        {
            // Every listener added here must have a matching RemoveListener in OnDestroy, or the
            // dispatcher keeps calling into this instance.
            AllaNor.MsgDispatch.AddListener("TeamInvitor_Awake", this.Awake);
            AllaNor.MsgDispatch.AddListener("TeamInvitor_Start", this.Start);
            AllaNor.MsgDispatch.AddListener("TeamInvitor_OnDestroy", this.OnDestroy);

            AllaNor.MsgDispatch.AddListener("TeamInvitor_Operation_Click", this.Operation_Click);
            AllaNor.MsgDispatch.AddListener("TeamInvitor_Button1_Click", this.Button1_Click);
            AllaNor.MsgDispatch.AddListener("TeamInvitor_YaoQin_Click", this.Button_Invite);
            AllaNor.MsgDispatch.AddListener("TeamInvitor_Button2_Click", this.Button2_Click);
            AllaNor.MsgDispatch.AddListener("TeamInvitor_Button3_Click", this.Button3_Click);
            AllaNor.MsgDispatch.AddListener("TeamInvitor_Close_Click", this.Close_Click);

            // Server-side events use integer ids instead of string names.
            AllaNor.MsgDispatch.AddListener((int)EventTypes.TeamInvitor_State_Change, this.InviteStateChange);
            AllaNor.MsgDispatch.AddListener((int)EventTypes.GroupChaner_Players, this.Get_Can_Join_Player);
        }

        private void Awake(object param)
        {
            TeamInvitor = (TeamInvitorData)param;

            // The template row is hidden so it never appears among the list rows; CreatObjs shows
            // each clone explicitly.
            GameObjectExpand.AFHide(TeamInvitor.playerPrefab);

            ChangeButton();

            // Requests the tab-0 list; the reply comes back through the GroupChaner_Players event.
            SendMsg(0);
        }

        private void OnDestroy(object param)
        {
            AllaNor.MsgDispatch.RemoveListener("TeamInvitor_Awake", this.Awake);
            AllaNor.MsgDispatch.RemoveListener("TeamInvitor_Start", this.Start);
            AllaNor.MsgDispatch.RemoveListener("TeamInvitor_OnDestroy", this.OnDestroy);

            AllaNor.MsgDispatch.RemoveListener("TeamInvitor_Operation_Click", this.Operation_Click);
            AllaNor.MsgDispatch.RemoveListener("TeamInvitor_Button1_Click", this.Button1_Click);
            AllaNor.MsgDispatch.RemoveListener("TeamInvitor_Button2_Click", this.Button2_Click);
            AllaNor.MsgDispatch.RemoveListener("TeamInvitor_Button3_Click", this.Button3_Click);
            AllaNor.MsgDispatch.RemoveListener("TeamInvitor_Close_Click", this.Close_Click);
            AllaNor.MsgDispatch.RemoveListener("TeamInvitor_YaoQin_Click", this.Button_Invite);

            AllaNor.MsgDispatch.RemoveListener((int)EventTypes.TeamInvitor_State_Change, this.InviteStateChange);
            AllaNor.MsgDispatch.RemoveListener((int)EventTypes.GroupChaner_Players, this.Get_Can_Join_Player);
        }

        private void Start(object param)
        {
        }

        //更改角色状态.
        private void InviteStateChange(object param)
        {
            if (!TeamInvitor)
                return;

            // The param must be a boxed long, or the unboxing throws. Because InterOutGroupPlayer
            // is a reference type, setting m_state changes the entry held in mPlayerList.
            long roleid = (long)param;
            for (int i = 0; i < mPlayerList.Count; ++i)
            {
                InterMsg.InterOutGroupPlayer tempOut = mPlayerList[i];
                if(tempOut.rollid == roleid)
                {
                    tempOut.m_state = 1;
                    try
                    {
                        // If CreatObjs has not yet created this row, the indexer throws and the
                        // catch drops it. The m_state change still stands, so the row greys out
                        // when it is filled later.
                        SetPlayerObj(mPlayerObjs[roleid], tempOut);
                    }
                    catch (System.Exception)
                    { }
                    break;
                }
            }
        }

        //收到服务器返回的可邀请玩家列表.
        private void Get_Can_Join_Player(object param)
        {
            if (!TeamInvitor)
                return;   
            try
            {
                // Expects a table whose "type" holds a boxed int and whose "list" holds the player
                // list. Any other shape throws, and the error is logged below.
                Dictionary<object, object> table = param as Dictionary<object, object>;
                if (table != null && table.ContainsKey("type"))
                {
                    mType = (int)table["type"];

                    // Runs before the "list" check, so the tab highlight follows "type" even when
                    // no list is sent.
                    ChangeButton();

                    if (table.ContainsKey("list"))
                    {
                        List<InterMsg.InterOutGroupPlayer> list = (List<InterMsg.InterOutGroupPlayer>)table["list"];
                        // Entries are copied into this class's own list rather than keeping the
                        // received list object.
                        mPlayerList.Clear();
                        foreach (InterMsg.InterOutGroupPlayer temp in list)
                        {
                            mPlayerList.Add(temp);
                        }

                        // On the power tab the order is by m_compat, highest first; other tabs
                        // keep the server's order.
                        if (mType == 1)
                            mPlayerList.Sort(Compared);

                        // Puts the scroll view back at its start before the new rows are built.
                        ReSetDragTran();

                        // The coroutine runs on the panel's MonoBehaviour, so it ends when that
                        // object is destroyed.
                        TeamInvitor.StartCoroutine(CreatObjs());
                    }
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error(e.Message);
            }
        }

        private IEnumerator CreatObjs()
        {
            // The container and every cached row are hidden first; only rows for players in the
            // new list are shown again.
            GameObjectExpand.AFHide(TeamInvitor.playerTran.gameObject);

            foreach (Transform temp in mPlayerObjs.Values)
            {
                GameObjectExpand.AFHide(temp.gameObject);
            }

            int count = 0;

            for (int i = 0; i < mPlayerList.Count; ++i)
            {
                InterMsg.InterOutGroupPlayer player = mPlayerList[i];

                Transform obj;

                if (mPlayerObjs.ContainsKey(player.rollid))
                {
                    obj = mPlayerObjs[player.rollid];
                }
                else
                {
                    // A row is created only for a role id seen for the first time.
                    obj = GameObject.Instantiate(TeamInvitor.playerPrefab).transform;
                    mPlayerObjs.Add(player.rollid, obj);
                }

                if (obj != null)
                {
                    // The row name carries the role id; Operation_Click and Button_Invite parse it
                    // back.
                    obj.name = player.rollid.ToString();
                    obj.parent = TeamInvitor.item_grid.transform;

                    obj.localPosition = new Vector3(0F, 0F, 0F);
                    obj.localScale = new Vector3(1F, 1F, 1F);

                    GameObjectExpand.AFShow(obj.gameObject);

                    ++count;
                    SetPlayerObj(obj, player);
                    // The click target is a direct child of the row, because Operation_Click reads
                    // the id from the clicked object's parent.
                    UIEventListener.Get(Global.GetComponentInChild<UIButton>(obj.transform, "Xuanzbg|spr").gameObject).onClick = TeamInvitor.Operation_Click;
                }

                // Waits one frame after every sixth shown row. For example, 14 players yield after
                // the 6th and 12th rows, spreading the work over three frames.
                if(count > 0)
                {
                    if(count % 6 == 0)
                    {
                        yield return 1;
                    }
                }
            }

            // The grid is repositioned once, after all rows are placed.
            TeamInvitor.item_grid.repositionNow = true;

            GameObjectExpand.AFShow(TeamInvitor.playerTran.gameObject);
        }

        //设置玩家信息.
        private void SetPlayerObj(Transform obj, InterMsg.InterOutGroupPlayer player)
        {
            // Each child lookup is optional; a missing label or sprite is simply skipped.
            UILabel component = Global.GetComponentInChild<UILabel>(obj, "2_Name");
            if (component != null)
            {
                component.text = StringHelper.GetShortName(player.name);
            }

            component = Global.GetComponentInChild<UILabel>(obj, "3_Power");
            if (component != null)
            {
                component.text = Global.GetTip("P&R_E_T&1", player.m_compat);
            }

            component = Global.GetComponentInChild<UILabel>(obj, "1_ButtonFont");
            if (component != null)
            {
                component.text = player.m_level.ToString();
            }

            component = Global.GetComponentInChild<UILabel>(obj, "JobTxt|lbl");
            if (component != null)
            {
                component.text = StringHelper.GetRoleJobName(player.m_job);
            }

            UISprite sprite = Global.GetComponentInChild<UISprite>(obj, "country|spr");
            if(sprite != null)
            {
                sprite.spriteName = CountryIcon(player.m_country);
            }

            // At this point `component` holds the "JobTxt|lbl" label (or null), so that is the
            // label SetGrey changes along with the background.
            UISprite sprite2 = Global.GetComponentInChild<UISprite>(obj, "0_ButtonBG");
            if (sprite2 != null)
            {
                //如果已接收到该邀请.用灰色表示.
                if (player.m_state == 0)
                {
                    // Any m_state other than 0 or 1 leaves the reused row's grey state as it was.
                    Global.SetGrey(sprite2, component, false, false, UILabel.Effect.None);
                }
                else if (player.m_state == 1)
                {
                    Global.SetGrey(sprite2, component, true, false, UILabel.Effect.None);
                }
            }

            UISprite icon = Global.GetComponentInChild<UISprite>(obj, "RoleIcon|spr");
            if(icon != null)
            {
                icon.spriteName = Global.GetPlayerHeadIconName(0, player.m_sex, player.m_job, false);
            }
        }


        public string CountryIcon(int _num)
        {
            return Global.GetCountryIconName(_num);
        }

        //由大到小排序   
        private int Compared(InterMsg.InterOutGroupPlayer left, InterMsg.InterOutGroupPlayer right)
        {
            long leftnum = left.m_compat;
            long rightnum = right.m_compat;          
            if (leftnum < rightnum)
            {
                return 1;
            }
            else if (leftnum > rightnum)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        private void ChangeButton()
        {
            // ButtonBGs index i stands for tab i. Each sprite's label is the first UILabel under
            // the sprite's parent.
            for (int i = 0; i < TeamInvitor.ButtonBGs.Count; ++i)
            {
                UISprite temp = TeamInvitor.ButtonBGs[i];
                UILabel tempLa = TeamInvitor.ButtonBGs[i].transform.parent.GetComponentInChildren<UILabel>();

                if (temp != null)
                {
                    if (i == mType)
                    {
                        tempLa.color = selectColor;
                        tempLa.effectStyle = UILabel.Effect.Outline8;
                        temp.spriteName = "img_sssd_bq2";
                        temp.MakePixelPerfect();
                    }
                    else
                    {
                        tempLa.color = unSelectColor;
                        tempLa.effectStyle = UILabel.Effect.None;
                        temp.spriteName = "img_sssd_bq1";
                        temp.MakePixelPerfect();
                    }
                }
            }
        }

        private void SendMsg(int type)
        {
            // With no client, no request is sent and the current list stays on screen.
            if (Global.mInterClient != null)
            {
                Global.mInterClient.ReqCanJoinGroupPlayer(type);
            }
        }

        private void ReSetDragTran()
        {
            // Turning off SpringPanel stops any scroll motion still in progress before
            // ResetPosition moves the view.
            SpringPanel temp = TeamInvitor.playerTran.GetComponent<SpringPanel>();
            if (temp != null)
                temp.enabled = false;

            TeamInvitor.mScroll.ResetPosition();
        }

        //按钮逻辑定义.
        private void Operation_Click(System.Object param)
        {
            ButtonSound();
            if (param != null)
            {
                // The param is the clicked button object. Its parent row's name is parsed as the
                // role id, and a failed parse gives 0.
                GameObject obj = (GameObject)(param);
                if (obj != null)
                {
                    LoggerHelper.Info("人物ID====" + obj.transform.parent.gameObject.name, null, true);

                    InterOutGroupPlayer player = null;

                    for(int i = 0;i<mPlayerList.Count;++i)
                    {
                        LoggerHelper.Info("人物ID2====" + mPlayerList[i].rollid, null, true);
                        if (mPlayerList[i].rollid == AFUtil.ParseInt64(obj.transform.parent.gameObject.name, 0))
                        {
                            player = mPlayerList[i];
                            LoggerHelper.Info("人物ID2====" + AFUtil.ParseInt64(obj.name, 0), null, true);
                            break;
                        }
                    }

                    if(player != null)
                    {
                        UISprite cur = Global.GetComponentInChild<UISprite>(obj.transform, "duihao|spr");

                        //绘制国家验证.
                        if (Global.mInterClient.mMainCharacter.mNation == player.m_country)
                        {
                            if(cur != null)
                            {
                                cur.gameObject.SetActive(!cur.gameObject.activeSelf);
                            }
                        }
                        else
                        {
                            Global.Alert(Global.GetTip("Team_NoInvitor"));
                        }
                    }
                }
            }
        }

        //发送邀请.
        private void Button_Invite(object param)
        {
            ButtonSound();

            bool hasSelect = false;
            // Whether a row's check mark is active is the only record of selection. This walks
            // every cached row, and long.Parse reads back the name CreatObjs gave it.
            foreach (Transform temp in mPlayerObjs.Values)
            {
                UISprite icon = Global.GetComponentInChild<UISprite>(temp.transform, "duihao|spr");

                if (icon.gameObject.activeSelf)
                {
                    Global.mInterClient.InviteGroup(long.Parse(temp.name));
                    hasSelect = true;
                }
            }

            if (!hasSelect)
            {
                Global.Alert(Global.GetTip("SelectRole_Txt"));
            }
        }

        //打开等级.
        private void Button1_Click(object param)
        {
            ButtonSound();

            // Only a request is sent here; mType changes when the reply arrives, so clicking again
            // before then sends the request again.
            if (mType != 0)
                SendMsg(0);
        }

        //打开战力.
        private void Button2_Click(object param)
        {
            ButtonSound();

            if (mType != 1)
                SendMsg(1);
        }

        //打开声望.
        private void Button3_Click(object param)
        {
            ButtonSound();
            if (mType != 2)
                SendMsg(2);
        }

        private void Close_Click(object param)
        {
            // Closing uses its own sound instead of ButtonSound.
            Global.CloseButtonSound();
            Close();
        }

        //关闭界面.
        private void Close()
        {
            // Closes the panel by its registered name.
            UIManager.GetInstance().Close("teaminvitorpanel");
        }

        //按钮音.
        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }
    }
}
