/*
 * Renders one row of the nation ranking: a rank badge or number, win rate, war win and loss
 * counts, king name, nation icon and power, with shading chosen by rank parity.
 */
using UnityEngine;

public class nationHonorItemView : MonoBehaviour {
    public UISprite bg_spr;
    public UILabel power_lbl;
    public UILabel nation_lbl;
    public UISprite rank_spr;
    public UILabel rank_lbl;
    public UILabel num_lbl;
    public UILabel maxAttackNum_lbl;
    public UILabel feat_lbl;
    public UISprite icon_spr;
    public UILabel name_lbl;
    public void SetInfo(object param,int rank)
    {
        // param must be a countryRankInfo; any other object gives null here, and the field reads
        // below would then throw.
        Country.countryRankInfo info = param as Country.countryRankInfo;
        // Ranks of 3 or less show a sprite and blank the number. This also catches a rank of 0 or
        // below, which GetRank maps to the third-place sprite.
        if(rank <= 3)
        {
            rank_spr.gameObject.AFShow();
            rank_spr.MakePixelPerfect();
            rank_spr.spriteName = GetRank(rank);
            rank_lbl.text = "";
        }
        else
        {
            rank_spr.gameObject.AFHide();
            rank_lbl.text = rank.ToString();
        }
        // The win rate gets a percent sign appended, e.g. winScale 55 shows 55%.
        num_lbl.text = StringHelper.BuildString(info.winScale, "%");
        // maxAttackNum_lbl shows the war loss count and feat_lbl shows the war win count.
        maxAttackNum_lbl.text = info.warFailSum.ToString();
        feat_lbl.text = info.warWinSum.ToString();
        // A missing king name falls back to a tip text.
        if (string.IsNullOrEmpty(info.kingRoleName))
        {
            name_lbl.text = Global.GetTip("P&U_I&24");
        }
        else
        {
            name_lbl.text = StringHelper.GetShortName(info.kingRoleName);
        }
        icon_spr.spriteName = Global.SetCardNationIcon(info.countryId);
        power_lbl.text = info.power.ToString();
        // Shading follows the rank, so rank 1 is opaque and rank 2 is faint.
        SetBg(rank);
    }

    private void SetBg(int index)
    {
        if (index % 2 == 0)
        {
            bg_spr.alpha = 0.05f;
            return;
        }
        bg_spr.alpha = 1f;
    }
    /// <summary>
    /// 获取排名图片
    /// </summary>
    /// <param name="rank"></param>
    /// <returns></returns>
    private string GetRank(int rank)
    {
        switch (rank)
        {
            case 1:
                {
                    return "img_phb_dymicon";
                }
            case 2:
                {
                    return "img_phb_demicon";
                }
            case 3:
                {
                    return "img_phb_dsmicon";
                }
            default:
                return "img_phb_dsmicon";

        }
    }

    #region Function
    private void AddUIListeners()
    {

    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {

    }

    /// <summary>
    /// 点击事件
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
