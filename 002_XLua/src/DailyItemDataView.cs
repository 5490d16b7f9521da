/*
 * Shows one row of a daily-activity list in an NGUI window, filled from either an ActivitywindowDB
 * record (page type 0) or a bigdealDB record (page type 1). A caller first passes a record through
 * SetActivityWindowDB or SetBigDealDB, which stores it and runs InitDefault to draw the icon,
 * name, open-time text and buttons. Later, SetState or SetLimitLabel pass in a "done/total"
 * progress string that sets taskState, ComNum and AllNum. ChangeTask then uses the player's level,
 * taskState and isMiaoRenWu to decide which of the join, finished and instant-finish buttons and
 * the red point are visible. Clicks go out as MsgDispatch messages or a Lua message, and the row
 * answers red-point refresh broadcasts while it exists.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using InterMsg;
using AllaNor;

/// <summary>
/// The public widget fields are used without null checks, so each must be assigned before a setter
/// runs.
/// </summary>
public class DailyItemDataView : MonoBehaviour {
    public UILabel label_btnGoIn_lbl;
    public UISprite sprite_IconBg_spr;
    public UITexture icon_tex;
    public UILabel label_ActivityName_lbl;
    public UISprite sprite_State_spr;
	public UILabel label_State_lbl;
	public UILabel label_Num_lbl;
	public UILabel label_Active_lbl;
	public UISprite redPoint_spr;

    public UISprite sprite_Bg;
    public UISprite tf_Btn;

    public UILabel label_OpenLv;
    public GameObject JoinBtn;
    public GameObject Accomplish;
    public GameObject OnKeyAccomBtn;

    /// <summary>
    /// Sprite names for the state badge of type-0 rows, indexed by the record's _drop_tips minus
    /// one; a _drop_tips past the end falls back to the first entry, e.g. with three names a value
    /// of 5 gives index 4, which is out of range, so index 0 is used.
    /// </summary>
    public List<string> stateSprites_lists = new List<string>();

    /// <summary>
    /// Only the record matching mType is read by the type-specific branches; the null tests on
    /// mActivityWindowDB in SetRedPoint, SetLimitLabel and StateSpecialDealWitch rely on it staying
    /// null for type-1 rows.
    /// </summary>
    public ActivitywindowDB mActivityWindowDB;
    public bigdealDB mbigdealDB;

	/// <summary>
	/// Last nDisState passed to SetState; stays -1 until then.
	/// </summary>
	public int mState = -1;
    /// <summary>
    /// Stays -1 until one of the two setters runs. 0 selects the ActivitywindowDB branches and 1
    /// the bigdealDB branches. Any other value skips the type-specific work in InitDefault,
    /// ChangeTask and SetState.
    /// </summary>
    public int mType = -1;

    public int taskState;           //秒任务 0代表任务未完成 1代表任务已完成 2代表任务不计数

    public bool isMiaoRenWu;        //判断是否秒任务， 秒任务特有处理
    public bool isTaskComplete;     //任务完成
    public int MianZuoNum;          //秒的任务个数
    public int MianZuoID;           //秒的ITEM 的id
    public UILabel XiaoHaoMianzuo;
    /// <summary>
    /// ComNum and AllNum come from a "done/total" string parsed by SetState or SetLimitLabel.
    /// MiaorenWuSet multiplies the per-run item cost by AllNum - ComNum, so before the first
    /// progress update both are 0 and the cost reads 0.
    /// </summary>
    private int ComNum;             //完成的次数
    private int AllNum;             //全部要完成的次数
    public int activityID;          //活动ID
    public UITexture Houb_tex;

    /// <summary>
    /// The i_npcModelId and s_* fields cache the display values chosen by InitDefault, so ClickItem
    /// can send them later without reading the record again.
    /// </summary>
    private int i_npcModelId;
    private string s_npcName;
    private string s_activityName;
    private string s_activityTime;
    private string s_activityContent;
    private string s_activityReward;
    private string s_activityLevel;
    private string s_activityType;
    private string s_activityHouYueDu;
    private string s_tempNpc;

    private void AddUIListeners()
    {
    }

    /// <summary>
    /// Awake adds this subscription and OnDestroy removes it, tying the red-point callback to the
    /// component's lifetime.
    /// </summary>
    private void AddListeners()
    {
        //红点刷新
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, OnRedPointFresh);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, OnRedPointFresh);
    }

    void Awake(){
		AddListeners();
	}

	void OnDestroy () {
		RemoveListeners();
	}

    /// <summary>
    /// Returns mType, which is -1 before a setter has run.
    /// </summary>
    public int GetPageType()
    {
        return mType;
    }

    /// <summary>
    /// The broadcast parameter is ignored; only a row whose _RedUid is 107210 changes, see
    /// FreshRedPoint.
    /// </summary>
    private void OnRedPointFresh(object param)
    {
        FreshRedPoint();
    }

    /// <summary>
    /// Stores the record, copies its _id into activityID and redraws the whole row through
    /// InitDefault. Pass type 0 here, since only the type-0 branches read mActivityWindowDB.
    /// </summary>
    public void SetActivityWindowDB(ActivitywindowDB db, int type)
    {
        mActivityWindowDB = db;
        activityID = mActivityWindowDB._id;
        mType = type;

        InitDefault();
    }

    /// <summary>
    /// Counterpart of SetActivityWindowDB for a bigdealDB record, used with type 1. mType must be
    /// stored before InitDefault, because every step after this switches on it.
    /// </summary>
    public void SetBigDealDB(bigdealDB db, int type)
    {
        mbigdealDB = db;
        mType = type;
        activityID = mbigdealDB._id;

        InitDefault();
    }

    /// <summary>
    /// Redraws the row from the stored record for the current mType, then runs follow-up steps in a
    /// fixed order. InitDefaultHof can replace the state label written here. MiaorenWuSet sets the
    /// buttons of instant-finish rows. ChangeTask applies the level gate and completion state last,
    /// so its choices win.
    /// </summary>
    private void InitDefault()
    {
        switch (mType)
        {
            //活动
            case 0:
                {
                    this.SetRedPoint();

                    // The background frame comes from the record's quality, and the name gets the
                    // matching color prefix from GetEffectLabelColor.
                    EquipUtil.SetItemQua(this.sprite_IconBg_spr, mActivityWindowDB._quality, 68);
                    this.LoadIcon(mActivityWindowDB._icon);
                    this.label_ActivityName_lbl.text = EquipUtil.GetEffectLabelColor(mActivityWindowDB._quality) + mActivityWindowDB._name;
                    this.label_btnGoIn_lbl.text = Global.GetTip("A_go_to");
                    Global.SetGrey(this.tf_Btn, this.label_btnGoIn_lbl, false, false, UILabel.Effect.None);
                    // Picks the badge sprite with the index-or-first rule described at
                    // stateSprites_lists.
                    if (mActivityWindowDB._drop_tips - 1 >= stateSprites_lists.Count)
                    {
                        this.sprite_State_spr.spriteName = stateSprites_lists[0];
                    }
                    else
                    {
                        this.sprite_State_spr.spriteName = stateSprites_lists[mActivityWindowDB._drop_tips - 1];
                    }
                    // The badge shows only when the Global.dic_DropTips text for this _drop_tips
                    // is non-empty; the same text becomes the state label.
                    this.sprite_State_spr.gameObject.SetActive(Global.dic_DropTips[mActivityWindowDB._drop_tips] != "");
                    this.label_State_lbl.text = Global.dic_DropTips[mActivityWindowDB._drop_tips];
                    this.i_npcModelId = mActivityWindowDB._npcModelD;
                    this.s_npcName = mActivityWindowDB._npcName;
                    this.s_activityTime = mActivityWindowDB._tim_tips;
                    this.s_activityName = EquipUtil.GetEffectLabelColor(mActivityWindowDB._quality) + mActivityWindowDB._name;
                    this.s_activityContent = mActivityWindowDB._wha_tips;
                    this.s_activityReward = mActivityWindowDB._wot_tips;
                    this.s_activityHouYueDu = mActivityWindowDB._get_tips;
                    this.s_activityLevel = mActivityWindowDB._level;
                    this.s_activityType = mActivityWindowDB._num_tips;
                    this.s_tempNpc = mActivityWindowDB._icon;
                }
                break;

            //大活动
            case 1:
                {
                    // Type-1 rows also write an open-time window into label_Num_lbl and the
                    // record's description into label_Active_lbl.
                    EquipUtil.SetItemQua(this.sprite_IconBg_spr, mbigdealDB._quality, 68);
                    this.LoadIcon(mbigdealDB._icon);
                    this.label_ActivityName_lbl.text = EquipUtil.GetEffectLabelColor(mbigdealDB._quality) + mbigdealDB._name;
                    //开放时间
                    if (mbigdealDB._open_time.Contains("#"))
                    {
                        // An _open_time containing '#' needs at least three '#'-separated parts.
                        // Part 0 starts with "day" or "week" before any ':'. Part 1 holds the
                        // daily start times and part 2 the weekly ones, each list separated by
                        // '|'. Fewer parts, or another type word, leave label_Num_lbl as it was.
                        string[] open_times = mbigdealDB._open_time.Split('#');
                        if (open_times.Length > 2)
                        {
                            string[] open_type = open_times[0].Split(':');
                            if (open_type.Length > 0)
                            {
                                string[] times = null;
                                if (open_type[0].Equals("day"))
                                {
                                    //每日
                                    times = open_times[1].Split('|');
                                }
                                else if (open_type[0].Equals("week"))
                                {
                                    //每周
                                    times = open_times[2].Split('|'); ;
                                }
                                if (times != null)
                                {
                                    // A single start time is shown with the whole _end_time
                                    // string, e.g. "20:00" and "22:00" give "20:00-22:00" inside
                                    // the color tags.
                                    if (times.Length == 1)
                                    {
                                        label_Num_lbl.text = StringHelper.BuildString("[A34D2F]", times[0], "-", mbigdealDB._end_time, "[-]");
                                    }
                                    else
                                    {
                                        //计算最接近的时刻
                                        int hour = DateTime.Now.Hour;
                                        int minute = DateTime.Now.Minute;
                                        // startHour -1 means no window has been picked yet.
                                        int startHour = -1;
                                        int startMinute = 0;
                                        int endHour = 0;
                                        int endMinute = 0;
                                        bool isAllDayOpen = false;
                                        // Each start time i is paired with the i-th '#'-part of
                                        // _end_time, read as "HH:MM". The first parsed window is
                                        // the default pick. A started window replaces it only if
                                        // it hasn't ended. A future window replaces it if the
                                        // current pick has ended or starts later. Example: starts
                                        // 10:00|14:00|20:00, ends 12:00#16:00#22:00. At 15:30 the
                                        // 14:00 window gives 14:00-16:00. At 17:00 both earlier
                                        // windows have ended, so 20:00-22:00 is picked. At 09:00
                                        // the default 10:00-12:00 stays.
                                        for (int i = 0; i < times.Length; ++i)
                                        {
                                            string[] v = times[i].Split(':');
                                            // Entries without ':' are skipped, so they never
                                            // become the pick.
                                            if (v.Length > 1)
                                            {
                                                int curHour = StringExpand.AFToInt(v[0]);
                                                int curMinute = StringExpand.AFToInt(v[1]);
                                                int curEndHour = 0;
                                                int curEndMinute = 0;
                                                string[] endTime = mbigdealDB._end_time.Split('#')[i].Split(':');
                                                if (endTime.Length > 1)
                                                {
                                                    curEndHour = StringExpand.AFToInt(endTime[0]);
                                                    curEndMinute = StringExpand.AFToInt(endTime[1]);
                                                }
                                                //如果第一个
                                                if (startHour == -1)
                                                {
                                                    startHour = curHour;
                                                    startMinute = curMinute;
                                                    endHour = curEndHour;
                                                    endMinute = curEndMinute;
                                                }
                                                //如果已经开始了
                                                if (hour > curHour || (hour == curHour && minute >= curMinute))
                                                {
                                                    //如果是全天开启
                                                    if (curHour == 0 && curMinute == 0
                                                        && curEndHour == 24 && curEndMinute == 0)
                                                    {
                                                        // A started window from 00:00 to 24:00 ends the
                                                        // scan. The label shows the all-day tip instead of a
                                                        // range, and isAllDayOpen stops the formatted range
                                                        // below from overwriting it.
                                                        isAllDayOpen = true;
                                                        label_Num_lbl.text = "[927A71FF]" + Global.GetTip("D_I_D_11303");
                                                        break;
                                                    }
                                                    else if (curEndHour > hour
                                                        || (curEndHour == hour && curEndMinute > minute))
                                                    {
                                                        // A started window counts only while the current
                                                        // time is before its end; an ended one leaves the
                                                        // existing pick in place.
                                                        startHour = curHour;
                                                        startMinute = curMinute;
                                                        endHour = curEndHour;
                                                        endMinute = curEndMinute;
                                                    }
                                                }
                                                else if (hour < curHour || (hour == curHour && minute < curMinute))
                                                {
                                                    // A window yet to start replaces the pick when the
                                                    // pick has already ended, or when the pick starts
                                                    // later than it, which keeps the earliest upcoming
                                                    // window even if the list is out of order.
                                                    if (endHour < hour || (endHour == hour && endMinute <= minute)
                                                        || startHour > curHour
                                                        || (startHour == curHour && startMinute > curMinute))
                                                    {
                                                        startHour = curHour;
                                                        startMinute = curMinute;
                                                        endHour = curEndHour;
                                                        endMinute = curEndMinute;
                                                    }
                                                }
                                            }
                                        }
                                        if (!isAllDayOpen)
                                        {
                                            // Each part is zero-padded to two digits, e.g. 9:05 to
                                            // 12:00 prints "09:05-12:00".
                                            string start_hour = startHour >= 10 ? startHour.ToString() : "0" + startHour.ToString();
                                            string start_minute = startMinute >= 10 ? startMinute.ToString() : "0" + startMinute.ToString();
                                            string end_hour = endHour >= 10 ? endHour.ToString() : "0" + endHour.ToString();
                                            string end_minute = endMinute >= 10 ? endMinute.ToString() : "0" + endMinute.ToString();

                                            label_Num_lbl.text = StringHelper.BuildString("[A34D2F]", start_hour, ":", start_minute, "-", end_hour, ":", end_minute,"[-]");
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without '#', _open_time and _end_time are shown as stored, joined by
                        // '-'.
                        label_Num_lbl.text = StringHelper.BuildString("[A34D2F]", mbigdealDB._open_time, "-", mbigdealDB._end_time, "[-]");
                    }
                    
                    this.label_Active_lbl.text = mbigdealDB._dailyItemDesp;
                    
                    // The red point and state label are cleared here for SetState to set again
                    // from the server state; the badge follows whether the label is empty.
                    this.redPoint_spr.gameObject.SetActive(false);
                    this.label_State_lbl.text = "";
                    this.label_btnGoIn_lbl.text = Global.GetTip("A_go_to");
                    Global.SetGrey(this.tf_Btn, this.label_btnGoIn_lbl);
                    this.sprite_State_spr.gameObject.SetActive(this.label_State_lbl.text != "");
                    this.i_npcModelId = mbigdealDB._npcModelD;
                    this.s_npcName = mbigdealDB._npcName;
                    this.s_activityName = EquipUtil.GetEffectLabelColor(mbigdealDB._quality) + mbigdealDB._name;
                    this.s_activityContent = mbigdealDB._hLt_talk;
                    this.s_activityReward = mbigdealDB._reward;
                    this.s_tempNpc = mbigdealDB._icon;
                    this.s_activityTime = mbigdealDB._time;
                    // Numeric record fields are turned into strings for the ClickItem payload.
                    this.s_activityHouYueDu = mbigdealDB._single_point.ToString();
                    this.s_activityLevel = mbigdealDB._level.ToString();
                    this.s_activityType = mbigdealDB._num_tips;
                }
                break;
        }

        this.InitDefaultHof(mType);
        this.MiaorenWuSet();
        this.ChangeTask();
    }

    /// <summary>
    /// Rewrites the open-time and description labels of a type-1 row, using the same window
    /// selection as InitDefault. ChangeTask calls it for a row at its level with taskState 1,
    /// replacing any progress text that SetState or SetLimitLabel wrote. Any other mType does
    /// nothing.
    /// </summary>
    private void CompleteStateLabShow()
    {
        
        if (mType == 1)
        {

            if (mbigdealDB._open_time.Contains("#"))
            {
                string[] open_type_open_time = mbigdealDB._open_time.Split('#');
                if (open_type_open_time.Length > 2)
                {
                    string[] open_type = open_type_open_time[0].Split(':');
                    if (open_type.Length > 0)
                    {
                        string[] times = null;
                        if (open_type[0].Equals("day"))
                        {
                            //每日
                            times = open_type_open_time[1].Split('|');
                        }
                        else if (open_type[0].Equals("week"))
                        {
                            //每周
                            times = open_type_open_time[2].Split('|');
                        }
                        if (times != null)
                        {
                            if (times.Length == 1)
                            {
                                this.label_Num_lbl.text = StringHelper.BuildString("[A34D2F]", times[0], "-", mbigdealDB._end_time, "[-]");
                            }
                            else
                            {
                                //计算最接近的时刻
                                int hour = DateTime.Now.Hour;
                                int minute = DateTime.Now.Minute;
                                int startHour = -1;
                                int startMinute = 0;
                                int endHour = 0;
                                int endMinute = 0;
                                bool isAllDayOpen = false;
                                for (int i = 0; i < times.Length; ++i)
                                {
                                    string[] v = times[i].Split(':');
                                    if (v.Length > 1)
                                    {
                                        int curHour = StringExpand.AFToInt(v[0]);
                                        int curMinute = StringExpand.AFToInt(v[1]);
                                        int curEndHour = 0;
                                        int curEndMinute = 0;
                                        // Same pairing of the i-th start with the i-th '#'-part of
                                        // _end_time as in InitDefault.
                                        string[] endTime = mbigdealDB._end_time.Split('#')[i].Split(':');
                                        if (endTime.Length > 1)
                                        {
                                            curEndHour = StringExpand.AFToInt(endTime[0]);
                                            curEndMinute = StringExpand.AFToInt(endTime[1]);
                                        }
                                        //如果第一个
                                        if (startHour == -1)
                                        {
                                            startHour = curHour;
                                            startMinute = curMinute;
                                            endHour = curEndHour;
                                            endMinute = curEndMinute;
                                        }
                                        //如果已经开始了
                                        if (hour > curHour || (hour == curHour && minute >= curMinute))
                                        {
                                            //如果是全天开启
                                            if (curHour == 0 && curMinute == 0
                                                && curEndHour == 24 && curEndMinute == 0)
                                            {
                                                isAllDayOpen = true;
                                                // Unlike InitDefault, the all-day tip here uses the
                                                // same color prefix as the time ranges.
                                                label_Num_lbl.text = "[A34D2F]" + Global.GetTip("D_I_D_11303");
                                                break;
                                            }
                                            else if (curEndHour > hour
                                                || (curEndHour == hour && curEndMinute > minute))
                                            {
                                                startHour = curHour;
                                                startMinute = curMinute;
                                                endHour = curEndHour;
                                                endMinute = curEndMinute;
                                            }
                                        }
                                        else if (hour < curHour || (hour == curHour && minute < curMinute))
                                        {
                                            if (endHour < hour || (endHour == hour && endMinute <= minute)
                                                || startHour > curHour
                                                || (startHour == curHour && startMinute > curMinute))
                                            {
                                                startHour = curHour;
                                                startMinute = curMinute;
                                                endHour = curEndHour;
                                                endMinute = curEndMinute;
                                            }
                                        }
                                    }
                                }
                                if (!isAllDayOpen)
                                {
                                    string start_hour = startHour >= 10 ? startHour.ToString() : "0" + startHour.ToString();
                                    string start_minute = startMinute >= 10 ? startMinute.ToString() : "0" + startMinute.ToString();
                                    string end_hour = endHour >= 10 ? endHour.ToString() : "0" + endHour.ToString();
                                    string end_minute = endMinute >= 10 ? endMinute.ToString() : "0" + endMinute.ToString();

                                    label_Num_lbl.text = StringHelper.BuildString("[A34D2F]", start_hour, ":", start_minute, "-", end_hour, ":", end_minute, "[-]");
                                }

                            }
                        }
                    }
                }
            }
            else
            {
                this.label_Num_lbl.text = StringHelper.BuildString("[A34D2F]", mbigdealDB._open_time, "-", mbigdealDB._end_time,"[-]");
            }
            this.label_Active_lbl.text = mbigdealDB._dailyItemDesp;
        }
    }

    /// <summary>
    /// The parameter shadows the field with the same value. For a type-0 record with _drop_tips 12,
    /// the dic_DropTips text is replaced by the C_union tip; the badge visibility set earlier is
    /// left alone.
    /// </summary>
    private void InitDefaultHof(int mType)
    {
        if (mType == 0)
        {
            if (mActivityWindowDB._drop_tips == 12)
            {
                this.label_State_lbl.text = Global.GetTip("C_union");
            }

            
        }
    }

    /// <summary>
    /// Applies a server display state to a type-1 row and ignores type-0 rows. nDisState picks the
    /// state label and button: 2 and 3 show a tip, 1 and 4 leave the label empty, and 0 relabels
    /// the button with IS_OVER and greys it with the extra true flag. Then strLeftText, either a
    /// "done/total" count or the F_no_limit tip, sets taskState and the progress fields before
    /// ChangeTask refreshes the buttons.
    /// </summary>
    public void SetState(Activitywindow.DisplayInfo state)
    {
		mState = state.nDisState;
        if(mType == 1)
        {            
            // The red point starts from the record's _redPoint key; the branches below can only
            // hide it.
            this.redPoint_spr.gameObject.SetActive(RedPointTipsData.HasRedPoint(mbigdealDB._redPoint));
            switch (mState)
            {
                case 2:
                    this.label_State_lbl.text = Global.GetTip("B_F_I_1");
                    this.label_btnGoIn_lbl.text = Global.GetTip("A_go_to");
                    Global.SetGrey(this.tf_Btn, this.label_btnGoIn_lbl);
                    break;
                case 3:
                    this.label_State_lbl.text = Global.GetTip("IS_Prepare");
                    this.label_btnGoIn_lbl.text = Global.GetTip("A_go_to");
                    Global.SetGrey(this.tf_Btn, this.label_btnGoIn_lbl);
                    break;
                case 1:
                    this.label_State_lbl.text = "";
                    this.label_btnGoIn_lbl.text = Global.GetTip("A_go_to");
                    Global.SetGrey(this.tf_Btn, this.label_btnGoIn_lbl);                    
                    break;
                case 4:
                    this.label_State_lbl.text = "";
                    this.label_btnGoIn_lbl.text = Global.GetTip("A_go_to");
                    Global.SetGrey(this.tf_Btn, this.label_btnGoIn_lbl);
                    break;
                case 0:
                    this.label_State_lbl.text = "";
                    this.label_btnGoIn_lbl.text = Global.GetTip("IS_OVER");
                    Global.SetGrey(this.tf_Btn, this.label_btnGoIn_lbl, true);
                    break;
            }
            //当前状态为秒任务 秒任务情况 与其他进行区别 目前秒任务走 秒任务的通道
            if (isMiaoRenWu)             //秒任务
            {
                //判断秒任务状态 ，是否完成了
                if (state != null)
                {
                    // Instant-finish rows replace the open-time text with the progress and
                    // right-hand text, each after its own prefix.
                    label_Num_lbl.text = "[84675D]" +
                                         Global.GetTip("D_I_D_11305") +
                                         "[-]" +
                                         "[A34D2F]" +
                                         state.strLeftText +
                                         "[-]";
                    label_Active_lbl.text = "[84675D]" + Global.GetTip("D_I_D_11306") +
                                            "[-]" + 
                                            "[A34D2F]" +
                                            state.strRightText + 
                                            "[-]";
                }

                // "No limit" counts as 0 done of 1, so MiaorenWuSet charges one run's items;
                // taskState isn't touched here.
                if (state.strLeftText.Equals(Global.GetTip("F_no_limit")))
                {
                    this.ComNum = 0;
                    this.AllNum = 1;
                }
                else
                {
                    // The text must be two integers around '/', since int.Parse throws otherwise.
                    // "5/5" marks the task finished and keeps the old ComNum and AllNum, while
                    // "3/5" stores 3 and 5.
                    string[] ss = state.strLeftText.Split('/');
                    if (int.Parse(ss[0]) >= int.Parse(ss[1]))
                    {
                        this.taskState = 1;
                        GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
                    }
                    else
                    {
                        this.taskState = 0;
                        this.ComNum = int.Parse(ss[0]);
                        this.AllNum = int.Parse(ss[1]);
                    }
                }

                // The red point is hidden for every instant-finish row, whatever the progress.
                GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
            }
            else            //非 秒任务
            {
                // isCounted guards the parsing; text that isn't two integers around '/' keeps
                // taskState at its previous value.
                string[] ss = state.strLeftText.Split('/');
                int doneNum = 0;
                int totalNum = 0;
                bool isCounted = ss.Length > 1 && int.TryParse(ss[0], out doneNum) && int.TryParse(ss[1], out totalNum);
                if (state.strLeftText.Equals(Global.GetTip("F_no_limit")))
                {
                    this.taskState = 2;     //没有数量限制
                }
                //完成了
                else if (isCounted && doneNum >= totalNum)
                {
                    // A total of 0, e.g. "0/0", means there is nothing to count, so it's treated
                    // as no limit rather than finished.
                    if (int.Parse(ss[1]) == 0)
                    {
                        this.taskState = 2;     //没有数量限制
                    }
                    else
                    {
                        this.taskState = 1;
                        GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
                    }
                }
                //没有完成
                else if (isCounted)
                {
                    // E.g. "3/5" gives taskState 0, ComNum 3 and AllNum 5. The red point is hidden
                    // unless the display state is 2 or the record has a nonzero _redPoint key.
                    this.taskState = 0;
                    this.ComNum = int.Parse(ss[0]);
                    this.AllNum = int.Parse(ss[1]);
                    if (state.nDisState != 2 && mbigdealDB._redPoint == 0)
                    {
                        GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
                    }
                }
            }
            // ChangeTask redraws the buttons for the new taskState, and the badge is then shown
            // only when the state label has text.
            this.ChangeTask();
            this.sprite_State_spr.gameObject.SetActive(this.label_State_lbl.text != "");
        }
    }

    /// <summary>
    /// 秒任务界面设置
    /// </summary>
    public void MiaorenWuSet()
    {
        // Instant-finish rows show OnKeyAccomBtn in place of both the join button and the finished
        // marker.
        if (isMiaoRenWu)
        {
            GameObjectExpand.AFShow(this.OnKeyAccomBtn);
            GameObjectExpand.AFHide(this.Accomplish);
            GameObjectExpand.AFHide(this.JoinBtn);
            string[] MiaoZuoStr = null;
            if (mType == 0)
            {
                // _miaotask_item is "itemId;countPerRun"; with fewer than two parts, MianZuoID,
                // MianZuoNum and the cost label stay unchanged.
                MiaoZuoStr = mActivityWindowDB._miaotask_item.Split(';');
            }
            else if (mType == 1)
            {
                MiaoZuoStr = mbigdealDB._miaotask_item.Split(';');
            }
            if (MiaoZuoStr.Length >= 2)
            {
                this.MianZuoID = int.Parse(MiaoZuoStr[0]);
                // The cost scales with the remaining runs, e.g. "1001;2" with progress 3/5 gives
                // MianZuoID 1001 and MianZuoNum 2 × (5 − 3) = 4.
                this.MianZuoNum = int.Parse(MiaoZuoStr[1]) * (AllNum - this.ComNum);
                this.XiaoHaoMianzuo.text = MianZuoNum.ToString();
                // The required item's icon loads into Houb_tex from the goods icon path plus the
                // id, the same way LoadIcon fills icon_tex.
                UITextureParam texturePara = new UITextureParam(this.Houb_tex.gameObject);
                texturePara.texturePath = AssetsManager.data_GoodIconPath + MianZuoID;
                texturePara.texture = this.Houb_tex;
                UITextureManager.Instance.LoadTexture(texturePara);
            }
            GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
        }
        else
        {
            // For other rows only taskState decides: 1 shows the finished marker, any other value
            // shows the join button.
            GameObjectExpand.AFHide(this.OnKeyAccomBtn);
            //没有完成
            if (this.taskState != 1)
            {
                GameObjectExpand.AFHide(this.Accomplish);
                GameObjectExpand.AFShow(this.JoinBtn);
            }
            //已经完成
            else
            {
                GameObjectExpand.AFShow(this.Accomplish);
                GameObjectExpand.AFHide(this.JoinBtn);
            }
        }
    }

    /// <summary>
    /// 设置完成状态显示
    /// </summary>
    /// <param name="info"></param>
    public void SetLimitLabel(Activitywindow.DisplayInfo info)
    {
        // Unlike SetState, this runs for either page type, with strLeftText as a "done/total"
        // count or the F_no_limit tip.
        if (info != null)
        {
            label_Num_lbl.text = "[84675D]" +
                                 Global.GetTip("D_I_D_11305") +
                                 "[-]" +
                                 "[A34D2F]" +
                                 info.strLeftText +
                                 "[-]";
            label_Active_lbl.text = "[84675D]" + Global.GetTip("D_I_D_11306") +
                                    "[-]" +
                                    "[A34D2F]" +
                                    info.strRightText +
                                    "[-]";
        }

        // No limit sets taskState 2 and progress 0 of 1, so an instant-finish cost is one run's
        // items, and hides the red point.
        if (info.strLeftText.Equals(Global.GetTip("F_no_limit")))
        {
            this.taskState = 2;
            GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
            this.ComNum = 0;
            this.AllNum = 1;
        }
        else
        {
            // The locals ComNum and AllNum shadow the fields, and only an unfinished count is
            // copied back. E.g. "2/3" stores 2 and 3 and shows the red point, "3/3" sets taskState
            // 1 and hides it, and text that doesn't parse changes nothing.
            string[] Counting = info.strLeftText.Split('/');
            int ComNum = 0;
            int AllNum = 0;
            if (Counting.Length > 1 && int.TryParse(Counting[0], out ComNum) && int.TryParse(Counting[1], out AllNum))
            {
                if (ComNum >= AllNum)
                {
                    this.taskState = 1;
                    GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
                }
                else
                {
                    this.taskState = 0;
                    this.ComNum = ComNum;
                    this.AllNum = AllNum;
                    GameObjectExpand.AFShow(this.redPoint_spr.gameObject);
                }
            }
        }
        // The buttons are refreshed before the overrides below; ChangeTask can hide the red point
        // for a row under its level, and the 107210 branch can show it again.
        this.ChangeTask();

        if (mActivityWindowDB != null)
        {
            // Two _RedUid values override the count-based red point: for 107221 it's hidden when
            // Global.IsHaveWoXinChangDanTask returns false, and for 107210 it follows
            // RedPointTipsData alone.
            if (mActivityWindowDB._RedUid == 107221)
            {
                if (!Global.IsHaveWoXinChangDanTask())
                {
                    GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
                }
            }

            if (mActivityWindowDB._RedUid == 107210)
            {
                if(RedPointTipsData.HasRedPoint(mActivityWindowDB._RedUid))
                {
                    GameObjectExpand.AFShow(this.redPoint_spr.gameObject);
                }
                else
                {
                    GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
                }
            }
        }
    }

    /// <summary>
    /// Sets button visibility from the level gate and taskState, and is called at the end of
    /// InitDefault, SetState and SetLimitLabel. Type 0 parses its level from a string, while type 1
    /// reads it as a number. Below the level, all three buttons and the red point are hidden and
    /// label_OpenLv shows the RiChang_OpenTask tip filled from Global.GetTotalLevelString.
    /// StateSpecialDealWitch runs last, so its panel-specific override wins.
    /// </summary>
    public void ChangeTask()
    {
        if (mType == 0)
        {
            if (Global.mInterClient.mMainCharacter.mLevel >= StringExpand.AFToInt(mActivityWindowDB._level))
            {
                this.label_OpenLv.text = "";
                if (this.isMiaoRenWu)
                {
                    // For instant-finish type-0 rows, MiaorenWuSet picks the buttons and
                    // recomputes the item cost from the current progress.
                    this.MiaorenWuSet();
                }
                else if (this.taskState == 1)
                {
                    GameObjectExpand.AFHide(this.JoinBtn);
                    GameObjectExpand.AFShow(this.Accomplish);
                }
                else
                {
                    GameObjectExpand.AFShow(this.JoinBtn);
                    GameObjectExpand.AFHide(this.Accomplish);
                }
            }
            else
            {
                this.label_OpenLv.text = Global.GetTip("RiChang_OpenTask", new object[]{
                    Global.GetTotalLevelString(StringExpand.AFToInt(mActivityWindowDB._level))});
                GameObjectExpand.AFHide(this.Accomplish);
                GameObjectExpand.AFHide(this.JoinBtn);
                GameObjectExpand.AFHide(this.OnKeyAccomBtn);
                GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
            }
        }
        else if (mType == 1)
        {
            if (Global.mInterClient.mMainCharacter.mLevel >= mbigdealDB._level)
            {
                // The join button is shown first and may be hidden just below once taskState is
                // checked.
                GameObjectExpand.AFShow(this.JoinBtn);
                this.label_OpenLv.text = "";
                if (!this.isMiaoRenWu)
                {
                    if (this.taskState == 1)
                    {
                        GameObjectExpand.AFHide(this.JoinBtn);
                        GameObjectExpand.AFShow(this.Accomplish);
                    }
                    else
                    {
                        GameObjectExpand.AFShow(this.JoinBtn);
                        GameObjectExpand.AFHide(this.Accomplish);

                    }

                    // A finished type-1 row gets its progress labels replaced by the open-time
                    // window and description again.
                    if (this.taskState == 1)
                    {
                        this.CompleteStateLabShow();
                    }

                }
            }
            else
            {
                this.label_OpenLv.text = Global.GetTip("RiChang_OpenTask", new object[]{
                    Global.GetTotalLevelString(mbigdealDB._level)});
                GameObjectExpand.AFHide(this.Accomplish);
                GameObjectExpand.AFHide(this.JoinBtn);
                GameObjectExpand.AFHide(this.OnKeyAccomBtn);
                GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
            }
            // This runs for type 1 only at or above the level requirement, so an instant-finish
            // row keeps its buttons hidden below it.
            if (this.isMiaoRenWu && Global.mInterClient.mMainCharacter.mLevel >= mbigdealDB._level)
            {
                this.MiaorenWuSet();
            }
        }
        this.StateSpecialDealWitch();
    }

    /// <summary>
    /// Type 0 follows the _RedUid key and type 1 the _redPoint key. The first check tests only
    /// whether mActivityWindowDB is set; when mType is 1, the bigdealDB key is applied afterwards
    /// and decides.
    /// </summary>
    public void SetRedPoint()
    {
        if (mActivityWindowDB != null)
        {
            if(RedPointTipsData.HasRedPoint(mActivityWindowDB._RedUid))
            {
                GameObjectExpand.AFShow(this.redPoint_spr.gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
            }
        }
        if (mType == 1 && mbigdealDB != null)
        {
            this.redPoint_spr.gameObject.SetActive(RedPointTipsData.HasRedPoint(mbigdealDB._redPoint));
        }
    }

    /// <summary>
    /// Reacts to the refresh broadcast only for the _RedUid that SetLimitLabel also treats
    /// specially; other rows keep their red point until they are redrawn.
    /// </summary>
    private void FreshRedPoint()
    {
        if (mActivityWindowDB != null && mActivityWindowDB._RedUid == 107210)
        {
            if(RedPointTipsData.HasRedPoint(mActivityWindowDB._RedUid))
            {
                GameObjectExpand.AFShow(this.redPoint_spr.gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(this.redPoint_spr.gameObject);
            }
        }
    }

    /// <summary>
    /// Packs the cached display fields into a dictionary keyed by their field names, adds the row
    /// itself under "s_this", and dispatches it as DailyItemData_ClickItem. The values are whatever
    /// the last InitDefault cached.
    /// </summary>
    public void ClickItem()
    {
        var param = new Dictionary<string, object>
        {
            { "i_npcModelId", this.i_npcModelId },
            { "s_activityName", this.s_activityName }, 
		    { "s_activityTime", this.s_activityTime }, 
		    { "s_activityContent", this.s_activityContent }, 
		    { "s_activityReward", this.s_activityReward }, 
		    { "s_npcName", this.s_npcName },
            { "s_this", this },
		    { "s_activityHouYueDu", this.s_activityHouYueDu },
		    { "s_activityLevel", this.s_activityLevel },
		    { "s_activityType", this.s_activityType }
        };

        MsgDispatch.SendMsg("DailyItemData_ClickItem", param, true);
    }

    /// <summary>
    /// 活动特殊处理
    /// </summary>
    private void StateSpecialDealWitch()
    {
        // Only type-0 records are checked by _panelID. For panel 1142, a finished row keeps the
        // join button visible with the A_GoToLooking text instead of the finished marker,
        // overriding the choice ChangeTask just made.
        if (mActivityWindowDB != null)
        {
            switch (mActivityWindowDB._panelID)
            {
                case 1142:
                    if (this.taskState == 1)
                    {
                        GameObjectExpand.AFShow(this.JoinBtn);
                        GameObjectExpand.AFHide(this.Accomplish);
                        this.label_btnGoIn_lbl.text = Global.GetTip("A_GoToLooking");

                    }
                    break;

            }           
        }
    }

    /// <summary>
    /// Plays the open/close sound through Global.OpenCloseSound, as ButtonSound does.
    /// </summary>
    public void PlaySound()
	{
		Global.OpenCloseSound ();
	}

	public void ClickGoIn()
	{
        // Both branches send the row itself as DailyItemData_ClickGoIn.
        if (mActivityWindowDB != null)
        {
            MsgDispatch.SendMsg("DailyItemData_ClickGoIn", this, false);
        }
        else
        {
            MsgDispatch.SendMsg("DailyItemData_ClickGoIn", this, false);
        }
    }
    public void ClickIcon()
    {
        // Shows the tip for the instant-finish item; MianZuoID is 0 until MiaorenWuSet parses one.
        Global.ShowItemTips(this.MianZuoID);
    }

    /// <summary>
    /// Sends the instant-finish request only when the bag holds at least MianZuoNum of item
    /// MianZuoID, and otherwise shows the RiChang_MiaoZuoLin alert. nIsLimitTask is 0 for type 0
    /// and 1 for every other mType, with the matching record's _id as nActivityId, sent through
    /// Global.SendLuaMsg on "activitywindow" with id 500.
    /// </summary>
    public void ClickOnKeyAccmp()
    {
        if (mType == 0)
        {
            if (InterItemDef.GetItemNumInBag(MianZuoID) >= MianZuoNum)
            {
                Activitywindow.C_S_ClickMiaoTask pMsg = new Activitywindow.C_S_ClickMiaoTask();
                pMsg.nIsLimitTask = 0;
                pMsg.nActivityId = mActivityWindowDB._id;
                Global.SendLuaMsg("activitywindow", 500, pMsg);
            }
            else
            {
                Global.Alert(Global.GetTip("RiChang_MiaoZuoLin"), false);
            }
        }
        else
        {
            if (InterItemDef.GetItemNumInBag(MianZuoID) >= MianZuoNum)
            {
                Activitywindow.C_S_ClickMiaoTask pMsg = new Activitywindow.C_S_ClickMiaoTask();
                pMsg.nIsLimitTask = 1;
                pMsg.nActivityId = mbigdealDB._id;
                Global.SendLuaMsg("activitywindow", 500, pMsg);
            }
            else
            {
                Global.Alert(Global.GetTip("RiChang_MiaoZuoLin"), false);
            }
        }
    }

    public void ButtonSound()
	{
		Global.OpenCloseSound ();
	}

    /// <summary>
    /// Builds the texture request for icon_tex from the goods icon path plus the given icon name
    /// and hands it to UITextureManager.
    /// </summary>
    private void LoadIcon(string name)
    {
        UITextureParam texturePara = new UITextureParam(this.icon_tex.gameObject);
        texturePara.texturePath = AssetsManager.data_GoodIconPath + name;
        texturePara.texture = this.icon_tex;
        UITextureManager.Instance.LoadTexture(texturePara);
    }
}
