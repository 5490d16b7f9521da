/*
 * Shows the member list of the main character's guild, sorts it by one of six columns or by a
 * default multi-key order, and handles the panel's help, leave, apply and dissolve buttons. Awake
 * registers message listeners and asks the client to list the guild's members. When message 789
 * arrives, GetmUnionMember rebuilds memberInfos from the client's guild data and re-applies the
 * stored sort. ReGridMembers is the one sorting path: it reads and toggles the shared GridRule
 * flags, updates the header arrows from them, and starts CreatMemberObj to reuse or create one row
 * view per member. Column clicks call ReGridMembers, so clicking the same header twice reverses
 * its direction.
 */
using DataLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class GuildMemberPanelView : MonoBehaviour
{
    public GameObject dissolve_go;
    public GameObject redPoint_go;
    public UIScrollView item_sv;
    public Transform item_tf;
    public GameObject help_go;
    public GameObject leave_go;
    public GameObject apply_go;
    public GameObject online_go;
    public GameObject history_go;
    public GameObject now_go;
    public GameObject week_go;
    public GameObject office_go;
    public GameObject lv_go;

    public GameObject guildMemberItem_pref;

    /// <summary>
    /// Rows in display order. GetmUnionMember rebuilds this list and ReGridMembers reorders it in
    /// place; index i maps to row view itemList[i].
    /// </summary>
    private List<GuildMember> memberInfos;

    /// <summary>
    /// Pool of row views. Entries are hidden and reused, never removed here, so the pool only
    /// grows.
    /// </summary>
    private List<guildMemberItemView> itemList;

    private int minItemNum;

    private string mUnionName;

    private GuildMember selectMember;

    /// <summary>
    /// Direction flag per sortable column, indexed 0 to 5 in step with Compared1 to Compared6 and
    /// with GridArrow. What true means differs by column: for columns 0, 2, 3 and 4 it sorts
    /// descending, and for columns 1 and 5 it sorts ascending.
    /// </summary>
    private bool[] GridRule;

    /// <summary>
    /// Last sort type passed to ReGridMembers. The value 6 selects the default multi-key order and
    /// is the starting value.
    /// </summary>
    private int GridType = 6;

    /// <summary>
    /// Header arrow sprites, one per GridRule index. An arrow is flipped vertically while its flag
    /// is true.
    /// </summary>
    public List<UISprite> GridArrow = new List<UISprite>();

    /// <summary>
    /// Default order: compares by last-online seconds, then title, weekly donation, remaining
    /// donation and history donation, each in the direction its GridRule flag sets, and moves to
    /// the next key only on a tie. Example with the type 6 flags: two offline members both at 300
    /// seconds with titles 2 and 5 tie on Compared6, then Compared2 returns -(2.CompareTo(5)) = 1,
    /// so title 5 sorts first. Level is not one of the keys.
    /// </summary>
    [DoNotGen]
    private int Compared0(GuildMember left, GuildMember right)
    {
        int num = 0;
        num = this.Compared6(left, right);
        if (num == 0)
        {
            num = this.Compared2(left, right);
            if (num == 0)
            {
                num = this.Compared3(left, right);
                if (num == 0)
                {
                    num = this.Compared4(left, right);
                    if (num == 0)
                    {
                        num = this.Compared5(left, right);
                    }
                }
            }
        }
        return num;
    }

    /// <summary>
    /// Handler for the "Guild_OnClickAppoint" message. It forwards its payload unchanged as the
    /// open parameter of the appoint panel.
    /// </summary>
    [DoNotGen]
    private void OnClickAppoint(object param)
    {
        UIManager.GetInstance().Open("guildappointpanel", param, 0, null, null, false, UIManager.UILayerType.Default);
    }

    /// <summary>
    /// Level comparison. With GridRule[0] true, levels 10 and 20 give -(10.CompareTo(20)) = 1, so
    /// level 20 comes first; with false the order is ascending.
    /// </summary>
    [DoNotGen]
    private int Compared1(GuildMember left, GuildMember right)
	{
        int num = 0;
        if (this.GridRule[0])
        {
            num = -left.mLevel.CompareTo(right.mLevel);
        }
        else
        {
            num = left.mLevel.CompareTo(right.mLevel);
        }
        return num;
    }

    /// <summary>
    /// Title comparison. Unlike the level column, a true flag here means ascending and false means
    /// descending.
    /// </summary>
    [DoNotGen]
    private int Compared2(GuildMember left, GuildMember right)
	{
        int num = 0;
        if (this.GridRule[1])
        {
            num = left.mTitle.CompareTo(right.mTitle);
        }
        else
        {
            num = -left.mTitle.CompareTo(right.mTitle);
        }
        return num;
    }

    /// <summary>
    /// Weekly donation comparison; true sorts descending and false sorts ascending.
    /// </summary>
    [DoNotGen]
    private int Compared3(GuildMember left, GuildMember right)
	{
        int num = 0;
        if (this.GridRule[2])
        {
            num = -left.weekDonation.CompareTo(right.weekDonation);
        }
        else
        {
            num = left.weekDonation.CompareTo(right.weekDonation);
        }
        return num;
    }

    /// <summary>
    /// Comparison on surplusDonation; true sorts descending and false sorts ascending.
    /// </summary>
    [DoNotGen]
    private int Compared4(GuildMember left, GuildMember right)
	{
        int num = 0;
        if (this.GridRule[3])
        {
            num = -left.surplusDonation.CompareTo(right.surplusDonation);
        }
        else
        {
            num = left.surplusDonation.CompareTo(right.surplusDonation);
        }
        return num;
    }

    /// <summary>
    /// History donation comparison; true sorts descending and false sorts ascending.
    /// </summary>
    [DoNotGen]
    private int Compared5(GuildMember left, GuildMember right)
	{
        int num = 0;
        if (this.GridRule[4])
        {
            num = -left.mHistoryDonation.CompareTo(right.mHistoryDonation);
        }
        else
        {
            num = left.mHistoryDonation.CompareTo(right.mHistoryDonation);
        }
        return num;
    }

    /// <summary>
    /// Last-time comparison; true sorts ascending. Online members carry an mLastTime of 0, so with
    /// true they come ahead of offline members, who are then ordered by seconds since their last
    /// time.
    /// </summary>
    [DoNotGen]
    private int Compared6(GuildMember left, GuildMember right)
	{
        int num = 0;
        if (this.GridRule[5])
        {
            num = left.mLastTime.CompareTo(right.mLastTime);
        }
        else
        {
            num = -left.mLastTime.CompareTo(right.mLastTime);
        }
        return num;
    }

    /// <summary>
    /// Reorders memberInfos for a sort type from 0 to 6 and redraws the rows. Members with mRoldId
    /// above 0 are sorted; the rest are appended after them in their existing order.
    /// </summary>
    [DoNotGen]
    private void ReGridMembers(int type)
    {
        List<GuildMember> list = new List<GuildMember>();
        List<GuildMember> list2 = new List<GuildMember>();
        foreach (GuildMember item in this.memberInfos)
        {
            if (item.mRoldId > 0)
            {
                list.Add(item);
            }
            else
            {
                list2.Add(item);
            }
        }
        // Stored so GetmUnionMember can re-apply the same order after the list refreshes.
        this.GridType = type;
        if (type == 6)
        {
            // Type 6 sets every flag to fixed values instead of toggling them, so repeated default
            // sorts never reverse.
            this.GridRule[0] = false;
            this.GridRule[1] = false;
            this.GridRule[2] = false;
            this.GridRule[3] = false;
            this.GridRule[4] = false;
            this.GridRule[5] = true;
            list.Sort(new Comparison<GuildMember>(this.Compared0));
        }
        else
        {
            
            // Only the entry equal to type is toggled and sorted by. A type outside 0 to 6 changes
            // no flag and leaves the members in their existing order.
            for (int i = 0; i < this.GridRule.Length; i++)
            {
                if (i == type)
                {
                    // Toggling before sorting makes each click on the same column flip the
                    // direction, and the comparer reads the new flag value.
                    this.GridRule[i] = !this.GridRule[i];
                    // List.Sort is not stable, so members that tie on the chosen key may change
                    // their relative order between sorts.
                    switch (i)
                    {
                        case 0:
                            list.Sort(new Comparison<GuildMember>(this.Compared1));
                            break;
                        case 1:
                            list.Sort(new Comparison<GuildMember>(this.Compared2));
                            break;
                        case 2:
                            list.Sort(new Comparison<GuildMember>(this.Compared3));
                            break;
                        case 3:
                            list.Sort(new Comparison<GuildMember>(this.Compared4));
                            break;
                        case 4:
                            list.Sort(new Comparison<GuildMember>(this.Compared5));
                            break;
                        case 5:
                            list.Sort(new Comparison<GuildMember>(this.Compared6));
                            break;
                    }
                }
               
            }
        }
        // Writes back into the same list instance instead of replacing it, and CreatMemberObj
        // reads this list later.
        this.memberInfos.Clear();
        foreach (GuildMember item in list)
        {
            this.memberInfos.Add(item);
        }
        foreach (GuildMember item2 in list2)
        {
            this.memberInfos.Add(item2);
        }
        // 修改箭头指向方向
        this.SetGridArrow();
        // Rows are built in a coroutine, so they are refreshed after this method returns.
        this.StartCoroutine(this.CreatMemberObj());
    }

    /// <summary>
    /// 修改方向标箭头状态
    /// </summary>
    private void SetGridArrow()
    {
        // Walks the arrows by index. It skips unassigned or destroyed sprites and any arrow
        // without a matching GridRule entry, and it writes flip only when it differs from the
        // wanted state.
        for (int i = 0; i < GridArrow.Count; i++)
        {
            UISprite t = GridArrow[i];
            if (t && GridRule.Length > i)
            {
                if (GridRule[i])
                {
                    if (t.flip != UIBasicSprite.Flip.Vertically)
                    {
                        t.flip = UIBasicSprite.Flip.Vertically;
                    }
                }
                else
                {
                    if (t.flip != UIBasicSprite.Flip.Nothing)
                    {
                        t.flip = UIBasicSprite.Flip.Nothing;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns the gap between two times in whole seconds, ignoring direction. Duration drops the
    /// sign and Math.Floor truncates, so a gap of 90.7 seconds either way gives 90.
    /// </summary>
    [DoNotGen]
    private int DateDiff(DateTime DateTime1, DateTime DateTime2)
    {
        TimeSpan timeSpan = new TimeSpan(DateTime1.Ticks);
        TimeSpan timeSpan2 = new TimeSpan(DateTime2.Ticks);
        TimeSpan timeSpan3 = timeSpan.Subtract(timeSpan2).Duration();
        return (int)Math.Floor(timeSpan3.TotalSeconds);
    }

    /// <summary>
    /// Turns a count of seconds since the epoch into a local DateTime. Appending seven zeros
    /// multiplies the count by 10,000,000, the number of 100-nanosecond ticks in a second: "60"
    /// becomes 600000000 ticks, which is one minute. long.Parse throws on a string that is not a
    /// whole number.
    /// </summary>
    [DoNotGen]
    private DateTime GetTime(string timeStamp)
    {
        // The epoch itself is converted to local time, so the sum is in local time as well.
        DateTime dateTime = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
        long ticks = long.Parse(timeStamp + "0000000");
        TimeSpan value = new TimeSpan(ticks);
        return dateTime.Add(value);
    }

    /// <summary>
    /// Listener for message 789. It rebuilds memberInfos from the client's guild entry for
    /// mUnionName, then re-sorts with the stored GridType. It does nothing when the guild is not in
    /// mGuildList or its member table is null, which leaves the current rows unchanged.
    /// </summary>
    [DoNotGen]
    private void GetmUnionMember(object param = null)
	{
        if (Global.mInterClient.mGuildList.ContainsKey(this.mUnionName))
        {
            Dictionary<object, object> mRealMembers = Global.mInterClient.mGuildList[this.mUnionName].mRealMembers;
            if (mRealMembers != null)
            {
                this.memberInfos.Clear();
                // Each value is one member's field table. Fields read with a direct cast such as
                // (int) must hold exactly that boxed type, or unboxing throws
                // InvalidCastException. The Convert.ToInt16 fields accept other numeric types but
                // throw OverflowException outside the short range.
                foreach (Dictionary<object, object> item in mRealMembers.Values)
                {
                    GuildMember guildMember = new GuildMember();
                    guildMember.mRoldId = Convert.ToInt64(item["rollid"]);
                    guildMember.mName = item["nick_name"].ToString();
                    guildMember.mTitle = Convert.ToInt16(item["title"]);
                    guildMember.mOnline = Convert.ToInt16(item["online"]);
                    guildMember.mSex = Convert.ToInt16(item["gender"]);
                    guildMember.mJob = Convert.ToInt16(item["job"]);
                    guildMember.mLevel = Convert.ToInt16(item["level"]);
                    guildMember.mShortName = StringHelper.GetShortName(item["nick_name"].ToString());
                    guildMember.mHeadId = (int)item["headIconID"];
                    guildMember.mHeadBgId = (int)item["frameID"];
                    guildMember.mHistoryDonation = (int)item["historyDonation"];
                    guildMember.weekDonation = (int)item["weekDonation"];
                    guildMember.surplusDonation = (int)item["surplusDonation"];
                    guildMember.mPower = (long)item["power"];
                    guildMember.mNation = (int)item["nation"];
                    guildMember.mJoinTime = (int)item["joinTime"];
                    // Offline members get the seconds elapsed since their last time, and online
                    // members get 0. That 0 is what lets the last-time sort put online members
                    // first.
                    if (guildMember.mOnline == 0)
                    {
                        guildMember.mLastTime = this.DateDiff(DateTime.Now, this.GetTime(((int)item["lasttime"]).ToString()));
                    }
                    else
                    {
                        guildMember.mLastTime = 0;
                    }
                    this.memberInfos.Add(guildMember);
                }
                // Re-applies the stored sort type. For types 0 to 5 that column's flag is inverted
                // first, so the flip inside ReGridMembers keeps its current direction.
                if (this.GridType < this.GridRule.Length)
                {
                    this.GridRule[this.GridType] = !this.GridRule[this.GridType];
                }
                this.ReGridMembers(this.GridType);
                // Recomputed after each refresh, so the dissolve button follows title changes that
                // arrive with the member list. It shows only when the character's guild title is
                // 213.
                this.dissolve_go.SetActive(Global.mInterClient.mMainCharacter.mGuildTitle == 213);
            }
        }
    }

    /// <summary>
    /// Asks for confirmation through the shared confirm window. The dissolve request is sent from
    /// RCallBack, so it goes out only when that callback is invoked.
    /// </summary>
    [DoNotGen]
    private void OnDissolve()
    {
        TipParam tipParam = new TipParam();
        tipParam.Title = Global.GetTip("P&G_M_P&15");
        tipParam.Text = Global.GetTip("DISSOLVE_G_T");
        tipParam.RCallBack = delegate ()
        {
            ModelManager.Instance.Get<GuildSystemViewData>().Send_dissolveBtn();
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam);
    }

    /// <summary>
    /// Uses the same confirmation flow for leaving. The callback checks Global.mInterClient when it
    /// runs, which can be later than this call.
    /// </summary>
    [DoNotGen]
    private void OnClickLeave()
    {
        TipParam tipParam = new TipParam();
        tipParam.Title = Global.GetTip("G_LEAVE_T");
        tipParam.Text = Global.GetTip("G_LEAVE_TIP");
        tipParam.RCallBack = delegate ()
        {
            if (Global.mInterClient != null)
            {
                Global.mInterClient.LeaveGuild();
            }
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam);
    }

    [DoNotGen]
    private void OnClickApply()
    {
        UIManager.GetInstance().Open("applyjoinguildpanel", null, 0, null, null, false, UIManager.UILayerType.Default);
    }

    /// <summary>
    /// Listener for FRESH_RED_POINT. It shows redPoint_go exactly when red point 1077 is set and
    /// ignores the message payload.
    /// </summary>
    [DoNotGen]
    private void FRESH_RED_POINT(object param = null)
    {
        this.redPoint_go.SetActive(RedPointTipsData.HasRedPoint(1077));
    }

    /// <summary>
    /// Hides every pooled row and drops the selection. During Awake the pool is still empty, so
    /// there it only clears selectMember.
    /// </summary>
    [DoNotGen]
    private void ClearMemberInfo()
    {
        for (int i = 0; i < this.itemList.Count; i++)
        {
            Transform transform = this.itemList[i].transform;
            if (transform)
            {
                GameObjectExpand.AFHide(transform.gameObject);
            }
        }
        this.selectMember = null;
    }

    /// <summary>
    /// Unboxes param as an int, so a payload of any other type throws. On 0 it closes every panel
    /// and opens system panel 1284.
    /// </summary>
    [DoNotGen]
    private void GuildStateChange(object param)
    {
        if ((int)param == 0)
        {
            UIManager.GetInstance().CloseAll("");
            SystemOpenUtil.OpenPanel(1284, null, false, null, 0);
        }
    }

    /// <summary>
    /// Hides all pooled rows first, then shows and fills one row per member. It creates new rows
    /// from guildMemberItem_pref under item_tf only when the pool is short, and rows past the
    /// member count stay hidden.
    /// </summary>
    [DoNotGen]
    private IEnumerator CreatMemberObj()
    {
        foreach (guildMemberItemView itemView in this.itemList)
        {
            GameObjectExpand.AFHide(itemView.gameObject);
        }
        int createdCount = 0;
        for (int i = 0; i < this.memberInfos.Count; i++)
        {
            GuildMember memberInfo = this.memberInfos[i];
            guildMemberItemView memberItem;
            if (i < this.itemList.Count)
            {
                memberItem = this.itemList[i];
                GameObjectExpand.AFShow(memberItem.gameObject);
            }
            else
            {
                memberItem = Global.AddWidget<guildMemberItemView>(this.item_tf, this.guildMemberItem_pref);
                this.itemList.Add(memberItem);
            }
            // SetInfo receives the display index as well as the member.
            memberItem.SetInfo(memberInfo, i);
            if (createdCount > 0 && createdCount % 9 == 0)
            {
                yield return WaitForSecondsCache.WaitForSeconds_01;
            }
        }
        // The grid is repositioned once at the end, after every row has been shown and filled.
        this.item_tf.GetComponent<UIGrid>().Reposition();
    }

    /// <summary>
    /// Each GridMemberBy method maps one column to its sort type: level 0, title 1, week 2, now 3,
    /// history 4, online 5.
    /// </summary>
    [DoNotGen]
    private void GridMemberByLevel()
    {
        this.ReGridMembers(0);
    }

    [DoNotGen]
    private void GridMemberByTitle()
    {
        this.ReGridMembers(1);
    }

    [DoNotGen]
    private void GridMemberByWeek()
    {
        this.ReGridMembers(2);
    }

    [DoNotGen]
    private void GridMemberByNow()
    {
        this.ReGridMembers(3);
    }

    [DoNotGen]
    private void GridMemberByHistory()
    {
        this.ReGridMembers(4);
    }

    [DoNotGen]
    private void GridMemberByOnLine()
    {
        this.ReGridMembers(5);
    }

    /// <summary>
    /// Sets up the dissolve visibility, message listeners and red point, then requests the member
    /// list when the character has a guild name. Rows are built later by GetmUnionMember, not here.
    /// </summary>
    [DoNotGen]
    private void Awake()
	{
        this.dissolve_go.SetActive(Global.mInterClient.mMainCharacter.mGuildTitle == 213);
        this.AddListeners();
        this.FRESH_RED_POINT(null);
        this.ClearMemberInfo();
        if (Global.mInterClient)
        {
            if (Global.mInterClient.mMainCharacter != null)
            {
                this.mUnionName = Global.mInterClient.mMainCharacter.mGuildName;
            }
            if (!string.IsNullOrEmpty(this.mUnionName))
            {
                Global.mInterClient.ListGuildMember(this.mUnionName, 101);
            }
        }
        this.AddUIListeners();
    }

    /// <summary>
    /// Undoes AddListeners and closes panels by name, including the appoint and apply panels this
    /// view opens.
    /// </summary>
    [DoNotGen]
    private void OnDestroy()
    {
        this.RemoveListeners();
        UIManager.GetInstance().Close("guildappointpanel");
        UIManager.GetInstance().Close("guildjoinset");
        UIManager.GetInstance().Close("applyjoinguildpanel");
    }

    /// <summary>
    /// Uses assignment, so each button ends up with this one onClick handler, and calling the
    /// method again replaces the handlers instead of stacking them.
    /// </summary>
    [DoNotGen]
    private void AddUIListeners()
    {
        UIEventListener.Get(this.help_go).onClick = this.HelpClick;
        UIEventListener.Get(this.leave_go).onClick = this.LeaveClick;
        UIEventListener.Get(this.apply_go).onClick = this.ApplyClick;
        UIEventListener.Get(this.online_go).onClick = this.OnlineClick;
        UIEventListener.Get(this.history_go).onClick = this.HistoryClick;
        UIEventListener.Get(this.now_go).onClick = this.NowClick;
        UIEventListener.Get(this.week_go).onClick = this.WeekClick;
        UIEventListener.Get(this.office_go).onClick = this.OfficeClick;
        UIEventListener.Get(this.lv_go).onClick = this.LvClick;
        UIEventListener.Get(this.dissolve_go).onClick = this.DissolveClick;
    }

    [DoNotGen]
    private void AddListeners()
    {
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(this.FRESH_RED_POINT));
        MsgDispatch.AddListener(789, new Action<object>(this.GetmUnionMember));
        MsgDispatch.AddListener("Guild_OnClickAppoint", new Action<object>(this.OnClickAppoint));
    }

    /// <summary>
    /// Passes new delegates built from the same instance methods. .NET delegates with the same
    /// target and method compare equal, and removal by value relies on that.
    /// </summary>
    [DoNotGen]
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(this.FRESH_RED_POINT));
        MsgDispatch.RemoveListener(789, new Action<object>(this.GetmUnionMember));
        MsgDispatch.RemoveListener("Guild_OnClickAppoint", new Action<object>(this.OnClickAppoint));
    }

    public void DissolveClick(GameObject go)
	{
        this.PlaySound();
        this.OnDissolve();
    }

    public void HelpClick(GameObject go)
    {
        this.PlaySound();
        Global.ShowHelp(224);
    }

    public void LeaveClick(GameObject go)
    {
        this.PlaySound();
        this.OnClickLeave();
    }

    public void ApplyClick(GameObject go)
    {
        this.PlaySound();
        this.OnClickApply();
    }

    /// <summary>
    /// Column clicks sort before playing the sound, and clicking the same header again reverses the
    /// order.
    /// </summary>
    public void OnlineClick(GameObject go)
    {
        this.GridMemberByOnLine();
        this.PlaySound();
    }

    public void HistoryClick(GameObject go)
    {
        this.GridMemberByHistory();
        this.PlaySound();
    }

    public void NowClick(GameObject go)
    {
        this.GridMemberByNow();
        this.PlaySound();
    }

    public void WeekClick(GameObject go)
    {
        this.GridMemberByWeek();
        this.PlaySound();
    }

    public void OfficeClick(GameObject go)
    {
        this.GridMemberByTitle();
        this.PlaySound();
    }

    public void LvClick(GameObject go)
    {
        this.GridMemberByLevel();
        this.PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Runs before Awake, so the lists and GridRule exist when Awake and the first message use
    /// them. GridRule starts with the title and last-time flags true; a type 6 sort later sets the
    /// title flag to false.
    /// </summary>
    public GuildMemberPanelView()
    {
        this.memberInfos = new List<GuildMember>();
        this.itemList = new List<guildMemberItemView>();
        this.minItemNum = 6;
        this.mUnionName = "";
        this.GridRule = new bool[]
        {
            false,
            true,
            false,
            false,
            false,
            true
        };
    }
}
