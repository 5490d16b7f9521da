/*
 * Drives a team invitation list panel: the constructor subscribes handlers to named UI events and
 * to numeric messages 906 and 909 through MsgDispatch, and OnDestroy removes those subscriptions.
 * Awake keeps the view data it receives, hides the row prefab, restores a checkbox from
 * PlayerPrefs, requests the invite list and shows a background frame. When message 906 delivers
 * the list, it is copied, sorted by createTime descending and padded with placeholder entries. A
 * coroutine on the view then lays out one row per entry, and rows are cached by group id so later
 * refreshes reuse them. Each row is named after its group id, which is how Operation_Click knows
 * which invite to accept.
 */
using InterMsg;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

namespace LogicLibrary
{
    public class TeamInvitorListLogic
    {
        /// <summary>
        /// Row transforms keyed by groupId; entries are never removed, so a row from an earlier
        /// list stays cached and hidden until that id shows up again.
        /// </summary>
        private Dictionary<int, Transform> mPlayerObjs = new Dictionary<int, Transform>();
        private List<InterGroupInvitor> mPlayerList = new List<InterGroupInvitor>();
        /// <summary>
        /// The list is padded up to this many rows, so 2 real invites get 3 placeholder rows.
        /// </summary>
        private int minItemNum = 5;
        /// <summary>
        /// Set only by Awake; Get_Invite_List returns early while it is still null, so a list
        /// message that arrives before Awake is ignored.
        /// </summary>
        private TeamInvitorListData TeamInvitorList;

        public TeamInvitorListLogic()
        {
            MsgDispatch.AddListener("TeamInvitorList_Awake", new Action<object>(Awake));
            MsgDispatch.AddListener("TeamInvitorList_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.AddListener("TeamInvitorList_Operation_Click", new Action<object>(Operation_Click));
            MsgDispatch.AddListener("TeamInvitorList_Gou_Click", new Action<object>(Gou_Click));
            MsgDispatch.AddListener("TeamInvitorList_Button_Click", new Action<object>(Button_Click));
            MsgDispatch.AddListener("TeamInvitorList_Close_Click", new Action<object>(Close_Click));
            // Message 906 delivers the invite list; message 909 goes to the Close overload that
            // also clears the client's invite list.
            MsgDispatch.AddListener(906, new Action<object>(Get_Invite_List));
            MsgDispatch.AddListener(909, new Action<object>(Close));
        }

        private void Awake(object param)
        {
            TeamInvitorList = (TeamInvitorListData)param;

            // 隐藏克隆体
            TeamInvitorList.playerPrefab.AFHide();
            // Must run after the assignment above, because it reads the Gou object from the view
            // data.
            CheckPlayerPrefs();

            // 请求邀请列表
            if (Global.mInterClient != null)
            {
                Global.mInterClient.ReqGroupInviteList();
            }

            // The frame's close callback is the parameterless Close, which closes the panel
            // without clearing the client's invite list.
            PubBgPrefabParam bgParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("F_invited_team"), TeamInvitorList.mBG, new Action(Close), PubBgPrefabType.BgType1, 756, 515);
            MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, bgParam, true);
        }

        private void OnDestroy(object param)
        {
            // Fresh delegates still remove the earlier subscriptions, because delegate equality
            // compares target and method.
            MsgDispatch.RemoveListener("TeamInvitorList_Awake", new Action<object>(Awake));
            MsgDispatch.RemoveListener("TeamInvitorList_OnDestroy", new Action<object>(OnDestroy));
            MsgDispatch.RemoveListener("TeamInvitorList_Operation_Click", new Action<object>(Operation_Click));
            MsgDispatch.RemoveListener("TeamInvitorList_Gou_Click", new Action<object>(Gou_Click));
            MsgDispatch.RemoveListener("TeamInvitorList_Button_Click", new Action<object>(Button_Click));
            MsgDispatch.RemoveListener("TeamInvitorList_Close_Click", new Action<object>(Close_Click));
            MsgDispatch.RemoveListener(906, new Action<object>(Get_Invite_List));
            MsgDispatch.RemoveListener(909, new Action<object>(Close));
        }

