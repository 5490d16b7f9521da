/*
 * Fills one rank row: the floor label joins the layer number with the given unit text, the head
 * and background sprites come from the role info, and the shortened role name is cut further to
 * fit.
 */
using LogicLibrary;
using UnityEngine;

public class RankPlayerItemData : MonoBehaviour {
    public UILabel floorLabel_lbl;
    public UISprite headIcon_spr;
    public UILabel playerName_lbl;
    public UISprite headIconBg_spr;

    public void Init(copy.RankRoleInfo info, string layerStr)
    {
        floorLabel_lbl.text = info.nLayer + layerStr;
        headIconBg_spr.spriteName = Global.GetPlayerHeadIconBgName(info.nHeadBackgroundID);
        headIcon_spr.spriteName = Global.GetPlayerHeadIconName(info.nHeadID, info.nSex, info.nCareer, false);
        string name = StringHelper.GetShortName(info.sRoleName);
        // Names over 5 characters keep the first 3 plus "..."; a 7-character name becomes 3
        // characters and the ellipsis.
        if (name.Length > 5)
        {
            playerName_lbl.text = name.Substring(0, 3) + "...";
        }
        else
        {
            playerName_lbl.text = name;
        }
    }

    /// <summary>
    /// 点击声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
