using DataLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

using MessageLibrary;
using XLua;

/// <summary>
/// Row view for one guild member; SetInfo must run before any click, since the click handler reads
/// info without a null check.
/// </summary>
public class guildMemberItemView : MonoBehaviour
{
    private bool isMy;
    private string col = "[FFFFFF]";
    private GuildMember info;
    public GameObject bg_go;
    public UILabel online_lbl;
    public UILabel histroy_lbl;
    public UILabel now_lbl;
    public UILabel week_lbl;
    public UILabel office_lbl;
    public UISprite jobSpr_spr;
    public UILabel lv_lbl;
    public UILabel name_lbl;

    public void SetInfo(GuildMember member, int index)
    {
        this.info = member;
        // isMy compares against the logged-in character's role id, so it reflects who is logged in
        // when SetInfo runs.
        this.isMy = member.mRoldId == Global.mInterClient.mMainCharacter.roleID;
        this.SetUI();
    }

    /// <summary>
    /// Even rows get full alpha and odd rows 0.04, giving alternating stripes; index 0 is opaque.
    /// </summary>
    private void SetBg(int index)
    {
        if (index % 2 == 0)
            this.bg_go.GetComponent<UISprite>().alpha = 1f;
        else
            this.bg_go.GetComponent<UISprite>().alpha = 0.04f;
    }

    private void SetUI()
    {
        this.SetLv();
        this.SetJobIcon();
        this.SetTitle();
        this.SetDonation();
        this.SetOnLine();
        this.SetName();
    }

    private void SetDonation()
    {
        // Each label is the colour tag followed by the value, so "[FFFFFF]" plus 1200 reads as a
        // white 1200.
        this.week_lbl.text = StringHelper.BuildString(new object[2]
        {
            this.col,
            this.info.weekDonation
        });
        this.histroy_lbl.text = StringHelper.BuildString(new object[2]
        {
            this.col,
            this.info.mHistoryDonation
        });
        this.now_lbl.text = StringHelper.BuildString(new object[2]
        {
            this.col,
            this.info.surplusDonation
        });
    }

    private void SetName()
    {
        this.name_lbl.text = StringHelper.BuildString(new object[2]
        {
            this.col,
            this.info.mShortName
        });
    }

    private void SetLv()
    {
        this.lv_lbl.text = StringHelper.BuildString(new object[2]
        {
            this.col,
            this.info.mLevel
        });
    }

    private void SetTitle()
    {
        // If the title id has no table entry, office_lbl keeps whatever text it had before, which
        // matters when rows are reused.
        GuildTitleDB guildTitleDb = JsonDB.Get_GuildTitleDB(this.info.mTitle);
        if (guildTitleDb != null)
        {
            this.office_lbl.text = StringHelper.BuildString(new object[2]
            {
                this.col,
                guildTitleDb._name
            });
        }
    }

    private void SetJobIcon()
    {
        this.jobSpr_spr.spriteName = this.GetJobSprName();
    }

    /// <summary>
    /// Unknown job ids and a null info yield an empty sprite name.
    /// </summary>
    private string GetJobSprName()
    {
        if (this.info != null)
        {
            switch (this.info.mJob)
            {
                case 100:
                    return "img_xm_gun1";
                case 101:
                    return "img_xm_jian1";
                case 102:
                    return "img_xm_gong1";
                case 103:
                    return "img_xm_qin1";
                case 104:
                    return "img_zhiye1";
                case 105:
                    return "img_zhiye2";
            }
        }
        return "";
    }