        private void Get_Invite_List(object param)
        {
            if (TeamInvitorList == null)
            {
                return;
            }

            //获取组队邀请
            List<InterGroupInvitor> list = param as List<InterGroupInvitor>;

            // An empty list shows an alert and closes the panel without building any rows.
            if (list.Count <= 0)
            {
                Global.Alert(Global.GetTip("ALERT_TEAM_INVITOR_NOT_ONLINE"), false);
                Close();
                return;
            }

            // Cleared first, so a repeated 906 message replaces the rows instead of appending to
            // them.
            mPlayerList.Clear();

            // 加入被邀请列表
            foreach (InterGroupInvitor invitor in list)
            {
                mPlayerList.Add(invitor);
            }

            // 排序
            mPlayerList.Sort(Compared);

            // 最小显示个数
            if (mPlayerList.Count < minItemNum)
            {
                // With 3 real invites, count is 2 and placeholders with ids 0 and -1 are appended
                // after the sorted entries.
                int count = minItemNum - mPlayerList.Count;

                for (int i = 0; i < count; i++)
                {
                    InterGroupInvitor invitor = new InterGroupInvitor();
                    // Ids 0, -1, -2 and so on keep the placeholder keys distinct in mPlayerObjs,
                    // and SetTeamObj treats any id of 0 or below as an empty row.
                    invitor.groupId = -i;
                    mPlayerList.Add(invitor);
                }
            }

            ReSetDragTran();
            // The coroutine runs on the view's MonoBehaviour, so it is tied to that object's
            // lifetime.
            TeamInvitorList.StartCoroutine(CreatObjs());
        }

        /// <summary>
        /// Hides the container and every cached row, then shows and positions only the rows for the
        /// current list, creating a row just for an id not seen before.
        /// </summary>
        IEnumerator CreatObjs()
        {
            // 重置设置
            TeamInvitorList.playerTran.gameObject.AFHide();

            foreach (Transform obj in mPlayerObjs.Values)
            {
                obj.gameObject.AFHide();
            }

            int number = 0;
            for (int i = 0; i < mPlayerList.Count; i++)
            {
                InterGroupInvitor member = mPlayerList[i];

                Transform srollClone;
                if (!mPlayerObjs.ContainsKey(member.groupId))
                {
                    GameObject go = GameObject.Instantiate(TeamInvitorList.playerPrefab);

                    go.transform.parent = TeamInvitorList.playerTran;
                    go.transform.localScale = Vector3.one;
                    mPlayerObjs.Add(member.groupId, go.transform);
                    srollClone = go.transform;
                }
                else
                {
                    srollClone = mPlayerObjs[member.groupId];
                }

                if (srollClone != null)
                {
                    // The name carries the group id back to Operation_Click when the row's button
                    // is clicked.
                    srollClone.name = member.groupId.ToString();
                    srollClone.gameObject.AFShow();

                    // Rows stack downward by their visible order; the third shown row (number 2)
                    // with a cellHeight of 60 sits at y = -120.
                    srollClone.localPosition = new Vector3(0, -number * TeamInvitorList.item_grid.cellHeight, 0);

                    SetTeamObj(srollClone, member, number);

                    number++;
                }

                // Pauses one frame after every sixth placed row, so with 8 rows the work is split
                // after the sixth.
                if (number > 0 && number % 6 == 0)
                {
                    yield return 1;
                }
            }

            // The container is shown only after all rows are placed, so a half-built list is never
            // visible.
            TeamInvitorList.playerTran.gameObject.AFShow();

            TeamInvitorList.mScroll.ResetPosition();
        }

