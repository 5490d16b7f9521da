/*
 * Fills one kill record row's labels from a Misc.KillRecord passed as object.
 */
using UnityEngine;

public class KillRecordItemData : MonoBehaviour
{
    public UILabel label_name_lbl;
    public UILabel label_lvl_lbl;
    public UILabel label_time_lbl;
    public UILabel label_point_lbl;

    Misc.KillRecord Info;

    //---------------------------------------------[初始化]-------------------------------------------

    public void Init(int serverId, object param, int index)
    {
        if (param == null) return;
        Info = (Misc.KillRecord)param;
        // A record from the same server as serverId shows a prefixed short name; others show the
        // full name.
        if (serverId == Info.nServerID)
        {
            label_name_lbl.text = Global.GetTip("I_S_this_suit") + StringHelper.GetShortName(Info.strName);
        }
        else
        {
            label_name_lbl.text = Info.strName;
        }
        label_lvl_lbl.text = Global.GetTotalLevelString(Info.nLevel, true);
        // The timestamp is read as ticks from 1970 and formatted with a localized pattern.
        label_time_lbl.text = TimeFormatHelper.GetDateTimeFrom1970Ticks(Info.nTimestamp).ToString(Global.GetTip("K_R_I_D_11421"));
        label_point_lbl.text = Info.strMapName;
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