    /// <summary>
    /// mLastTime is treated as seconds since last seen; each band divides and truncates, so 7199
    /// shows as 1 plus the hour tip and 90000 shows as 1 plus the day tip.
    /// </summary>
    private void SetOnLine()
    {
        string empty;
        // Rows with no positive role id get a blank status.
        if (this.info.mRoldId > 0L)
        {
            if (this.info.mOnline == 0)
            {
                empty = string.Empty;
                if (this.info.mLastTime < 60)
                    empty = Global.GetTip("U_M_L_11107", Array.Empty<object>());
                else if (this.info.mLastTime < 3600)
                {
                    int minutes = this.info.mLastTime / 60;
                    empty = minutes.ToString() + Global.GetTip("T_F_H_10533", Array.Empty<object>());
                }
                else if (this.info.mLastTime < 86400)
                {
                    int hours = this.info.mLastTime / 3600;
                    empty = hours.ToString() + Global.GetTip("T_F_H_10532", Array.Empty<object>());
                }
                else if (this.info.mLastTime < 2592000)
                {
                    int days = this.info.mLastTime / 86400;
                    empty = days.ToString() + Global.GetTip("T_F_H_10531", Array.Empty<object>());
                }
                else
                    empty = Global.GetTip("U_M_L_11108", Array.Empty<object>());
                this.online_lbl.text = empty;
                return;
            }
            // mOnline values other than 0 and 1 leave the label unchanged.
            if (this.info.mOnline == 1)
            {
                this.online_lbl.text = Global.GetTip("u_40", Array.Empty<object>());
                return;
            }
        }
        else
            this.online_lbl.text = "";
    }

    private void ShowPlayerAttribute_Click(object param)
    {
        // The explicit GameObject cast fails the check for a destroyed object, so clicks on
        // torn-down rows are ignored.
        if (param == null || !(GameObject)param || this.info.mRoldId <= 0L)
            return;
        // Clicking your own row only shows an alert and opens no card.
        if (this.info.mRoldId == Global.mInterClient.mMainCharacter.roleID)
        {
            Global.Alert(Global.GetTip("U_M_L_11111", Array.Empty<object>()), false, Array.Empty<object>());
            return;
        }
        Dictionary<object, object> dictionary1 = new Dictionary<object, object>();
        dictionary1.Add("gender", this.info.mSex.ToString());
        dictionary1.Add("job", this.info.mJob);
        dictionary1.Add("level", (int)this.info.mLevel);
        dictionary1.Add("name", this.info.mName);
        dictionary1.Add("ullRoleID", this.info.mRoldId);
        dictionary1.Add("countryId", this.info.mNation);
        int title = 0;
        // The title is taken from the friend list; a member who is not a friend keeps title 0.
        foreach (Dictionary<object, object> dictionary2 in Global.mInterClient.mMainCharacter.mFriends.Values)
        {
            if (this.info.mRoldId.Equals((long)dictionary2["ullRoleID"]))
            {
                title = (int)dictionary2["title"];
                break;
            }
        }
        dictionary1.Add("title", title);
        dictionary1.Add("guildName", Global.mInterClient.mMainCharacter.mGuildName);
        dictionary1.Add("online", this.info.mOnline);
        dictionary1.Add("isNear", false);
        dictionary1.Add("guild", true);
        dictionary1.Add("headIconID", this.info.mHeadId);
        dictionary1.Add("head_bg_id", this.info.mHeadBgId);
        dictionary1.Add("online_state", this.info.mOnline);
        dictionary1.Add("head_icon", this.info.mHeadId);
        GuildTitleDB titleDb = JsonDB.Get_GuildTitleDB(Global.mInterClient.mMainCharacter.mGuildTitle);
        bool canAppoint = false;
        // appoint is true when the viewer's title has a change list other than "0" and the
        // target's title is not in that list; int.Parse throws if any entry is not a number.
        if (titleDb != null && !titleDb._canChgTitle.Equals("0"))
        {
            canAppoint = true;
            foreach (string s in titleDb._canChgTitle.Split(new char[1]
            {
                ';'
            }))
            {
                if (int.Parse(s) == title)
                    canAppoint = false;
            }
        }
        dictionary1.Add("appoint", canAppoint);
        dictionary1.Add("joinTime", this.info.mJoinTime);
        dictionary1.Add("guildTitle", this.info.mTitle);
        // The card is placed at the mouse position converted to world space, with the coordinates
        // truncated to int.
        Vector2 vector2_2 = (Vector2)Global.uiMsgReceive.mainCamera.ScreenToWorldPoint(Input.mousePosition);
        UIMsgReceive.instance.ShowPlayerAttribute(dictionary1, (int)vector2_2.x, (int)vector2_2.y, false);
    }

    private void Awake()
    {
        UIEventListener.Get(this.bg_go).onClick = new UIEventListener.VoidDelegate(this.BgClick);
    }

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    public void BgClick(GameObject go)
    {
        this.ShowPlayerAttribute_Click(go);
        this.PlaySound();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
