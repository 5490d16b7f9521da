/*
 * Drives the join-request list panel of a team: it asks the server for the applicants, shows one
 * row per applicant and sends agree, refuse or clear-all requests back. The constructor subscribes
 * every handler to MsgDispatch by name or message id, and OnDestroy removes the same set. Awake
 * must run before the server replies, since it stores the TeamReqListData that every list handler
 * checks or uses. Get_Join_List replaces the applicant list and Fresh_Join_List removes one
 * applicant, and both rebuild the rows through the CreatObjs coroutine. Row objects are cached by
 * rollid and reused, so a rebuild hides all rows and shows only those still listed.
 */
using InterMsg;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;
using AllaNor;

namespace LogicLibrary
{
    /// <summary>
    /// 申请列表UI逻辑
    /// 功能：显示对应的申请列表数据及申请加入队伍，同意或拒绝玩家加入队伍
    /// </summary>
    [Hotfix]
    public class TeamReqListLogic
    {
        /// <summary>
        /// 加入队伍的玩家列表
        /// </summary>
        private Dictionary<long, Transform> mPlayerObjs; //<rollid,obj>
        /// <summary>
        /// Applicants currently shown, sorted with the latest createTime first after each full
        /// refresh; their order sets each row's index and therefore its stripe.
        /// </summary>
        private List<InterApplyGroupPlayerInfo> mPlayerList;

        /// <summary>
        /// Panel data passed in by Awake; it stays null until then, and the message handlers test
        /// it to skip work when no panel is loaded.
        /// </summary>
        private TeamReqListData TeamReqList;

