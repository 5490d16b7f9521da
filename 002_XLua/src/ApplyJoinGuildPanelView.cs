/*
 * Shows the guild's pending join applications as a sortable list and lets members with approval
 * rights accept or reject them in bulk. Awake caches the player's guild name and title and
 * subscribes to message 789; Init then asks the server for guild info and the application list.
 * When 789 arrives, GetmUnionMember rebuilds memberInfos from the client's guild cache.
 * ReGridMembers sorts that list using the shared GridRule directions, then CreatMemberObj fills
 * pooled row views across frames. The one-key pass and clear buttons send title changes for listed
 * applicants and request the list again, which ends in another 789 refresh.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using DG.Tweening;
using AllaNor;
using InterMsg;
using System;
using System.Linq;
using DataLibrary;

public class ApplyJoinGuildPanelView : CustomBehavior
{
    //公会名称
    string mUnionName;
    //公会头衔
    int mGuildTitle;
    // 排序规则：0：等级，1：战力，2：先等级再战力
    int GridType = 2;
    //Grid 中需要刷新的箭头
    public List<UISprite> GridArrow = new List<UISprite>();
    //成员信息prefab
    public GameObject applyPlayerItem_pref;

    //成员信息列表
    List<applyPlayerItemView> itemList = new List<applyPlayerItemView>();
    //申请成员列表信息（从服务器读取）
    List<GuildMember> memberInfos = new List<GuildMember>();

    //GridRules[] 0：等级，1：战力，true为降序
    bool[] GridRule = new bool[] { true, false };

    /// <summary>
    /// 箭头
    /// </summary>
    public UISprite[] arrowArr;

    /// <summary>
    /// 物品按钮战力排序
    /// </summary>
    public GameObject power_go;

    /// <summary>
    /// 物品按钮等级排序
    /// </summary>
    public GameObject lv_go;

    /// <summary>
    /// 物品ScrollView
    /// </summary>
    public UIScrollView item_sv;

    /// <summary>
    /// 物品父物体
    /// </summary>
    public Transform item_tf;

    /// <summary>
    /// 一键通过设置物体
    /// </summary>
    public GameObject set_go;

    /// <summary>
    /// 一键通过物体
    /// </summary>
    public GameObject oneKey_go;

    /// <summary>
    /// 清除列表物体
    /// </summary>
    public GameObject clear_go;

    /// <summary>
    /// prefab父物体
    /// </summary>
    public Transform bg_tf;

    void SetBg()
    {
        // The close callback given here is what shuts the panel; the panel width is 790 + 12 and
        // the height is 540.
        PubBgPrefabParam param = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("m_8"),
            bg_tf, OnClickClose, PubBgPrefabType.BgType1, 790 + 12, 540);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, param);
    }

    void OnClickClose()
    {
        UIManager.GetInstance().Close("applyjoinguildpanel");
    }

    public override void Init(object param)
    {
        // Init depends on mUnionName, which Awake sets from the main character. Nothing is
        // requested when there is no client.
        if (Global.mInterClient)
        {
            // Guild info is fetched only for titles that may approve joins. The application list
            // (type 100) is requested either way.
            if (hasPermission())
            {
                Global.mInterClient.GetGuildInfo(mUnionName, 0);
            }
            Global.mInterClient.ListGuildMember(mUnionName, 100);
        }
    }

    /// <summary>
    /// Looks up the title row for mGuildTitle. A missing row shows the permission alert and returns
    /// false, so callers that alert on false can show it twice.
    /// </summary>
    bool hasPermission()
    {
        GuildTitleDB guildTitle = JsonDB.Get_GuildTitleDB(mGuildTitle);
        if (guildTitle == null)
        {
            Global.Alert(Global.GetTip("mT_L_11047"));
            return false;
        }
        if (guildTitle._canApprovalJoin == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// 得到申请进入的列表
    /// </summary>
    void GetmUnionMember(object param = null)
    {
        // Runs as the 789 message handler. Nothing changes when the guild is not cached or has no
        // entering-member table, so the previous rows stay on screen.
        if (Global.mInterClient.mGuildList.ContainsKey(mUnionName))
        {
            Dictionary<object, object> list = Global.mInterClient.mGuildList[mUnionName].mEnteringMembers;
            if (list != null)
            {
                memberInfos.Clear();
                // The explicit casts below unbox exact types, so each field must arrive as a boxed
                // int (power as a boxed long) or an InvalidCastException is thrown. The Convert
                // calls accept any convertible value.
                foreach (Dictionary<object, object> item in list.Values)
                {
                    GuildMember member = new GuildMember();
                    member.mRoldId = Convert.ToInt64(item["rollid"]);
                    member.mName = item["nick_name"].ToString();
                    member.mTitle = Convert.ToInt16(item["title"]);
                    member.mOnline = Convert.ToInt16(item["online"]);
                    member.mSex = Convert.ToInt16(item["gender"]);
                    member.mJob = Convert.ToInt16(item["job"]);
                    member.mLevel = Convert.ToInt16(item["level"]);
                    member.mShortName = StringHelper.GetShortName(item["nick_name"].ToString());
                    member.mHeadId = (int)item["headIconID"];
                    member.mHeadBgId = (int)item["frameID"];
                    member.mHistoryDonation = (int)item["historyDonation"];
                    member.weekDonation = (int)item["weekDonation"];
                    member.surplusDonation = (int)item["surplusDonation"];
                    member.mPower = (long)item["power"];
                    member.mNation = (int)item["nation"];
                    member.mJoinTime = (int)item["joinTime"];

                    // For offline applicants this stores the seconds elapsed since their last
                    // login time; online applicants get 0.
                    if (member.mOnline == 0)
                        member.mLastTime = DateDiff(DateTime.Now, GetTime(((int)item["lasttime"]).ToString()));
                    else
                        member.mLastTime = 0;

                    memberInfos.Add(member);
                }
                ReGridMembers(GridType);
            }
        }
    }

    /// <summary>
    /// Entries with mRoldId greater than 0 are sorted. All other entries keep their incoming order
    /// and are placed after them.
    /// </summary>
    void ReGridMembers(int type)
    {
        var list_1 = new List<GuildMember>();
        var list_2 = new List<GuildMember>();
        foreach (var item in memberInfos)
        {
            if (item.mRoldId > 0)
            {
                list_1.Add(item);
            }
            else
            {
                list_2.Add(item);
            }
        }

        GridType = type;
        // Mode 2 forces level and power to descending and sorts by level, breaking ties by power.
        // Modes 0 and 1 flip that one direction before sorting: starting from {true,false}, mode 1
        // makes power descending. Any other value leaves the order and directions unchanged.
        if (type == 2)
        {
            GridRule[0] = true;
            GridRule[1] = true;
            list_1.Sort(Compared0);
        }
        else
        {
            for (int i = 0; i < GridRule.Length; i++)
            {
                if (i == type)
                {
                    GridRule[i] = !GridRule[i];
                    switch (i)
                    {
                        case 0:
                            list_1.Sort(Compared1);
                            break;
                        case 1:
                            list_1.Sort(Compared2);
                            break;
                        default:
                            break;
                    }
                }
            }
        }
        memberInfos.Clear();
        foreach (var item in list_1)
        {
            memberInfos.Add(item);
        }

        foreach (var item in list_2)
        {
            memberInfos.Add(item);
        }

        // The arrows are set before the rows are rebuilt, so they match the GridRule values the
        // sort just used.
        SetGridArrow();

        base.StartCoroutine(CreatMemberObj());
    }

    /// <summary>
    /// Reuses pooled row views by index and creates new ones only when there are more applicants
    /// than rows. Every row is hidden first, so rows beyond the current count stay hidden.
    /// </summary>
    IEnumerator CreatMemberObj()
    {
        //先隐藏prefab再计算创建个数
        foreach (var item in itemList)
        {
            GameObjectExpand.AFHide(item.gameObject);
        }

        GuildMember member;
        applyPlayerItemView temMember;
        for (int i = 0, j = 0; i < memberInfos.Count; i++)
        {
            member = memberInfos[i];
            if (i < itemList.Count)
            {
                temMember = itemList[i];
                GameObjectExpand.AFShow(temMember.gameObject);
            }
            else
            {
                temMember = Global.AddWidget<applyPlayerItemView>(item_tf, applyPlayerItem_pref);
                itemList.Add(temMember);
            }

            temMember.SetInfo(member);
            // The row index is passed on so each row can choose its background by position.
            temMember.SetBg(i);
            if (j > 0 && j % 7 == 0)
            {
                yield return WaitForSecondsCache.WaitForSeconds_01;
            }
        }
        // Runs once, after every row is filled, so the grid lays out the final set of rows.
        item_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// 设置箭头方向
    /// </summary>
    void SetGridArrow()
    {
        for (int i = 0; i < GridArrow.Count; i++)
        {
            UISprite sprite = GridArrow[i];
            // GridArrow may hold more sprites than GridRule has entries; the extra ones are
            // skipped. A descending rule shows the sprite flipped vertically.
            if (sprite && GridRule.Length > i)
            {
                if (GridRule[i])
                {
                    if (sprite.flip != UIBasicSprite.Flip.Vertically)
                    {
                        sprite.flip = UIBasicSprite.Flip.Vertically;
                    }
                }
                else
                {
                    if (sprite.flip != UIBasicSprite.Flip.Nothing)
                    {
                        sprite.flip = UIBasicSprite.Flip.Nothing;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 计算时间差
    /// </summary>
    /// <param name="DateTime1"></param>
    /// <param name="DateTime2"></param>
    /// <returns></returns>
    private int DateDiff(DateTime DateTime1, DateTime DateTime2)
    {
        TimeSpan ts1 = new TimeSpan(DateTime1.Ticks);
        TimeSpan ts2 = new TimeSpan(DateTime2.Ticks);
        // Duration makes the result the absolute difference, so the order of the two arguments
        // does not matter. Partial seconds are dropped.
        TimeSpan ts3 = ts1.Subtract(ts2).Duration();
        return (int)Math.Floor(ts3.TotalSeconds);
    }

    /// <summary>
    /// 时间戳转换为时间
    /// </summary>
    /// <param name="timeStamp">十位时间戳</param>
    /// <returns></returns>
    private DateTime GetTime(string timeStamp)
    {
        DateTime dateTimeStart = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        // Appending seven zeros multiplies the seconds by 10^7, which gives ticks. For example,
        // "60" becomes 600000000 ticks, which is 60 seconds after the local-time epoch.
        long lTime = long.Parse(timeStamp + "0000000");
        TimeSpan toNow = new TimeSpan(lTime);
        return dateTimeStart.Add(toNow);
    }

    private void Awake()
    {
        SetBg();
        AddUIListeners();

        // These must be set before Init, which uses mUnionName, and before any 789 message, which
        // is handled by GetmUnionMember.
        mUnionName = Global.mInterClient.mMainCharacter.mGuildName;
        mGuildTitle = Global.mInterClient.mMainCharacter.mGuildTitle;
        AddListeners();
    }

    private void OnDestroy()
    {
        // Removes the 789 handler so a destroyed panel no longer receives list refreshes.
        RemoveListeners();
    }
    /// <summary>
    /// 绑定UI界面方法
    /// </summary>
    void AddUIListeners()
    {
        //一键通过设置
        UIEventListener.Get(set_go).onClick = SetClick;
        //一键通过
        UIEventListener.Get(oneKey_go).onClick = OneKeyClick;
        UIEventListener.Get(clear_go).onClick = ClearClick;
    }

    /// <summary>
    /// 绑定消息监听
    /// </summary>
    void AddListeners()
    {
        // Message 789 is the only path that rebuilds the list, and each ListGuildMember request
        // made here is answered through it.
        MsgDispatch.AddListener(789, GetmUnionMember);
    }

    /// <summary>
    /// 移除消息监听
    /// </summary>
    void RemoveListeners()
    {
        MsgDispatch.RemoveListener(789, GetmUnionMember);
    }


    #region 公会成员相关方法

    /// <summary>
    /// 战力按钮点击事件
    /// </summary>
    public void PowerClick(GameObject go)
    {
    }

    /// <summary>
    /// 等级点击回调
    /// </summary>
    /// <param name="go"></param>
    public void LvClick(GameObject go)
    {
    }

    /// <summary>
    /// 清除列表，并向服务器发送修改
    /// </summary>
    private void OncliClearList()
    {
        // Each listed applicant with a positive id is sent a title change with arguments 0, 0.
        // After that, list 100 is requested again to refresh the view.
        GuildTitleDB guildTitle = JsonDB.Get_GuildTitleDB(mGuildTitle);        
        if (hasPermission())
        {
            if (guildTitle._canApprovalJoin == 1)
            {
                //清空列表
                foreach (var item in memberInfos)
                {
                    if (item.mRoldId > 0)
                    {
                        ModelManager.Instance.Get<GuildSystemViewData>().Send_ChangeTitle(item.mRoldId.ToString(), 0, 0);
                    }
                }
                Global.mInterClient.ListGuildMember(mUnionName, 100);
            }
        }
        else {
            Global.Alert(Global.GetTip("mT_L_11047"));
        }
    }

    /// <summary>
    /// Used by sort mode 2 and by one-key pass: level comes first, and power is compared only when
    /// the levels are equal.
    /// </summary>
    int Compared0(GuildMember left, GuildMember right)
    {
        int result = Compared1(left, right);
        if (result == 0)
        {
            result = Compared2(left, right);
        }
        return result;
    }

    int Compared2(GuildMember left, GuildMember right)
    {
        int result = 0;
        // A true entry negates CompareTo to give a descending order; false keeps it ascending.
        if (GridRule[1])
        {
            result = -left.mPower.CompareTo(right.mPower);
        }
        else
        {
            result = left.mPower.CompareTo(right.mPower);
        }
        return result;
    }

    int Compared1(GuildMember left, GuildMember right)
    {
        int result = 0;

        if (GridRule[0])
        {
            result = -left.mLevel.CompareTo(right.mLevel);
        }
        else
        {
            result = left.mLevel.CompareTo(right.mLevel);
        }
        return result;
    }


    /// <summary>
    /// 一键通过
    /// </summary>
    private void OneKeyPass_Click()
    {
        if (hasPermission())
        {
            // The approval limit starts at the applicant count. When the guild is cached, it
            // becomes the number of free slots instead: Member_Max 50 with 48 members gives a
            // limit of 2.
            int max = memberInfos.Count;
            if (Global.mInterClient && Global.mInterClient.mGuildList != null)
            {
                if (Global.mInterClient.mGuildList.ContainsKey(mUnionName))
                {
                    InterMsg.InterGuild guild = Global.mInterClient.mGuildList[mUnionName];
                    max = guild.Member_Max - guild.mMemberNumber;
                }
            }
            if (max > 0)
            {
                // Sorts a copy, so memberInfos and the displayed order stay unchanged. The copy
                // uses the current GridRule directions, so a user-toggled order also decides who
                // is approved first.
                var temp = new List<GuildMember>();
                for (int i = 0; i < memberInfos.Count; i++)
                {
                    temp.Add(memberInfos[i]);
                }
                temp.Sort(Compared0);
                int count = 0;
                foreach (var item in temp)
                {
                    // Stops at the limit or at the first applicant without a positive id. Any
                    // applicants sorted after that one are not approved.
                    if (count >= max || item.mRoldId <= 0)
                    {
                        break;
                    }
                    ModelManager.Instance.Get<GuildSystemViewData>().Send_ChangeTitle(item.mRoldId.ToString(), 1, 201);
                    count++;
                }
                // Both list types are requested again so the application list and the member list
                // reflect the approvals.
                Global.mInterClient.ListGuildMember(mUnionName, 100);
                Global.mInterClient.ListGuildMember(mUnionName, 101);
            }
        }
        else if (Global.mInterClient)
        {
            Global.Alert(Global.GetTip("mT_L_11047"));
        }
    }

    /// <summary>
    /// 一键通过设置
    /// </summary>
    /// <param name="go"></param>
    public void SetClick(GameObject go)
    {
        // Opens the separate panel for configuring automatic one-key approval.
        UIManager.GetInstance().Open("guildjoinset");
    }

    /// <summary>
    /// 一键通过
    /// </summary>
    /// <param name="go"></param>
    public void OneKeyClick(GameObject go)
    {
        OneKeyPass_Click();
        // The click sound plays whether or not the pass succeeded.
        PlaySound();
    }

    /// <summary>
    /// 清除列表
    /// </summary>
    /// <param name="go"></param>
    public void ClearClick(GameObject go)
    {
        // Like the one-key pass, the click sound plays even when permission was denied.
        OncliClearList();
        PlaySound();
    }

    /// <summary>
    /// 播放音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
