/*
 * Drives a team-list panel. The constructor subscribes to dispatcher messages. A "TeamList_Awake"
 * message binds a TeamListData view. Group lists from Global.mInterClient are filtered and sorted,
 * then shown as one TeamListItemData row per group. mTeamList holds the current groups and
 * mTeamObjs caches row widgets by group id, reusing them across refreshes and sorts. Every method
 * first checks its static XLua hotfix delegate and, when one is set, calls it instead of the C#
 * body. Handlers that touch the view return early until Awake has stored TeamList.
 */
namespace LogicLibrary
{
    using InterMsg;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using UnityEngine;
    using XLua;
    using AllaNor;

    public class TeamListLogic
    {
        private const int DUMMY_VALUE = 1;
        /// <summary>
        /// Row widgets keyed by m_groupId. Entries are added in CreatObjsRoutine and never removed
        /// here, so rows for groups that drop out of a later list stay cached but hidden.
        /// </summary>
        private Dictionary<int, TeamListItemData> mTeamObjs = new Dictionary<int, TeamListItemData>();
        /// <summary>
        /// Groups from the last Get_Group_List, excluding type 20, sorted by level. SortListToLv
        /// reorders it in place, and TermChangeList reads it as the unfiltered source for its
        /// filtered copy.
        /// </summary>
        private List<InterGroup> mTeamList = new List<InterGroup>();
        /// <summary>
        /// View bound once in Awake. It is tested with Unity's object bool conversion, which is
        /// false while unset and also after the Unity object is destroyed.
        /// </summary>
        private TeamListData TeamList;
        /// <summary>
        /// Set from AFUIInit's parameter. When positive, Get_Group_List may send CreateGroup on its
        /// own after a list arrives.
        /// </summary>
        private int mChangeType;
        /// <summary>
        /// Counts non-null sort requests in SortListToLv. Its parity picks ascending or descending
        /// level order.
        /// </summary>
        private int clickNum;
        /// <summary>
        /// Each of these static delegates stays null unless an XLua patch sets it. When set, the
        /// matching method passes this and its arguments to it and skips its own body; being
        /// static, a patch affects every instance.
        /// </summary>
        private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;
        private static __XLua_Gen_Delegate5 __Hotfix0_Awake;
        private static __XLua_Gen_Delegate5 __Hotfix0_OnDestroy;
        private static __XLua_Gen_Delegate5 __Hotfix0_AFUIInit;
        private static __XLua_Gen_Delegate5 __Hotfix0_Close;
        private static __XLua_Gen_Delegate5 __Hotfix0_ApplyStateChange;
        private static __XLua_Gen_Delegate5 __Hotfix0_Get_Group_Member_List;
        private static __XLua_Gen_Delegate5 __Hotfix0_SortListToLv;
        private static __XLua_Gen_Delegate5 __Hotfix0_TermChangeList;
        private static __XLua_Gen_Delegate5 __Hotfix0_Get_Group_List;
        private static __XLua_Gen_Delegate5 __Hotfix0_ChangePos;
        private static __XLua_Gen_Delegate354 __Hotfix0_CreatObjs;
        private static __XLua_Gen_Delegate0 __Hotfix0_ReSetDragTran;
        private static __XLua_Gen_Delegate353 __Hotfix0_Compared;
        private static __XLua_Gen_Delegate353 __Hotfix0_ComparedLevel1;
        private static __XLua_Gen_Delegate353 __Hotfix0_ComparedLevel2;
        private static __XLua_Gen_Delegate0 __Hotfix0_CheckPlayerPrefs;
        private static __XLua_Gen_Delegate0 __Hotfix0_SetPlayerPrefs;
        private static __XLua_Gen_Delegate5 __Hotfix0_Gou_Click;
        private static __XLua_Gen_Delegate5 __Hotfix0_Button1_Click;
        private static __XLua_Gen_Delegate5 __Hotfix0_CreatSc;
        private static __XLua_Gen_Delegate5 __Hotfix0_Group_GET_SET_INFO;
        private static __XLua_Gen_Delegate5 __Hotfix0_Group_SET_Succeed;
        private static __XLua_Gen_Delegate5 __Hotfix0_Button3_Click;
        private static __XLua_Gen_Delegate0 __Hotfix0_ButtonSound;

