/*
 * Fills one guard-roster row from a soldier record: a shortened name, the office name looked up in
 * the country office table, the guild name and a coloured online status, while SetBg alternates
 * the row shading.
 */
using DataLibrary;
using UnityEngine;
/// <summary>
/// 近卫队伍成员
/// </summary>
public class liftguardItemView : MonoBehaviour {

    public UISprite bg_spr;
    public UILabel name_lbl;
    public UILabel office_lbl;
    public UILabel guild_lbl;
    public UILabel line_lbl;
    /// <summary>
    /// 设置信息
    /// </summary>
    /// <param name="info"></param>
    public void SetInfo(Country.SodierInfo info)
    {
        name_lbl.text = StringHelper.GetShortName(info.name);
        office_lbl.text = JsonDB.Get_country_officeDB(info.office)._name;
        // A null or empty guild name shows a fallback tip instead of a blank label.
        if (string.IsNullOrEmpty(info.guildName))
        {
            guild_lbl.text = Global.GetTip("QuanMinDaTiLua_noRank_lbl");
        }
        else
        {
            guild_lbl.text = info.guildName;
        }
        string line = "";
        // Only the OnLine enum value gets green text; every other online value shows the
        // light-brown status.
        if(info.online == (int)Country.SodierOnlineEnum.OnLine)
        {
            line = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("u_40"), UtilUIColor.Green);
        }
        else
        {
           line = ColorFormatHelper.ChangeSingleUIColor(Global.GetTip("S_DH_6"), UtilUIColor.Brown_Light);
        }
        line_lbl.text = line;
    }

    /// <summary>
    /// 设置背景
    /// </summary>
    /// <param name="index"></param>
    public void SetBg(int index)
    {
        // Even indices get a faint background with alpha 0.05 and odd ones get full alpha, e.g.
        // index 2 is faint and index 3 is opaque.
        if(index % 2 == 0)
        {
            bg_spr.alpha = 0.05f;
            return;
        }
        bg_spr.alpha = 1f;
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
