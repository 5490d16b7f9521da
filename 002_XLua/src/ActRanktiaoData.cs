/*
 * Shows one leaderboard row from a key/value dictionary. SetInfo stores the ranking kind, the
 * position and the dictionary, then FreshItem redraws the row. ClickT opens another player's
 * profile, or shows an alert on the player's own row. Select_tiao broadcasts the row's rank under
 * ActRanktiao_Click.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

/// <summary>
///   排行榜条目
/// </summary>
public class ActRanktiaoData : MonoBehaviour
{
    public UISprite country_spr;
    public UILabel lv_lbl;
    public UISprite bgcolor_spr;
    public UILabel label_toprank_lbl;
    public UISprite s_headIcon_spr;
    public UISprite s_headIconBg_spr;
    public UISprite top3_spr;
    public UILabel label_fighting_lbl;
    public UILabel juesename_lbl;
    /// <summary>
    /// Row data keyed by names such as DDName, DDLevel, DDParam and DDRoleID, as built by
    /// ActRankPanelData.
    /// </summary>
    public Dictionary<object, object> dic;
    public int rank;
    public int rankType;


    public void Select_tiao()
    {
        MsgDispatch.SendMsg("ActRanktiao_Click", rank, true);
    }

    public void ClickT()
    {
        Global.OpenCloseSound();
        // DDRoleID must be a boxed long or the cast throws. On the local player's own row, the
        // alert is shown and the profile is not opened.
        if ((long)dic["DDRoleID"] == Global.mInterClient.mMainCharacter.roleID)
        {
            Global.Alert(Global.GetTip("U_M_L_11111"));
            return;
        }
        ShowPlayerAttribute_Click();
    }

    public void SetInfo(int type, int rank, Dictionary<object, object> dic)
    {
        this.rankType = type;
        this.rank = rank;
        this.dic = dic;
        FreshItem();
    }

    private void FreshItem()
    {
        // Ranks 1 to 3 get a medal sprite and hide the number label. From rank 4 the medal is
        // hidden and the number is shown, so rank 4 displays "4".
        switch (rank)
        {
            case 1:
                top3_spr.spriteName = "img_phb_dymicon";
                break;
            case 2:
                top3_spr.spriteName = "img_phb_demicon";
                break;
            case 3:
                top3_spr.spriteName = "img_phb_dsmicon";
                break;
        }
        top3_spr.gameObject.SetActive(rank <= 3);

        object headBgId = null;
        // Each field is set only when its key exists. A missing key leaves whatever a reused row
        // showed before.
        if (dic.TryGetValue("DDheadBgId", out headBgId))
        {
            s_headIconBg_spr.spriteName = Global.GetPlayerHeadIconBgName((int)headBgId);
        }
        object headIcon = null;
        object charJob = null;
        object charGender = null;
        // The head icon needs all three of DDHeadId, DDGender and DDJob; if any is absent, the
        // sprite is left unchanged.
        if (dic.TryGetValue("DDHeadId", out headIcon) &&
            dic.TryGetValue("DDGender", out charGender) &&
            dic.TryGetValue("DDJob", out charJob))
        {
            s_headIcon_spr.spriteName = Global.GetPlayerHeadIconName((int)headIcon, (int)charGender, (int)charJob, false);
        }
        label_toprank_lbl.text = rank.ToString();
        label_toprank_lbl.gameObject.SetActive(rank > 3);
        object panelName = null;
        if (dic.TryGetValue("DDName", out panelName))
        {
            juesename_lbl.text = StringHelper.GetShortName(panelName.ToString());
        }

        object level = null;
        if (dic.TryGetValue("DDLevel", out level))
        {
            lv_lbl.text = Global.GetTotalLevelString((int)level, false, false, false);
        }

        object temp = null;
        // The country is read through ToString, so any boxed numeric type works here.
        if (dic.TryGetValue("country", out temp))
        {
            var log = "阵营Id-->" + AFUtil.ParseInt(temp.ToString()).ToString();
            LoggerHelper.Debug(log);
            country_spr.spriteName = Global.GetCountryIconName1(AFUtil.ParseInt(temp.ToString()));
        }

        // The Level kind shows the level in the value column. Every other kind shows DDParam as
        // text.
        switch (rankType)
        {
            case (int)RankType.Level:
                {
                    if (dic.TryGetValue("DDLevel", out level))
                    {
                        label_fighting_lbl.text = Global.GetTotalLevelString((int)level, false, false, false);
                    }
                    break;
                }
            case (int)RankType.SchoolerLv:
            case (int)RankType.PetBang:
            default:
                {
                    object Param = null;
                    if (dic.TryGetValue("DDParam", out Param))
                    {
                        label_fighting_lbl.text = Param.ToString();
                    }
                    break;
                }
        }
    }

    /// <summary>
    ///   点击查看其他玩家资料
    /// </summary>
    private void ShowPlayerAttribute_Click()
    {
        // Builds the dictionary that ShowPlayerAttribute takes. The title comes from the friends
        // list entry for this role id and is 0 when the player is not a friend. Every other key is
        // cast straight from dic, so each must be present with the matching type.
        if (dic != null)
        {
            var dicGuild = new Dictionary<object, object>();

            var title = 0;
            object tempTitle = null;
            if (Global.mInterClient.mMainCharacter.mFriends.TryGetValue((long)dic["DDRoleID"], out tempTitle))
            {
                title = (int)(tempTitle as Dictionary<object, object>)["title"];
            }
            dicGuild.Add("title", title);
            dicGuild.Add("job", (int)dic["DDJob"]);
            dicGuild.Add("level", (int)dic["DDLevel"]);
            dicGuild.Add("name", (string)dic["DDName"]);
            dicGuild.Add("guildName", (string)dic["DDNewGuildName"]);
            dicGuild.Add("ullRoleID", (long)dic["DDRoleID"]);
            dicGuild.Add("headIconID", (int)dic["DDHeadId"]);
            dicGuild.Add("gender", (int)dic["DDGender"]);
            dicGuild.Add("head_bg_id", (int)dic["DDheadBgId"]);
            dicGuild.Add("countryId", (int)dic["country"]);

            UIMsgReceive.instance.ShowPlayerAttribute(dicGuild, null, null, true);
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
