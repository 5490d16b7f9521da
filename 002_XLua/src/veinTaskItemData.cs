/*
 * Shows one requirement row. It greys the background and marks the row as not done until the held
 * amount reaches the needed amount. The text is a tip formatted with the needed value and colored
 * deep green.
 */
using UnityEngine;

public class veinTaskItemData : MonoBehaviour
{
    public UISprite bg_spr;
    public UILabel name_lbl;
    public UILabel state_lbl;
    

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }


    public void SetInfo(int need, int have, string type)
    {
        int color = (int)UtilUIColor.Green_Deep_Drak;

        // Equality counts as done, so 10 of 10 is completed.
        if (have >= need)
        {
            SetState(1);
        }
        else
        {
            SetState(0);
        }

        string name = ColorFormatHelper.ChangeSingleUIColor(
                Global.GetTip(type, need), (UtilUIColor)color);

        name_lbl.text = name;
    }

    // 状态 0/1
    void SetState(int state)
    {
        // State 1 removes the grey and shows the done tip in green; any other value greys the
        // background and shows the not-done tip.
        if (state == 1)
        {
            Global.SetGreyRecursively(bg_spr.gameObject, false);
            state_lbl.text = "[367B3A]【" + Global.GetTip("UIM_R_10507") + "】";
        }
        else
        {
            Global.SetGreyRecursively(bg_spr.gameObject, true);
            state_lbl.text = ColorFormatHelper.ChangeSingleUIColor("【"
                + Global.GetTip("CommercialTaskTotalItem_btn_state_notDone") + "】",
                UtilUIColor.Brown_Light);
        }
    }
}