        private void SetTeamObj(Transform obj, InterGroupInvitor group, int index)
        {
            // Only positive group ids count as real data; placeholders get empty labels and a
            // hidden operation button.
            bool haveData = false;
            if (group != null && group.groupId > 0)
            {
                haveData = true;
            }

            // 设置背景
            UISprite bg = Global.GetComponentInChild<UISprite>(obj, "0_BG");
            if (bg != null)
            {
                // Even rows get a nearly transparent background and odd rows an opaque one, which
                // stripes the list.
                bg.alpha = (index % 2 == 0)?0.01f:1f;
            }

            // 设置名字
            UILabel uiContent = Global.GetComponentInChild<UILabel>(obj, "2_Name");
            if (uiContent != null)
            {
                if (haveData)
                {
                    uiContent.text = StringHelper.GetShortName(group.leaderName);
                }
                else
                {
                    uiContent.text = "";
                }
            }

            // 设置目标
            uiContent = Global.GetComponentInChild<UILabel>(obj, "3_Target");
            if (uiContent != null)
            {
                if (haveData)
                {
                    string teaminvitorTarget = InterGroupMember.ActivityName(group.groupType, true);
                    int conditonLv = InterGroupMember.LimitLevel(group.groupType);
                    // The level requirement is appended only when the limit for that group type is
                    // above 1.
                    if (conditonLv > 1)
                    {
                        teaminvitorTarget += Global.GetTip("T_I_L_L_11054", conditonLv);
                    }
                    uiContent.text = teaminvitorTarget;
                }
                else
                {
                    uiContent.text = "";
                }
            }

            // 设置战力
            uiContent = Global.GetComponentInChild<UILabel>(obj, "4_Power");
            if (uiContent != null)
            {
                if (haveData)
                {
                    uiContent.text = group.compat + "";
                }
                else
                {
                    uiContent.text = "";
                }
            }

            // 设置人数
            uiContent = Global.GetComponentInChild<UILabel>(obj, "5_Num");
            if (uiContent != null)
            {
                if (haveData)
                {
                    string label; 
                    // Five or more members shows the count in green and fewer shows it in red;
                    // "[-]" ends the color tag, so 3 members reads as a red "3" followed by "/8".
                    if (group.memberCount >= 5)
                    {
                        label = ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.green_lihgt_6, true);
                    }
                    else
                    {
                        label = ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4, true);
                    }
                    uiContent.text = StringHelper.BuildString(label, group.memberCount, "[-]/8");
                }
                else
                {
                    uiContent.text = "";
                }
            }

            // 设置拒绝按钮
            Transform refuse = Global.GetComponentInChild<Transform>(obj, "6_Operation");
            if (refuse != null)
            {
                refuse.gameObject.SetActive(haveData);
            }
        }

        private void ReSetDragTran()
        {
            TeamInvitorList.mScroll.ResetPosition();
        }

        /// <summary>
        /// Sorts in descending order of createTime: for entries with times 100 and 200, the one
        /// with 200 comes first.
        /// </summary>
        private int Compared(InterGroupInvitor left, InterGroupInvitor right)
        {
            uint leftTime = left.createTime;
            uint rightTime = right.createTime;

            if (leftTime < rightTime)
            {
                return 1;
            }
            else if (leftTime > rightTime)
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// The checkbox shows only when the stored value is 1; a missing key or any other value
        /// hides it.
        /// </summary>
        private void CheckPlayerPrefs()
        {
            string key = Global.GetTeamSetKey();
            // 存在相关设置
            if (PlayerPrefs.HasKey(key) && PlayerPrefs.GetInt(key) == 1)
            {
                TeamInvitorList.Gou.AFShow();
            }
            else
            {
                TeamInvitorList.Gou.AFHide();
            }
        }

        /// <summary>
        /// Stores the checkbox state as 1 or 0 under the same key that CheckPlayerPrefs reads.
        /// </summary>
        private void SetPlayerPrefs()
        {
            string key = Global.GetTeamSetKey();
            if (TeamInvitorList.Gou.activeSelf)
            {
                PlayerPrefs.SetInt(key, 1);
            }
            else
            {
                PlayerPrefs.SetInt(key, 0);
            }
        }


        private void Operation_Click(object param)
        {
            ButtonSound();

            if (param != null)
            {
                GameObject obj = (GameObject)param;
                if (obj != null)
                {
                    // A name that doesn't parse falls back to 0, which fails the positive check
                    // below, so placeholder rows never send an accept.
                    int groupid = AFUtil.ParseInt(obj.name, 0);
                    if (groupid > 0 && Global.mInterClient)
                    {
                        //同意邀请
                        Global.mInterClient.AgreeInviteGroup(groupid);
                    }
                }
            }
        }

        private void Gou_Click(object param)
        {
            ButtonSound();

            TeamInvitorList.Gou.SetActive(!TeamInvitorList.Gou.activeSelf);
            // Saved after the toggle, so the stored value matches the state just shown.
            SetPlayerPrefs();
        }

        private void Button_Click(object param)
        {
            ButtonSound();

            //清除组队列表
            if (Global.mInterClient != null)
            {
                // Unlike Close_Click, this button clears the client's invite list before closing.
                Global.mInterClient.ClearGroupInviteList();
            }
            Close();
        }
        private void Close_Click(object param)
        {
            // Closes without clearing the invite list and plays the close sound rather than the
            // shared button sound.
            Global.CloseButtonSound();
            Close();
        }

        /// <summary>
        /// Handler for message 909; it clears the client's invite list and then closes the panel.
        /// </summary>
        private void Close(object param)
        {
            //清除组队列表
            if (Global.mInterClient != null)
            {
                Global.mInterClient.ClearGroupInviteList();
            }

            UIManager.GetInstance().Close("teaminvitorlist");
        }
        private void Close()
        {
            UIManager.GetInstance().Close("teaminvitorlist");
        }
        // 按钮音效
        private void ButtonSound()
        {
            // Click sound shared by the list's other buttons.
            Global.OpenCloseSound();
        }
    }
}
