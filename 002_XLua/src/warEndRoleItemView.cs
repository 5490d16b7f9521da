/*
 * Fills one row of an end-of-battle ranking list from one of three kinds of rank record. Each
 * setter shows rank, short name and kill count for a ranked entry. For a null or unranked entry it
 * puts the self-rank tip in the name label and leaves the rank and count labels unchanged. The
 * ranks are numbered differently: SetInfo and SetCampWarInfo add 1 to a zero-based rank argument,
 * while SetPrincessInfo shows the record's own nRank.
 */
using UnityEngine;
using XLua;
public class warEndRoleItemView : MonoBehaviour {

    #region Member

    public UISprite camp_spr;
    public UILabel rank_lbl;
    public UILabel name_lbl;
    public UILabel num_lbl;

    #endregion



    #region Process

    #region 设置界面显示
    public void SetInfo(Country.RoleInfo info , int rank)
    {
        if (info != null)
        {
            // A roleId of 0 marks a role with no ranking here, so only the tip is shown.
            if (info.roleId != 0)
            {
                // rank is zero-based, so 0 is shown as 1.
                rank_lbl.text = (rank + 1).ToString();
                name_lbl.text = StringHelper.GetShortName(info.name);
                num_lbl.text = info.killNum.ToString();
            }
            else
            {
                string tipName = Global.GetTip("Rank3DPanel_selfRankTips");
                name_lbl.text = tipName;
            }
        }
        else
        {
            string tipName = Global.GetTip("Rank3DPanel_selfRankTips");
            name_lbl.text = tipName;
        }
    }

    public void SetCampWarInfo(CampWar.RankPlayerNode info, int rank)
    {
        if (info != null)
        {
            if (info.nRank > 0)
            {
                rank_lbl.text = (rank + 1).ToString();
                name_lbl.text = StringHelper.GetShortName(info.sName);
                num_lbl.text = info.nKillNum.ToString();
            }
            else
            {
                string tipName = Global.GetTip("Rank3DPanel_selfRankTips");
                name_lbl.text = tipName;
            }
            // The camp icon is set for ranked and unranked records alike, but not when info is
            // null.
            camp_spr.spriteName = Global.GetCountryIconName(info.nCountryId);
        }
        else
        {
            string tipName = Global.GetTip("Rank3DPanel_selfRankTips");
            name_lbl.text = tipName;
        }
    }

    public void SetPrincessInfo(EscortPrincess.RankStu info)
    {
        if (info != null)
        {
            if (info.nRank > 0)
            {
                // The record's own rank is shown as it is, with no offset, unlike the other two
                // setters.
                rank_lbl.text = info.nRank.ToString();
                name_lbl.text = StringHelper.GetShortName(info.sName);
                num_lbl.text = info.nKillNum.ToString();
            }
            else
            {
                string tipName = Global.GetTip("Rank3DPanel_selfRankTips");
                name_lbl.text = tipName;
            }
        }
        else
        {
            string tipName = Global.GetTip("Rank3DPanel_selfRankTips");
            name_lbl.text = tipName;
        }
    }
    #endregion

    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    # endregion
}
