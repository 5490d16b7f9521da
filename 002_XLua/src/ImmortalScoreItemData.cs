/*
 * Drives one row of the ranking table: InitBase sets the fixed rank for the row, and later Init
 * calls refresh it from a left-tips entry. Init either hides the row or writes the camp name and
 * its points. The text is coloured one way when the camp matches the player's own team and another
 * way when it does not.
 */
using UnityEngine;

public class ImmortalScoreItemData : MonoBehaviour
{
    public GameObject in_go;
    public UISprite rank_spr;
    public UILabel rank_lbl;
    public UILabel campName_lbl;

    public void InitBase(int level)
    {
        // Ranks 1 to 3 show the sprite "img_ph1" to "img_ph3". Higher ranks hide the sprite and
        // show the rank as text instead. For example, level 5 shows only the label "5".
        this.rank_spr.spriteName = "img_ph" + level.ToString();
        this.rank_spr.MakePixelPerfect();
        this.rank_lbl.text = level.ToString();
        this.rank_spr.gameObject.SetActive(level <= 3);
        this.rank_lbl.gameObject.SetActive(level > 3);
    }

    public void Init(FuBenDisplayInfo.sLeftTipsInfo info)
    {
        // A zero or negative flag hides the row, and the text is left unchanged.
        if (info.nFlag <= 0)
        {
            this.gameObject.AFHide();
        }
        else
        {
            this.SetPoint(info.strParam4, info.strParam3);
            this.gameObject.AFShow();
        }
    }

    private void SetPoint(string param4, string param3)
    {
        // With no points given, the text reads "(0)". Either way the label becomes the colour tag,
        // the camp name and the points in brackets.
        string str = "0";
        if (!string.IsNullOrEmpty(param4))
            str = param4;
        // The row counts as the player's camp only when the camp id string matches the main
        // character's team id string exactly.
        if (param3 == Global.mInterClient.mMainCharacter.mTeamID.ToString())
            this.campName_lbl.text = StringHelper.BuildString(new object[5]
            {
        (object) "[078707]",
        (object) LogicLibrary.ImmortalWarLogic.GetCampName(param3),
        (object) "(",
        (object) str,
        (object) ")"
            });
        else
            this.campName_lbl.text = StringHelper.BuildString(new object[5]
            {
        (object) "[FF0600]",
        (object) LogicLibrary.ImmortalWarLogic.GetCampName(param3),
        (object) "(",
        (object) str,
        (object) ")"
            });
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