        /// <summary>
        /// Registers eight listeners. OnDestroy removes the same eight by building fresh delegates,
        /// which compare equal in .NET because they have the same target and method.
        /// </summary>
        public TeamListLogic()
        {
            MsgDispatch.AddListener("TeamList_Awake", new Action<object>(this.Awake));
            MsgDispatch.AddListener(0x379, new Action<object>(this.ApplyStateChange));
            MsgDispatch.AddListener(0x374, new Action<object>(this.Get_Group_List));
            MsgDispatch.AddListener(0x431, new Action<object>(this.Close));
            MsgDispatch.AddListener(0x372, new Action<object>(this.CreatSc));
            MsgDispatch.AddListener(0x381, new Action<object>(this.Get_Group_Member_List));
            MsgDispatch.AddListener("TiaoJianChangeMemberList", new Action<object>(this.TermChangeList));
            MsgDispatch.AddListener("LevelSortMemberList", new Action<object>(this.SortListToLv));
            // The constructor hotfix runs after registration, so a patch adds to the subscriptions
            // rather than replacing them.
            __XLua_Gen_Delegate0 function = _c__Hotfix0_ctor;
            if (function != null)
            {
                function.Invoke(this);
            }
        }

        /// <summary>
        /// Reached through TeamList.LogicAFUIInit, set in Awake. A non-null param must be a boxed
        /// int, or the unboxing cast throws.
        /// </summary>
        private void AFUIInit(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_AFUIInit;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                if (param != null)
                {
                    this.mChangeType = (int) param;
                }
                Global.mInterClient.ReqGroupList(1);
            }
        }

