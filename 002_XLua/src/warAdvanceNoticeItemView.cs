/*
 * Drives one row of a pre-war notice list, showing a camp war, a guild domain war, a guild war
 * sign-up or a princess escort. A public setter fills the row for one war. It stores the record
 * for later clicks, picks the sprites, the help page id and the mType code, works out the timing
 * through SetWarState, and writes the labels. Most paths end in SetUIType, which places the two
 * side labels, applies the layout for that mType and fills the reward grid through ShowAwardItem.
 * Later clicks on the main button go through ItemClick, which chooses its action from the mType
 * and the record stored by the last setter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class warAdvanceNoticeItemView : MonoBehaviour
{
    /// <summary>
    /// Guild rows use this as the effect colour of tip_lbl; camp and escort rows use otherEffCol.
    /// </summary>
    public Color nationEffCol;
    public Color otherEffCol;
    private Country.CampWarStu campWarInfo;
    private Country.GuildDomainWarAdvance guildInfo;
    private Country.EscortPrincessStu escortPrincessInfo;
    /// <summary>
    /// Passed to Global.ShowHelp on a help click. The setters replace this default with 220 for
    /// camp wars, 218 for guild rows and 267 for escorts.
    /// </summary>
    private int helpType = 219;
    /// <summary>
    /// These three flags are written only by SetWarState and describe where the current time falls
    /// in the last window it was given.
    /// </summary>
    private bool warStart;
    private bool warEnd;
    private bool isWarIng;
    /// <summary>
    /// Type code read by the layout, reward and click logic. The setters assign 0 for an own camp
    /// with no record, 2 for a guild domain war, 3 for an escort, 4 for a scheduled camp war and 5
    /// for a guild war sign-up.
    /// </summary>
    public int mType;
    public UIScrollView awardItem_sv;
    public UIGrid awardItem_grid;
    public UILabel otherTip_lbl;
    public UILabel state_lbl;
    public UISprite right_spr;
    public UISprite left_spr;
    public GameObject fight_go;
    public GameObject right_go;
    public UILabel rightTip_lbl;
    public UILabel right_lbl;
    public GameObject left_go;
    public UILabel left_lbl;
    public UILabel leftTip_lbl;
    public UISprite tip_spr;
    public UILabel tip_lbl;
    public GameObject help_go;
    public UISprite icon_spr;
    public GameObject item_go;
    public UILabel btnName_lbl;
    public UILabel time_lbl;
    public UILabel downTip_lbl;
    public GameObject noWar_go;
    public UILabel desp_lbl;
    /// <summary>
    /// Holds the distance of the side labels from the centre, mirrored by SetTextPos. It is
    /// recomputed on every call.
    /// </summary>
    private float max_x;

    /// <summary>
    /// Clears the texts that a setter might not overwrite and hides the button and the versus
    /// group.
    /// </summary>
    private void ResetUI()
    {
        state_lbl.text = "";
        time_lbl.text = "";
        GameObjectExpand.AFHide(item_go);
        otherTip_lbl.text = "";
        downTip_lbl.text = "";
        GameObjectExpand.AFHide(fight_go);
    }

    /// <summary>
    /// The outcome has three states. Before startDT all flags are false. Between the two times
    /// warStart and isWarIng are true. At or after endDT, warStart and warEnd are true.
    /// </summary>
    private void SetWarState(DateTime startDT, DateTime endDT)
    {
        warStart = false;
        warEnd = false;
        isWarIng = false;
        // diff < 0 means now is still before startDT. warStart is therefore true once the start
        // has been reached.
        int diff = DateDiff(DateTime.Now, startDT);
        warStart = diff >= 0;
        if (warStart)
        {
            // This check only runs once the war has started. isWarIng is true while now is still
            // before endDT.
            if (DateDiff(DateTime.Now, endDT) < 0)
            {
                isWarIng = true;
                return;
            }
            warEnd = true;
        }
    }

    /// <summary>
    /// Fills a camp war row. When isMy is true and there is no record, the war window is today's
    /// configured window. When there is a record, it comes from info.
    /// </summary>
    public void SetCampWarInfo(Country.CampWarStu info = null, bool isMy = true)
    {
        campWarInfo = info;
        tip_spr.spriteName = "img_yingzhang1";
        tip_lbl.effectColor = otherEffCol;
        icon_spr.spriteName = "img_longtou";
        icon_spr.MakePixelPerfect();
        helpType = 220;
        // These are configured times of day. Each one is joined to a "yyyy-MM-dd" date string with
        // a space and parsed back into a DateTime.
        string[] warTimes = new string[]
        {
            ModelManager.Instance.Get<DataLibrary.CampSystemPanelViewData>().GetPubDB()._warStartTime,
            ModelManager.Instance.Get<DataLibrary.CampSystemPanelViewData>().GetPubDB()._warEndTime
        };
        DateTime startDT;
        DateTime endDT;
        if (isMy)
        {
            tip_lbl.text = Global.GetTip("N_W_A_T");
            if (info == null)
            {
                downTip_lbl.text = Global.GetTip("NOTICE_T_1");
                startDT = Convert.ToDateTime(StringHelper.BuildString(new object[] { DateTime.Now.ToString("yyyy-MM-dd"), " ", warTimes[0] }));
                endDT = Convert.ToDateTime(StringHelper.BuildString(new object[] { DateTime.Now.ToString("yyyy-MM-dd"), " ", warTimes[1] }));
                SetWarState(startDT, endDT);
                mType = 0;
                state_lbl.text = Global.GetTip("WAR_NONE");
                GameObjectExpand.AFShow(state_lbl.gameObject);
                // During today's war the button is hidden and a tip is shown instead. Otherwise
                // the button is offered.
                if (isWarIng)
                {
                    GameObjectExpand.AFHide(item_go);
                    otherTip_lbl.text = Global.GetTip("N_D_W_T");
                }
                else
                {
                    btnName_lbl.text = Global.GetTip("P&D_P&14");
                    GameObjectExpand.AFShow(item_go);
                }
                SetUIType();
                return;
            }
        }
        // A positive attacker id means a matchup exists. With no matchup, only the layout and
        // rewards are refreshed.
        if (info.attackCountryId > 0)
        {
            // The bottom tip depends on whether the player's nation is the attacker or the
            // defender. For any other nation, the tip set earlier is kept.
            if (info.attackCountryId == Global.mInterClient.mMainCharacter.mNation)
            {
                downTip_lbl.text = Global.GetTip("NOTICE_T_1");
            }
            else if (info.defenseCountryId == Global.mInterClient.mMainCharacter.mNation)
            {
                downTip_lbl.text = Global.GetTip("NOTICE_T_2");
            }
            btnName_lbl.text = Global.GetTip("P&D_P&14");
            // The sign of startTime selects the state. A positive value is a scheduled war day.
            // Zero means the row waits for a matchup. A negative value shows the sign-up state.
            if (info.startTime > 0)
            {
                mType = 4;
                DateTime warDay = TimeFormatHelper.GetDateTimeFrom1970Ticks(info.startTime);
                string startStr = StringHelper.BuildString(new object[] { warDay.ToString("yyyy-MM-dd"), " ", warTimes[0] });
                string endStr = StringHelper.BuildString(new object[] { warDay.ToString("yyyy-MM-dd"), " ", warTimes[1] });
                startDT = Convert.ToDateTime(startStr);
                endDT = Convert.ToDateTime(endStr);
                SetWarState(startDT, endDT);
                left_lbl.text = GetNationName(info.attackCountryId);
                right_lbl.text = GetNationName(info.defenseCountryId);
                btnName_lbl.text = Global.GetTip("BTN_TYPE_10");
                state_lbl.text = Global.GetTip("S_W_TXT");
                // Only the day of the month is compared. A match adds the "today" prefix to the
                // start time; otherwise the day number and the start time go into a format tip.
                if (DateTime.Now.Day == startDT.Day)
                {
                    time_lbl.text = StringHelper.BuildString(new object[] { Global.GetTip("M_D_today"), warTimes[0] });
                }
                else
                {
                    time_lbl.text = Global.GetTip("W_S_T_T", new object[] { startDT.Day, warTimes[0] });
                }
                GameObjectExpand.AFShow(item_go);
                GameObjectExpand.AFShow(fight_go);
            }
            else if (info.startTime == 0)
            {
                state_lbl.text = Global.GetTip("D_W_I");
                GameObjectExpand.AFHide(item_go);
                otherTip_lbl.text = Global.GetTip("W_W_R");
                GameObjectExpand.AFHide(fight_go);
            }
            else
            {
                state_lbl.text = Global.GetTip("W_S_I");
                btnName_lbl.text = Global.GetTip("P&U_I&46");
                GameObjectExpand.AFShow(item_go);
            }
        }
        SetUIType();
    }

    /// <summary>
    /// Returns an empty string when the config table has no row for the id.
    /// </summary>
    private string GetNationName(int key)
    {
        country_baseDB nationDB = JsonDB.Get_country_baseDB(key);
        if (nationDB != null)
        {
            return nationDB._name;
        }
        return "";
    }

    /// <summary>
    /// Returns DateTime1 minus DateTime2 in whole seconds, rounded down. For example, 0.5 s before
    /// the second time gives -1, and 2.7 s after gives 2. A negative result means DateTime1 is
    /// earlier.
    /// </summary>
    private int DateDiff(DateTime DateTime1, DateTime DateTime2)
    {
        TimeSpan span1 = new TimeSpan(DateTime1.Ticks);
        TimeSpan span2 = new TimeSpan(DateTime2.Ticks);
        TimeSpan diff = span1.Subtract(span2);
        return (int)Math.Floor(diff.TotalSeconds);
    }

    /// <summary>
    /// The ally texts are written first. Calling with isMy false skips the branch that would
    /// overwrite tip_lbl, but the bottom tip can still be replaced when the player's nation is the
    /// attacker or the defender.
    /// </summary>
    public void SetAllyCampWarInfo(Country.CampWarStu info)
    {
        tip_lbl.text = Global.GetTip("N_W_M_T");
        downTip_lbl.text = Global.GetTip("A_W_TIP2");
        SetCampWarInfo(info, false);
    }

    /// <summary>
    /// Fills a guild domain war row. When the war is scheduled, it also resolves the two guild
    /// names and the player's side.
    /// </summary>
    public void SetGuildInfo(Country.GuildDomainWarAdvance info)
    {
        guildInfo = info;
        helpType = 218;
        tip_spr.spriteName = "img_yingzhang2";
        tip_lbl.effectColor = nationEffCol;
        icon_spr.spriteName = "img_shitou";
        icon_spr.MakePixelPerfect();
        mType = 2;
        // This fills the rewards for type 2 right away, so the early return below for an
        // unscheduled war still shows them. SetUIType fills them again on the scheduled path.
        ShowAwardItem();
        if (info.nType == 1)
        {
            tip_lbl.text = Global.GetTip("N_W_C_T");
            downTip_lbl.text = Global.GetTip("NOTICE_T_3");
        }
        else
        {
            tip_lbl.text = Global.GetTip("G_W_T");
            downTip_lbl.text = Global.GetTip("NOTICE_T_4");
        }
        // A warTime of 0 means no war is scheduled. The state names the capital taken from the
        // domain config (country 1 or any other) and the method returns before SetUIType.
        if (info.warTime == 0)
        {
            GuildDomainWarCfgDB domainCfg = JsonDB.Get_GuildDomainWarCfgDB(info.sDomainId);
            if (domainCfg != null)
            {
                string capitalName = "";
                if (domainCfg._country == 1)
                {
                    capitalName = Global.GetTip("CountryCapital_1");
                }
                else
                {
                    capitalName = Global.GetTip("CountryCapital_2");
                }
                state_lbl.text = StringHelper.BuildString(new object[] { Global.GetTip("D_W_I"), "(", capitalName, ")" });
            }
            else
            {
                state_lbl.text = Global.GetTip("D_W_I");
            }
            GameObjectExpand.AFHide(item_go);
            otherTip_lbl.text = Global.GetTip("W_W_R");
            GameObjectExpand.AFHide(fight_go);
            return;
        }
        DateTime startDT = TimeFormatHelper.GetDateTimeFrom1970Ticks(info.warTime);
        // The end time is the start date joined to the close time of row 1 of the guild activity
        // config.
        DateTime endDT = Convert.ToDateTime(StringHelper.BuildString(new object[] { startDT.ToString("yyyy-MM-dd"), " ", JsonDB.Get_GuildActCfgDB(1)._closeTime }));
        SetWarState(startDT, endDT);
        // A warTime of -1 is the sign-up state. SetWarState has already run with that value
        // converted as ticks.
        if (info.warTime == -1)
        {
            state_lbl.text = Global.GetTip("W_S_I");
            btnName_lbl.text = Global.GetTip("P&U_I&81");
            GameObjectExpand.AFShow(item_go);
        }
        else
        {
            btnName_lbl.text = Global.GetTip("BTN_TYPE_10");
            state_lbl.text = Global.GetTip("S_W_TXT");
            // Whole days between now and the start decide the format. For example, 30 hours away
            // is 108000 / 86400 = 1, so the day and the time are shown. At 5 hours away the result
            // is 0, so only HH:mm is shown.
            if (Mathf.Abs(DateDiff(DateTime.Now, startDT)) / 86400 > 0)
            {
                time_lbl.text = Global.GetTip("W_S_T_T", new object[] { startDT.Day, startDT.ToString("HH:mm") });
            }
            else
            {
                time_lbl.text = startDT.ToString("HH:mm");
            }
            GameObjectExpand.AFShow(item_go);
        }
        string leftName = "";
        string rightName = "";
        // With one guild, an empty owner name puts that guild on the left against "none";
        // otherwise the guild goes on the right. With two guilds, index 0 goes right and index 1
        // goes left. An empty owner name also swaps the right-hand tip and its flag sprite.
        if (info.sWarringGuild.Count > 0)
        {
            if (info.sWarringGuild.Count == 1)
            {
                if (string.IsNullOrEmpty(info.sBelongName))
                {
                    leftName = info.sWarringGuild[0].sGuildName;
                    rightName = Global.GetTip("NONE_TEXT");
                }
                else
                {
                    leftName = Global.GetTip("NONE_TEXT");
                    rightName = info.sWarringGuild[0].sGuildName;
                }
            }
            else
            {
                rightName = info.sWarringGuild[0].sGuildName;
                leftName = info.sWarringGuild[1].sGuildName;
                if (string.IsNullOrEmpty(info.sBelongName))
                {
                    rightTip_lbl.text = Global.GetTip("P&W_A_N&2");
                    right_spr.spriteName = "img_qizhi1";
                }
            }
        }
        // In the nType 1 case, the short names are compared with the player's guild to choose the
        // attack or defence tip. If neither matches, the earlier tip stays.
        if (info.nType == 1)
        {
            if (StringHelper.GetShortName(leftName).Equals(StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mGuildName)))
            {
                downTip_lbl.text = Global.GetTip("ATK_G_TIP");
            }
            else if (StringHelper.GetShortName(rightName).Equals(StringHelper.GetShortName(Global.mInterClient.mMainCharacter.mGuildName)))
            {
                downTip_lbl.text = Global.GetTip("DEF_G_TIP");
            }
        }
        left_lbl.text = StringHelper.GetShortName(leftName);
        right_lbl.text = StringHelper.GetShortName(rightName);
        GameObjectExpand.AFShow(fight_go);
        SetUIType();
    }

    /// <summary>
    /// Fills a fixed guild war sign-up row. SetUIType is not called, so the side labels stay where
    /// they were.
    /// </summary>
    public void SetGuildWarReq()
    {
        helpType = 218;
        tip_lbl.text = Global.GetTip("G_W_T");
        tip_spr.spriteName = "img_yingzhang2";
        tip_lbl.effectColor = nationEffCol;
        icon_spr.spriteName = "img_shitou";
        icon_spr.MakePixelPerfect();
        mType = 5;
        downTip_lbl.text = Global.GetTip("NOTICE_T_4");
        time_lbl.text = Global.GetTip("NOTICE_T_6");
        GameObjectExpand.AFShow(item_go);
        btnName_lbl.text = Global.GetTip("NOTICE_T_7");
        ShowAwardItem();
    }

    /// <summary>
    /// Fills an escort row. With no record and canReqEscort false, only the common texts are set
    /// and no layout or reward refresh happens.
    /// </summary>
    public void InitEscortPrincessInfo(Country.EscortPrincessStu info, bool canReqEscort)
    {
        escortPrincessInfo = info;
        downTip_lbl.text = Global.GetTip("P&W_A_N_I&7");
        tip_lbl.text = Global.GetTip("E_P_W_T");
        tip_lbl.effectColor = otherEffCol;
        tip_spr.spriteName = "img_yingzhang1";
        icon_spr.spriteName = "img_yingcaishen";
        icon_spr.MakePixelPerfect();
        EscortPrincessPublicDB publicDB = JsonDB.Get_EscortPrincessPublicDB(1);
        mType = 3;
        helpType = 267;
        if (info == null)
        {
            if (canReqEscort)
            {
                time_lbl.text = Global.GetTip("P&W_A_N_I&4");
                GameObjectExpand.AFShow(state_lbl.gameObject);
                // The begin time is split on ':' and index 2 is read as seconds. A nonzero seconds
                // part keeps the whole string. Otherwise only hours and minutes are shown, so
                // "20:30:00" becomes "20:30" while "20:30:15" stays as it is.
                string[] timeParts = publicDB._beginEscortTime.Split(new char[] { ':' });
                state_lbl.text = Global.GetTip("P&W_A_N_I&3", new object[]
                {
                    StringExpand.AFToInt(timeParts[2], 0) > 0 ? publicDB._beginEscortTime : StringHelper.BuildString(new object[] { timeParts[0], ":", timeParts[1] })
                });
                otherTip_lbl.text = "";
                GameObjectExpand.AFShow(item_go);
                btnName_lbl.text = Global.GetTip("P&W_A_N_I&5");
                SetUIType();
                return;
            }
        }
        else
        {
            if (info.attackCountryId > 0)
            {
                left_lbl.text = GetNationName(info.attackCountryId);
                right_lbl.text = GetNationName(info.defenseCountryId);
                // The title is replaced when the attacker is the player's ally nation, or when the
                // attacker is not the player's own nation.
                if (info.attackCountryId == Global.mInterClient.mMainCharacter.mAllyNation)
                {
                    tip_lbl.text = Global.GetTip("P&W_A_N_I&9");
                }
                else if (info.attackCountryId != Global.mInterClient.mMainCharacter.mNation)
                {
                    tip_lbl.text = Global.GetTip("P&W_A_N_I&12");
                }
                // A negative start time shows the waiting tip, clears the state and shows the
                // sign-up button. Any other value is formatted as a start time.
                if (info.startTime < 0)
                {
                    time_lbl.text = Global.GetTip("P&W_A_N_I&8");
                    state_lbl.text = "";
                    btnName_lbl.text = Global.GetTip("P&U_I&81");
                }
                else
                {
                    DateTime startDT = TimeFormatHelper.GetDateTimeFrom1970Ticks(info.startTime);
                    string timeStr = "";
                    btnName_lbl.text = Global.GetTip("BTN_TYPE_10");
                    // Seconds are shown only when they are nonzero.
                    if (startDT.Second == 0)
                    {
                        timeStr = startDT.ToString("HH:mm");
                    }
                    else
                    {
                        timeStr = startDT.ToString("HH:mm:ss");
                    }
                    if (startDT.Day == DateTime.Now.Day)
                    {
                        time_lbl.text = StringHelper.BuildString(new object[] { Global.GetTip("M_D_today"), timeStr });
                    }
                    else
                    {
                        time_lbl.text = Global.GetTip("W_S_T_T", new object[] { startDT.Day, timeStr });
                    }
                    state_lbl.text = Global.GetTip("P&W_A_N_I&6");
                }
                left_lbl.text = GetNationName(info.attackCountryId);
                right_lbl.text = GetNationName(info.defenseCountryId);
                GameObjectExpand.AFShow(item_go);
                GameObjectExpand.AFShow(fight_go);
            }
            SetUIType();
        }
    }

    /// <summary>
    /// Moves the two name groups apart when the longer name has at least 3 characters. For example,
    /// with left_go at x = -72, a 4-character left name, a 2-character right name and fontSize 18,
    /// max_x becomes 72, left_go moves to -90 and right_go moves to 90. Equal lengths take the
    /// right-hand branch.
    /// </summary>
    private void SetTextPos()
    {
        int offset = 0;
        if (left_lbl.text.Length > right_lbl.text.Length)
        {
            max_x = -left_go.transform.localPosition.x;
            if (left_lbl.text.Length >= 3)
            {
                offset = left_lbl.fontSize;
                TransformExpand.AFSetX(left_go.transform, -max_x - offset);
            }
            TransformExpand.AFSetX(right_go.transform, max_x + offset);
            return;
        }
        // This branch expects right_go on the positive side. For example, at x = 72, max_x is -72,
        // so right_go moves to 90 and left_go moves to -90.
        max_x = -right_go.transform.localPosition.x;
        if (right_lbl.text.Length >= 3)
        {
            offset = left_lbl.fontSize;
            TransformExpand.AFSetX(right_go.transform, -max_x + offset);
        }
        TransformExpand.AFSetX(left_go.transform, max_x - offset);
    }

    /// <summary>
    /// SetTextPos runs first, but cases 1, 2 and 3 then set both positions outright, so its offsets
    /// last only for the other types.
    /// </summary>
    private void SetUIType()
    {
        SetTextPos();
        GameObjectExpand.AFHide(noWar_go);
        // For type 2, the labels sit diagonally at (±97, ∓20) with 16-pt names. Types 1 and 3 use
        // a level (±72, -7) with 18-pt names.
        switch (mType)
        {
            case 1:
            case 3:
                SetTimeAndState(18, -9);
                TransformExpand.AFSetXY(right_go.transform, 72f, -7f);
                TransformExpand.AFSetXY(left_go.transform, -72f, -7f);
                SetLeftAndRightLblSize(18);
                break;
            case 2:
                SetTimeAndState(18, 1);
                TransformExpand.AFSetXY(right_go.transform, 97f, -20f);
                TransformExpand.AFSetXY(left_go.transform, -97f, 20f);
                SetLeftAndRightLblSize(16);
                break;
            case 0:
                break;
        }
        ShowAwardItem();
    }

    /// <summary>
    /// Picks a reward row by mType: 48 for types 0 and 4, 47 for types 1 and 3, 37 for types 2 and
    /// 5, and id 0 for any other type. The reward string holds "id;count" entries separated by '|'.
    /// </summary>
    private void ShowAwardItem()
    {
        int dealId = 0;
        if (mType == 0 || mType == 4)
        {
            dealId = 48;
        }
        else if (mType == 1 || mType == 3)
        {
            dealId = 47;
        }
        else if (mType == 2 || mType == 5)
        {
            dealId = 37;
        }
        string reward = "";
        bigdealDB dealDB = JsonDB.Get_bigdealDB(dealId);
        if (dealDB != null)
        {
            reward = dealDB._reward;
        }
        List<GameObject> items = new List<GameObject>();
        int childCount = awardItem_grid.transform.childCount;
        // Every existing child is hidden first, so that a shorter reward list leaves no stale
        // items visible.
        for (int i = 0; i < childCount; i++)
        {
            GameObject child = awardItem_grid.transform.GetChild(i).gameObject;
            child.SetActive(false);
            items.Add(child);
        }
        if (!string.IsNullOrEmpty(reward))
        {
            string[] rewards = reward.Split(new char[] { '|' });
            for (int i = 0; i < rewards.Length; i++)
            {
                // Each entry must contain a ';' because index 1 is read. For example, "101;5"
                // gives type id 101 and count 5.
                string[] parts = rewards[i].Split(new char[] { ';' });
                UtilItemParam param = new UtilItemParam();
                param.mLocalScale = Vector3.one * 0.7f;
                param.mTypeID = AFUtil.ParseInt(parts[0], 0);
                param.mZipNum = AFUtil.ParseInt(parts[1], 0);
                param.mParent = awardItem_grid.transform;
                // Existing children are reused by index. Any entries beyond them are created
                // through CreatPubItem with the grid as their parent.
                if (i < items.Count)
                {
                    items[i].SetActive(true);
                    items[i].transform.GetComponent<PubItemView>().Create(param);
                }
                else
                {
                    Global.uiMsgReceive.CreatPubItem(param);
                }
            }
            // Flags the grid to re-lay out its children and resets the scroll view so that the
            // list starts from the beginning.
            awardItem_grid.repositionNow = true;
            awardItem_sv.ResetPosition();
        }
    }

    private void SetLeftAndRightLblSize(int size)
    {
        left_lbl.fontSize = size;
        right_lbl.fontSize = size;
    }

    private void SetTimeAndState(int size, int _y)
    {
        time_lbl.fontSize = size;
        TransformExpand.AFSetY(state_lbl.transform, _y);
    }

    private void SetIconSize(int x, int y)
    {
        right_spr.SetDimensions(x, y);
        left_spr.SetDimensions(x, y);
    }

    /// <summary>
    /// Binds the help and main buttons to their click handlers.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(item_go).onClick = ItemClick;
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    /// <summary>
    /// Sets up the click listeners and clears the labels before any setter fills the row.
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
        ResetUI();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    public void HelpClick(GameObject go)
    {
        PlaySound();
        Global.ShowHelp(helpType);
    }

    /// <summary>
    /// The action depends on mType and on the record stored by the last setter. If none of the
    /// listed types matches, the click only plays the sound.
    /// </summary>
    public void ItemClick(GameObject go)
    {
        PlaySound();
        if (mType == 0)
        {
            // Type 0 with a stored camp record whose start time is negative sends message 104 to
            // the CampWar handler instead of opening the panel.
            if (campWarInfo != null && campWarInfo.startTime < 0)
            {
                Global.mInterClient.LuaMsg("CampWar", 104, "");
                return;
            }
            SystemOpenUtil.OpenPanel(222001, null, false, null, 0);
            UIManager.GetInstance().Close("advancewarnoticepupup");
            return;
        }
        if (mType == 4)
        {
            UIManager.GetInstance().Open("warlikepanel", campWarInfo, 0, null, null, false, UIManager.UILayerType.Default);
            return;
        }
        if (mType == 2)
        {
            UIManager.GetInstance().Open("warlikepanel", guildInfo, 0, null, null, false, UIManager.UILayerType.Default);
            return;
        }
        if (mType == 3)
        {
            // With no escort record, the notice popup closes before the escort panel opens. With a
            // record, the war panel opens with that record.
            if (escortPrincessInfo == null)
            {
                UIManager.GetInstance().Close("advancewarnoticepupup");
                UIManager.GetInstance().Open("escortprincesspanel", null, 0, null, null, false, UIManager.UILayerType.Default);
                return;
            }
            UIManager.GetInstance().Open("warlikepanel", escortPrincessInfo, 0, null, null, false, UIManager.UILayerType.Default);
            return;
        }
        if (mType == 5)
        {
            UIManager.GetInstance().Close("advancewarnoticepupup");
            SystemOpenUtil.OpenPanel(131304, null, false, null, 0);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