        public TeamReqListLogic()
        {
            mPlayerObjs = new Dictionary<long, Transform>();
            mPlayerList = new List<InterApplyGroupPlayerInfo>();

            MsgDispatch.AddListener("TeamReqList_Awake", Awake);        //加载队伍管理面板数据
            MsgDispatch.AddListener("TeamReqList_Start", Start);        //逻辑开始
            MsgDispatch.AddListener("TeamReqList_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("TeamReqList_Pass_Click", Pass_Click);//同意加入
            MsgDispatch.AddListener("TeamReqList_Refuse_Click", Refuse_Click);//拒绝加入
            MsgDispatch.AddListener("TeamReqList_Button_Click", Button_Click);//清空队伍申请列表按钮
            MsgDispatch.AddListener("TeamReqList_Close_Click", Close_Click);//关闭面板

            // These two server-message listeners can fire before the panel is awake, so both
            // handlers return early while TeamReqList is null.
            MsgDispatch.AddListener((int)MsgID.eGroupLeaveQuest, Fresh_Join_List);//玩家申请离队时刷新列表
            MsgDispatch.AddListener((int)MsgID.eInterAllJoinGroupInfo, Get_Join_List);//收到申请列表信息
        }

        #region 生命周期
        private void Awake(object param)
        {
            TeamReqList = (TeamReqListData)param;

            // The prefab is kept hidden and used only as a template for Instantiate in CreatObjs;
            // the request sent next is answered through Get_Join_List.
            GameObjectExpand.AFHide(TeamReqList.playerPrefab);

            // 申请人的列表
            if (Global.mInterClient)
            {
                Global.mInterClient.ReqGroupList();
            }
        }

        private void OnDestroy(object param)
        {
            // 移除消息监听

            MsgDispatch.RemoveListener("TeamReqList_Awake", Awake);
            // Each AddListener in the constructor needs a matching RemoveListener here; a missed
            // pair would keep this object receiving messages after the panel is gone.
            MsgDispatch.RemoveListener("TeamReqList_Start", Start);
            MsgDispatch.RemoveListener("TeamReqList_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("TeamReqList_Pass_Click", Pass_Click);
            MsgDispatch.RemoveListener("TeamReqList_Refuse_Click", Refuse_Click);
            MsgDispatch.RemoveListener("TeamReqList_Button_Click", Button_Click);
            MsgDispatch.RemoveListener("TeamReqList_Close_Click", Close_Click);

            MsgDispatch.RemoveListener((int)MsgID.eGroupLeaveQuest, Fresh_Join_List);
            MsgDispatch.RemoveListener((int)MsgID.eInterAllJoinGroupInfo, Get_Join_List);
        }

        private void Start(object param)
        {
            // 显示公共背景面板
            PubBgPrefabParam pbp = PubBgPrefabView.BuildPubBgPrefabParam(
                Global.GetTip("m_8"), TeamReqList.mBG.transform, Close, PubBgPrefabType.BgType1, 756, 515);
            pbp.ShowBgShield = true;
            // The parameters go to the shared background panel by message; its close action calls
            // Close, the same as the close button.
            MsgDispatch.SendMsg((int)MsgID.eShowPubBgPrefab, pbp);
        }
        #endregion

        #region Message

        /// <summary>
        /// 玩家申请离队时刷新滚动列表
        /// </summary>
        /// <param name="param"></param>
        private void Fresh_Join_List(object param)
        {
            if (TeamReqList == null)
            {
                return;
            }

            // The message carries the rollid of the applicant who left; only the first matching
            // entry is removed, and break stops the loop right after Remove so shifted indices are
            // never read.
            long rollid = (long)param;

            // 查找并清除列表中的玩家
            for (int i = 0; i < mPlayerList.Count; i++)
            {
                InterApplyGroupPlayerInfo player = mPlayerList[i];

                if (player.rollid == rollid)
                {
                    mPlayerList.Remove(player);
                    break;
                }
            }

            // When the last applicant leaves, the panel is closed, and the rebuild below then
            // hides every cached row.
            if (mPlayerList.Count <= 0)
            {
                InterMsg.InterGroupMember.CloseTeam("teamreqlist");
            }

            TeamReqList.StartCoroutine(CreatObjs());
        }

        /// <summary>
        /// 获取已申请玩家列表
        /// </summary>
        /// <param name="param"></param>
        private void Get_Join_List(object param)
        {
            // 面板预制体销毁了就不再执行逻辑
            if (TeamReqList == null)
            {
                return;
            }

            List<InterApplyGroupPlayerInfo> players = param as List<InterApplyGroupPlayerInfo>;
            // The entries are copied into mPlayerList rather than keeping a reference to the
            // message's list.
            mPlayerList.Clear();
            foreach (InterApplyGroupPlayerInfo info in players)
            {
                mPlayerList.Add(info);
            }

            // 按照申请时间排序
            mPlayerList.Sort(new Comparison<InterApplyGroupPlayerInfo>(this.Compared));


            // The scroll view is reset before the rows change so that a full refresh starts at the
            // top of the list.
            ReSetDragTran();
            TeamReqList.StartCoroutine(CreatObjs());
        }

        /// <summary>
        /// 生成申请列表
        /// </summary>
        /// <returns></returns>
        IEnumerator CreatObjs()
        {
            // 先隐藏大列表及所有玩家项
            GameObjectExpand.AFHide(TeamReqList.playerTran.gameObject);

            // Every cached row is hidden first; rows whose applicant is no longer listed stay
            // hidden and stay in mPlayerObjs for reuse if that rollid appears again.
            foreach (Transform Tran in mPlayerObjs.Values)
            {
                GameObjectExpand.AFHide(Tran.gameObject);
            }

            // 重新创建一个物体
            int index = 0;
            for (int i = 0; i < mPlayerList.Count; i++)
            {
                InterApplyGroupPlayerInfo player = mPlayerList[i];


                GameObject go;
                Transform tran;
                // A row is instantiated only the first time a rollid is seen; later rebuilds reuse
                // the cached Transform.
                if (!mPlayerObjs.ContainsKey(player.rollid))
                {
                    go = GameObject.Instantiate<GameObject>(TeamReqList.playerPrefab);
                    go.transform.parent = TeamReqList.item_grid.transform;
                    go.transform.localPosition = Vector3.zero;
                    go.transform.localScale = Vector3.one;

                    mPlayerObjs.Add(player.rollid, go.transform);

                    tran = go.transform;
                }
                else
                {
                    tran = mPlayerObjs[player.rollid];
                }


                // The Unity bool test skips a cached row whose object has been destroyed, and
                // index counts only rows actually shown, so the stripes keep alternating.
                if (tran)
                {
                    // Pass_Click and Refuse_Click parse an object's name back into the rollid,
                    // which is why each row is named after it.
                    tran.name = player.rollid.ToString();

                    if (!tran.gameObject.activeSelf)
                    {
                        GameObjectExpand.AFShow(tran.gameObject);
                    }

                    SetPlayerObj(tran, player, index);
                    index++;
                }

                // After every sixth shown row the coroutine waits one frame; with 14 applicants it
                // pauses after rows 6 and 12, spreading the work over three frames.
                if (index > 0 && index % 6 == 0)
                {
                    yield return 1;
                }
            }

            // The grid lays out the shown rows again before the list is made visible.
            TeamReqList.item_grid.repositionNow = true;

            // 重新显示大列表以及位置重排

            GameObjectExpand.AFShow(TeamReqList.playerTran.gameObject);
        }

        /// <summary>
        ///设置玩家UI
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="player"></param>
        /// <param name="index"></param>
        private void SetPlayerObj(Transform obj, InterApplyGroupPlayerInfo player, int index)
        {
            // Child objects are found by name, and each missing child is simply skipped.
            UILabel label = Global.GetComponentInChild<UILabel>(obj, "2_Name");
            if (label)
            {
                label.text = StringHelper.GetShortName(player.m_name);
            }

            label = Global.GetComponentInChild<UILabel>(obj, "3_Power");
            if (label)
            {
                label.text = player.m_compat.ToString();
            }

            UISprite sprite = Global.GetComponentInChild<UISprite>(obj, "0_BG");

            if (sprite != null)
            {
                // Even indices get a near-transparent background and odd ones full alpha, so rows
                // 0, 2, 4 look faint and 1, 3, 5 solid.
                sprite.alpha = (index % 2 == 0) ? 0.01f : 1;
            }
        }

        // 按照申请时间对玩家排序
        int Compared(InterApplyGroupPlayerInfo left, InterApplyGroupPlayerInfo right)
        {
            // Returns 1 when left is older, so Sort puts the larger createTime first; times 100,
            // 300, 200 end up as 300, 200, 100.
            uint le = left.m_createTime;
            uint re = right.m_createTime;

            if (le < re)
            {
                return 1;
            }
            else if (le > re)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// 重新设置拖动面板位置
        /// </summary>
        private void ReSetDragTran()
        {
            // A running SpringPanel would keep moving the view after the reset, so it is disabled
            // first; the check covers a panel without that component.
            SpringPanel springPanel = TeamReqList.playerTran.GetComponent<SpringPanel>();

            if (springPanel)
            {
                springPanel.enabled = false;
            }

            TeamReqList.mScroll.ResetPosition();
        }

        #endregion

        #region UI events
        /// <summary>
        /// 同意加入按钮
        /// </summary>
        /// <param name="param"></param>
        private void Pass_Click(object param)
        {
            ButtonSound();

            if (param != null)
            {
                GameObject go = (GameObject)param;

                if (go)
                {
                    // The rollid is taken from the object's name, set in CreatObjs; a name that
                    // parses to zero or less sends nothing.
                    long rollid = AFUtil.ParseInt64(go.name);

                    if (rollid > 0 && Global.mInterClient)
                    {
                        // The second argument 0 agrees; Refuse_Click does the same with 1.
                        Global.mInterClient.AgreeJoinGroup(rollid, 0);
                    }
                }
            }
        }

        /// <summary>
        /// 拒绝加入按钮
        /// </summary>
        /// <param name="param"></param>
        private void Refuse_Click(object param)
        {
            ButtonSound();

            if (param != null)
            {
                GameObject go = (GameObject)param;

                if (go)
                {
                    long rollid = AFUtil.ParseInt64(go.name);

                    if (rollid > 0 && Global.mInterClient)
                    {
                        Global.mInterClient.AgreeJoinGroup(rollid, 1);
                    }
                }
            }
        }

        /// <summary>
        /// 清空申请列表
        /// </summary>
        /// <param name="param"></param>
        private void Button_Click(object param)
        {
            ButtonSound();

            if (Global.mInterClient)
            {
                // Asks the server to clear all requests, then closes the panel without waiting for
                // a reply.
                Global.mInterClient.ClearReqList();
            }

            this.Close();
        }

        private void Close_Click(object param)
        {
            ButtonSound();
            this.Close();
        }

        private void Close()
        {
            // Closing goes through the shared team UI with this panel's key.
            InterMsg.InterGroupMember.CloseTeam("teamreqlist");
        }

        private void ButtonSound()
        {
            Global.OpenCloseSound();
        }
        #endregion
    }
}
