/*
 * Fills one row of the team list from an InterGroup record and sends a join request when the row's
 * button is clicked. Awake clears the row through Reset, and SetData later fills it. RequestClick
 * relies on the group that SetData stored.
 */
using UnityEngine;
using InterMsg;

/// <summary>
/// logic name:队伍列表Item
/// logic func:队伍列表Item
/// </summary>

public class TeamListItemData : MonoBehaviour
{
    public UILabel leaderLv_lbl;
    public UISprite headFrame_spr;
    public UISprite headIcon_spr;
    public UILabel CaptName_lbl;
    public UILabel Zhanli_lbl;
    public UILabel level_lbl;
    public UILabel targetName_lbl;
    public UILabel teamNum_lbl;
    public UIButton request_btn;
    public UISprite btnBG_spr;
    public UILabel status_lbl;//请求按钮上的文字    u_35 申请    T_L_I_D_11729 已申请

    private InterMsg.InterGroup teamGroup;


    void Awake()
    {
        Reset();
    }

    /// <summary>
    /// A request is sent only for a positive group id. Zero or negative ids are ignored.
    /// </summary>
    public void RequestClick()
    {
        if (teamGroup.m_groupId > 0)
        {
            LoggerHelper.Info("点击申请按钮");
            Global.mInterClient.JoinGroup(teamGroup.m_groupId);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// Until SetData runs, the row shows empty text and sprites, and the button is greyed.
    /// </summary>
    void Reset()
    {
        headFrame_spr.spriteName = "";
        headIcon_spr.spriteName = "";
        Zhanli_lbl.text = "";
        level_lbl.text = "";
        teamNum_lbl.text = "";
        status_lbl.text = "";
        Global.SetGrey(btnBG_spr, status_lbl, true);
    }

    public void SetData(InterGroup teamGroup)
    {
        this.teamGroup = teamGroup;

        // Levels above 1 get the formatted total-level text. A level of 1 or less shows a fixed
        // tip text instead.
        if(teamGroup.m_groupLv>1)
        {
            level_lbl.text = Global.GetTotalLevelString(teamGroup.m_groupLv);
        }
        else
        {
            level_lbl.text = Global.GetTip("mT_L_11044");
        }
        Zhanli_lbl.text = teamGroup.m_gropupPower.ToString();
        Group_configDB tInfo = JsonDB.Get_Group_configDB(teamGroup.m_groupType);
        // With no config entry, the target name and member count keep their previous text. With 3
        // members and _max_member 5, the count reads "3/5".
        if(tInfo != null)
        {
            targetName_lbl.text = tInfo._big_type_name;
            teamNum_lbl.text = teamGroup.m_memberCount.ToString() + "/" + tInfo._max_member;
        }
        CaptName_lbl.text = StringHelper.GetShortName(teamGroup.m_leaderName);
        
        // A value of 0 shows the "u_35" tip and enables the button. A value of 1 shows the other
        // tip and greys it. Any other value leaves the status text and button state as they were.
        if (teamGroup.m_hadApply == 0)
        {
            status_lbl.text = Global.GetTip("u_35");
            Global.SetGrey(btnBG_spr, status_lbl, false);
        }
        else if (teamGroup.m_hadApply == 1)
        {
            status_lbl.text = Global.GetTip("T_L_I_D_11729");
            Global.SetGrey(btnBG_spr, status_lbl, true);
        }
    }

    


}