        /// <summary>
        /// The default null lets code call it with no argument, while the dispatcher passes its
        /// payload.
        /// </summary>
        private void Close(object param = null)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_Close;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                UIManager.GetInstance().Close("afmenu");
            }
        }

        /// <summary>
        /// param must be a boxed group id. The first group in mTeamList with that id is marked as
        /// applied (m_hadApply = 1), and its cached row, if any, is redrawn with the updated data.
        /// </summary>
        private void ApplyStateChange(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_ApplyStateChange;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                if (!this.TeamList)
                {
                    return;
                }
                int groupId = (int) param;
                for (int i = 0; i < this.mTeamList.Count; i++)
                {
                    InterGroup group = this.mTeamList[i];
                    if (group.m_groupId == groupId)
                    {
                        group.m_hadApply = 1;
                        // Walks a copy of the keys. A direct mTeamObjs.ContainsKey(groupId) would
                        // reach the same row.
                        List<int> list = new List<int>(this.mTeamObjs.Keys);
                        for (int j = 0; j < list.Count; j++)
                        {
                            if (list[j] == groupId)
                            {
                                this.mTeamObjs[list[j]].SetData(group);
                            }
                        }
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Binds only while TeamList is unset or destroyed, so repeated awake messages for a live
        /// view are ignored. It wires the view's callbacks to this object, hides the empty-team
        /// placeholder and restores the checkbox from PlayerPrefs.
        /// </summary>
        private void Awake(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_Awake;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else if (!this.TeamList)
            {
                this.TeamList = (TeamListData) param;
                this.TeamList.LogicAFUIInit = new DataCallLogic(this.AFUIInit);
                this.TeamList.LogicOnDestroy = new DataCallLogic(this.OnDestroy);
                this.TeamList.LogicGou_Click = new DataCallLogic(this.Gou_Click);
                this.TeamList.LogicButton1_Click = new DataCallLogic(this.Button1_Click);
                this.TeamList.LogicButton3_Click = new DataCallLogic(this.Button3_Click);
                this.TeamList.NullTeam.AFHide();
                this.CheckPlayerPrefs();
                if (Global.mInterClient)
                {
                    Global.mInterClient.GetMatchStatus();
                }
            }
        }

        /// <summary>
        /// Plays the click sound, then asks the client to create a group with argument 1.
        /// </summary>
        private void Button1_Click(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_Button1_Click;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                this.ButtonSound();
                Global.mInterClient.CreateGroup(1);
            }
        }

        /// <summary>
        /// Plays the click sound and requests the group list again, the same request AFUIInit
        /// sends.
        /// </summary>
        private void Button3_Click(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_Button3_Click;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                this.ButtonSound();
                Global.mInterClient.ReqGroupList(1);
            }
        }

        private void ButtonSound()
        {
            __XLua_Gen_Delegate0 function = __Hotfix0_ButtonSound;
            if (function != null)
            {
                function.Invoke(this);
            }
            else
            {
                Global.OpenCloseSound();
            }
        }

        /// <summary>
        /// Writes the nth cached row with groups[n], in the order the dictionary enumerates its
        /// values. Cached rows past the end of groups are hidden, so this expects at least as many
        /// cached rows as groups, in matching order.
        /// </summary>
        private void ChangePos(List<InterGroup> groups)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_ChangePos;
            if (function != null)
            {
                function.Invoke(this, groups);
            }
            else
            {
                // The container stays hidden while rows are rewritten. Setting repositionNow makes
                // the grid lay out the shown rows again before the container reappears.
                this.TeamList.ObjTran.gameObject.AFHide();
                int index = 0;
                foreach (TeamListItemData data2 in this.mTeamObjs.Values)
                {
                    if (index < groups.Count)
                    {
                        data2.gameObject.AFShow();
                        data2.SetData(groups[index]);
                    }
                    else
                    {
                        data2.gameObject.AFHide();
                    }
                    index++;
                }
                this.TeamList.item_gird.repositionNow = true;
                this.TeamList.ObjTran.gameObject.AFShow();
            }
        }

        /// <summary>
        /// Orders by createTime, largest first. For example, with left 100 and right 200, left &lt;
        /// right returns 1, so left sorts after right.
        /// </summary>
        private int Compared(InterGroup left, InterGroup right)
        {
            __XLua_Gen_Delegate353 function = __Hotfix0_Compared;
            if (function != null)
            {
                return function.Invoke(this, left, right);
            }
            uint createTime = left.createTime;
            uint rightCreateTime = right.createTime;
            if (createTime < rightCreateTime)
            {
                return 1;
            }
            if (createTime > rightCreateTime)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Orders by m_groupLv, highest first: level 30 sorts before level 10. List.Sort is
        /// unstable, so groups of equal level may swap between sorts.
        /// </summary>
        public int ComparedLevel1(InterGroup left, InterGroup right)
        {
            __XLua_Gen_Delegate353 function = __Hotfix0_ComparedLevel1;
            if (function != null)
            {
                return function.Invoke(this, left, right);
            }
            int level = left.m_groupLv;
            int rightLevel = right.m_groupLv;
            if (level < rightLevel)
            {
                return 1;
            }
            if (level > rightLevel)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The mirror of ComparedLevel1, ordering lowest level first: level 10 sorts before level
        /// 30.
        /// </summary>
        public int ComparedLevel2(InterGroup left, InterGroup right)
        {
            __XLua_Gen_Delegate353 function = __Hotfix0_ComparedLevel2;
            if (function != null)
            {
                return function.Invoke(this, left, right);
            }
            int level = left.m_groupLv;
            int rightLevel = right.m_groupLv;
            if (level > rightLevel)
            {
                return 1;
            }
            if (level < rightLevel)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The checkbox shows only when the key exists and holds 1. A missing key or any other
        /// value hides it.
        /// </summary>
        private void CheckPlayerPrefs()
        {
            __XLua_Gen_Delegate0 function = __Hotfix0_CheckPlayerPrefs;
            if (function != null)
            {
                function.Invoke(this);
            }
            else
            {
                string teamSetKey = Global.GetTeamSetKey();
                if (PlayerPrefs.HasKey(teamSetKey) && (PlayerPrefs.GetInt(teamSetKey) == 1))
                {
                    this.TeamList.Gou.AFShow();
                }
                else
                {
                    this.TeamList.Gou.AFHide();
                }
            }
        }

        /// <summary>
        /// Returns either the patched enumerator or the C# iterator. Neither runs any code until
        /// StartCoroutine first advances it.
        /// </summary>
        private IEnumerator CreatObjs(List<InterGroup> groups)
        {
            __XLua_Gen_Delegate354 function = __Hotfix0_CreatObjs;
            if (function != null)
            {
                return function.Invoke(this, groups);
            }
            return this.CreatObjsRoutine(groups);
        }

        /// <summary>
        /// Hides every cached row, then shows one per group in list order, creating and caching a
        /// widget under ObjTran for ids it hasn't seen.
        /// </summary>
        private IEnumerator CreatObjsRoutine(List<InterGroup> groups)
        {
            LoggerHelper.Debug("组队队伍==1==FunctionName-->CreatObjs==Count-->" + groups.Count, null, false);
            this.TeamList.ObjTran.gameObject.AFHide();
            foreach (TeamListItemData data in this.mTeamObjs.Values)
            {
                data.gameObject.AFHide();
            }
            // index counts only rows actually shown, so a null widget does not advance the
            // batching.
            int index = 0;
            for (int i = 0; i < groups.Count; i++)
            {
                InterGroup group = groups[i];
                TeamListItemData item = null;
                // A duplicate group id reuses the same row, which ends up showing the later
                // group's data.
                if (!this.mTeamObjs.ContainsKey(group.m_groupId))
                {
                    item = Global.AddWidget<TeamListItemData>(this.TeamList.ObjTran, this.TeamList.ObjPrefab);
                    this.mTeamObjs.Add(group.m_groupId, item);
                }
                else
                {
                    item = this.mTeamObjs[group.m_groupId];
                }
                if (item != null)
                {
                    item.gameObject.AFShow();
                    index++;
                    item.SetData(group);
                }
                // Yields after every sixth shown row to spread widget creation across frames. With
                // 14 groups it yields after rows 6 and 12, so the work runs in three steps.
                if ((index > 0) && ((index % 6) == 0))
                {
                    yield return 1;
                }
            }
            // Relayout and reveal happen only after the last batch, once every row has been shown
            // or hidden.
            this.TeamList.item_gird.repositionNow = true;
            this.TeamList.ObjTran.gameObject.AFShow();
        }

        /// <summary>
        /// Closes panel 0x49e and opens 0x49f, the same pair Group_SET_Succeed uses.
        /// </summary>
        public void CreatSc(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_CreatSc;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                SystemOpenUtil.ClosePanel(0x49e);
                SystemOpenUtil.OpenPanel(0x49f, null, false, null, 0);
            }
        }

        private void Get_Group_List(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_Get_Group_List;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                if (!this.TeamList)
                {
                    return;
                }
                // param must be a List<InterGroup>. Any other value gives null here, and the
                // foreach below then throws.
                List<InterGroup> list = param as List<InterGroup>;
                this.mTeamList.Clear();
                // Set once any group's m_groupType matches the type paired with mAutoGroupTypeID:
                // 0x3e8 pairs with 0x13, 0x3e9 with 11 and 0x3ea with 2. Any other id never sets
                // it, and once set, the switch is skipped.
                bool flag = false;
                foreach (InterGroup group in list)
                {
                    if (!flag)
                    {
                        switch (UIMsgReceive.instance.mAutoGroupTypeID)
                        {
                            case 0x3e8:
                                if (group.m_groupType != 0x13)
                                {
                                    break;
                                }
                                flag = true;
                                break;

                            case 0x3e9:
                                if (group.m_groupType != 11)
                                {
                                    break;
                                }
                                flag = true;
                                break;

                            case 0x3ea:
                                if (group.m_groupType != 2)
                                {
                                    break;
                                }
                                flag = true;
                                break;
                        }
                    }
                    // Type-20 groups can still set flag above but are left out of mTeamList.
                    if (group.m_groupType != 20)
                    {
                        this.mTeamList.Add(group);
                    }
                }
                // Highest level first. ReSetDragTran runs before the rows are rebuilt so the new
                // list starts from the top.
                this.mTeamList.Sort(new Comparison<InterGroup>(this.ComparedLevel1));
                this.ReSetDragTran();
                this.TeamList.StartCoroutine(this.CreatObjs(this.mTeamList));
                LoggerHelper.Debug("组队==队伍列表返回==数量-->" + this.mTeamList.Count, null, false);
                if (this.mTeamList.Count == 0)
                {
                    this.TeamList.NullTeam.AFShow();
                    // The tip is added only when None_tf has no children, so repeated empty
                    // replies don't stack duplicate tips.
                    if (this.TeamList.None_tf.childCount <= 0)
                    {
                        UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("NoTeam_tip", new object[0]), this.TeamList.None_tf, "");
                    }
                    // With an empty list, a positive mChangeType always triggers CreateGroup. This
                    // includes a reply whose groups were all type 20.
                    if (this.mChangeType > 0)
                    {
                        UIMsgReceive.instance.mAutoGroupChangeType = this.mChangeType;
                        Global.mInterClient.CreateGroup(1);
                    }
                }
                else
                {
                    this.TeamList.NullTeam.AFHide();
                    // With a non-empty list, a group is created only when no group matched the
                    // auto type. For example, mAutoGroupTypeID 0x3e9, mChangeType 2 and groups of
                    // type [2] leave flag false, so CreateGroup is sent; a group of type 11 would
                    // prevent it.
                    if ((this.mChangeType > 0) && !flag)
                    {
                        UIMsgReceive.instance.mAutoGroupChangeType = this.mChangeType;
                        Global.mInterClient.CreateGroup(1);
                    }
                }
            }
        }

        private void Get_Group_Member_List(object param = null)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_Get_Group_Member_List;
            if (function != null)
            {
                function.Invoke(this, param);
            }
        }

        public void Group_GET_SET_INFO(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_Group_GET_SET_INFO;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                // param must be a Dictionary<object, object> whose "groupType" value is a boxed
                // int. The level and power limits for that type come from InterGroupMember, with 0
                // as the last argument.
                int key = (int) (param as Dictionary<object, object>)["groupType"];
                Global.mInterClient.ChangeGroupSet(key, InterGroupMember.LimitLevel(key), InterGroupMember.LimitPower(key), 0);
            }
        }

        public void Group_SET_Succeed(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_Group_SET_Succeed;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                SystemOpenUtil.ClosePanel(0x49e);
                SystemOpenUtil.OpenPanel(0x49f, null, false, null, 0);
            }
        }

        /// <summary>
        /// The toggle comes first because SetPlayerPrefs reads Gou.activeSelf to decide what to
        /// store.
        /// </summary>
        private void Gou_Click(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_Gou_Click;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                this.ButtonSound();
                this.TeamList.Gou.SetActive(!this.TeamList.Gou.activeSelf);
                this.SetPlayerPrefs();
            }
        }

        /// <summary>
        /// Reached through TeamList.LogicOnDestroy. It removes the same eight listeners the
        /// constructor added.
        /// </summary>
        private void OnDestroy(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_OnDestroy;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                MsgDispatch.RemoveListener("TeamList_Awake", new Action<object>(this.Awake));
                MsgDispatch.RemoveListener(0x379, new Action<object>(this.ApplyStateChange));
                MsgDispatch.RemoveListener(0x374, new Action<object>(this.Get_Group_List));
                MsgDispatch.RemoveListener(0x431, new Action<object>(this.Close));
                MsgDispatch.RemoveListener(0x372, new Action<object>(this.CreatSc));
                MsgDispatch.RemoveListener("TiaoJianChangeMemberList", new Action<object>(this.TermChangeList));
                MsgDispatch.RemoveListener("LevelSortMemberList", new Action<object>(this.SortListToLv));
                MsgDispatch.RemoveListener(0x381, new Action<object>(this.Get_Group_Member_List));
            }
        }

        /// <summary>
        /// Disables any SpringPanel on ObjTran so a running spring can't keep moving the panel
        /// after ResetPosition returns the scroll view to its start.
        /// </summary>
        private void ReSetDragTran()
        {
            __XLua_Gen_Delegate0 function = __Hotfix0_ReSetDragTran;
            if (function != null)
            {
                function.Invoke(this);
            }
            else
            {
                SpringPanel component = this.TeamList.ObjTran.GetComponent<SpringPanel>();
                if (component)
                {
                    component.enabled = false;
                }
                this.TeamList.mScroll.ResetPosition();
            }
        }

        /// <summary>
        /// Stores 1 when the checkbox is active and 0 otherwise, the values CheckPlayerPrefs reads
        /// back.
        /// </summary>
        private void SetPlayerPrefs()
        {
            __XLua_Gen_Delegate0 function = __Hotfix0_SetPlayerPrefs;
            if (function != null)
            {
                function.Invoke(this);
            }
            else
            {
                string teamSetKey = Global.GetTeamSetKey();
                if (this.TeamList.Gou.activeSelf)
                {
                    PlayerPrefs.SetInt(teamSetKey, 1);
                }
                else
                {
                    PlayerPrefs.SetInt(teamSetKey, 0);
                }
            }
        }

        /// <summary>
        /// A null param does nothing. Each non-null call alternates the order: clickNum 0 gives
        /// ascending, 1 descending, 2 ascending again. Since Get_Group_List leaves the list
        /// descending and clickNum isn't reset, the first request flips it to ascending.
        /// </summary>
        public void SortListToLv(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_SortListToLv;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                if (!this.TeamList)
                {
                    return;
                }
                if (param != null)
                {
                    if ((this.clickNum % 2) == 0)
                    {
                        this.mTeamList.Sort(new Comparison<InterGroup>(this.ComparedLevel2));
                    }
                    else
                    {
                        this.mTeamList.Sort(new Comparison<InterGroup>(this.ComparedLevel1));
                    }
                    // Reuses the cached rows through ChangePos instead of rebuilding them, then
                    // counts the request.
                    this.ChangePos(this.mTeamList);
                    this.clickNum++;
                }
            }
        }

        /// <summary>
        /// Filters a copy so mTeamList keeps every group for later filters and sorts. A null param
        /// shows all groups.
        /// </summary>
        public void TermChangeList(object param)
        {
            __XLua_Gen_Delegate5 function = __Hotfix0_TermChangeList;
            if (function != null)
            {
                function.Invoke(this, param);
            }
            else
            {
                if (!this.TeamList)
                {
                    return;
                }
                TeamFunType type = param as TeamFunType;
                List<InterGroup> groups = new List<InterGroup>();
                foreach (InterGroup group in this.mTeamList)
                {
                    groups.Add(group);
                }
                if (param != null)
                {
                    int index = 0;
                    while (index < groups.Count)
                    {
                        // A small_type of 0 keeps every group; otherwise only groups whose
                        // m_groupType equals it stay.
                        if ((type.small_type != 0) && (type.small_type != groups[index].m_groupType))
                        {
                            groups.RemoveAt(index);
                            // After RemoveAt the next element shifts into this slot, so stepping
                            // back makes the following index++ re-check it. For example, types [2,
                            // 11, 2] with small_type 2 remove index 1, re-check the shifted 2 and
                            // keep [2, 2].
                            index--;
                        }
                        index++;
                    }
                }
                // Rebuilds rows from the filtered copy. Hidden rows stay cached in mTeamObjs.
                this.TeamList.StartCoroutine(this.CreatObjs(groups));
            }
        }
    }
}
