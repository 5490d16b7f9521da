/*
 * Fills one row of the rebate rank list, using one layout for day rankings (type 0) and another
 * for guild rankings.
 */
using UnityEngine;
using AllaNor;

public class guildRebateRankItemData : MonoBehaviour
{
    public UILabel num_lbl;
    public UILabel name_lbl;
    public UILabel rank_lbl;
    public UISprite rank_spr;
    public UISprite bg_spr;

    GameActivity2.GuildRebateStringStruct mInfo;
    #region

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

	public void SetData(int type,int index,GameActivity2.GuildRebateStringStruct info)
    {
        mInfo = info;
        num_lbl.text = info.sValue;
        name_lbl.text = StringHelper.GetShortName(info.sName);
        if (type == 0)//代表天数
        {
            // For day rankings, both rank widgets are hidden and the name moves left to x -110.
            rank_lbl.gameObject.AFHide();
            rank_spr.gameObject.AFHide();
            name_lbl.transform.AFSetX(-110f);
        }
        else//公会
        {
            name_lbl.transform.AFSetX(20f);
            // The first three places show a sprite named from the rank, so index 0 gives
            // "img_ph1". Later places show the rank as text, so index 3 shows "4".
            if (index < 3)
            {
                rank_lbl.gameObject.AFHide();
                rank_spr.gameObject.AFShow();
                rank_spr.spriteName = StringHelper.BuildString("img_ph", index + 1);
            }
            else
            {
                rank_lbl.gameObject.AFShow();
                rank_spr.gameObject.AFHide();
                rank_lbl.text = (index + 1)+"";
            }           
        }
    }
    #endregion

}
