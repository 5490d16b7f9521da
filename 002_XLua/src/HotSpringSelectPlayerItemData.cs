/*
 * Shows one candidate player's head, level and name in a selection list and sends an invite for
 * that player on click. After a send, the button stays grey and locked while the InviteDelay
 * coroutine counts inviteTime down, and SetBtn then unlocks it.
 */
using UnityEngine;
using System.Collections;

public class HotSpringSelectPlayerItemData : MonoBehaviour
{
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public GameObject btn_go;
    public UILabel level_lbl;
    public UISprite headBg_spr;
    public UISprite head_spr;
    public UILabel name_lbl;

    private CommonSpace.PlayerFacadeInfo mInfo;

	public void SetData(CommonSpace.PlayerFacadeInfo info)
    {
        mInfo = info;
        if (mInfo != null)
        {
            headBg_spr.spriteName = Global.GetPlayerHeadIconBgName(mInfo.nHeadBgId);
            head_spr.spriteName = Global.GetPlayerHeadIconName(mInfo.nHeadId, mInfo.nGender, mInfo.nJob);

            // A reborn level of zero or less gives plain "Lv" plus the raw level, e.g. level 45
            // shows "Lv45"; otherwise the formatted total-level string is used.
            level_lbl.text = Global.GetRebornLevel(mInfo.nLevel) <= 0 ? "Lv" + mInfo.nLevel : Global.GetTotalLevelString(mInfo.nLevel);
            name_lbl.text = StringHelper.BuildString(StringHelper.GetShortName(mInfo.strRoleName));
        }
    }

    int inviteTime = 0;
    public void ClickBtn()
    {
        if (mInfo != null)
        {
            // A positive inviteTime means a countdown is running, so repeat clicks send nothing
            // until SetBtn resets it.
            if (inviteTime > 0)
                return;
            Sauna.Msg_C2S_Sauna_Notify_Love msg = new Sauna.Msg_C2S_Sauna_Notify_Love();
            msg.strTargetRoleID = mInfo.strRoleID;
            Global.SendLuaMsg<Sauna.Msg_C2S_Sauna_Notify_Love>("sauna", 103, msg);
            inviteTime = 10;
            Global.SetGreyRecursively(btn_go, true);
            StartCoroutine(InviteDelay());
        }
    }

    IEnumerator InviteDelay()
    {
        while (inviteTime > 0)
        {
            // Decrementing before the wait makes a start of 10 yield ten times, from 9 down to 0,
            // before SetBtn re-enables the button.
            inviteTime--;
            yield return WaitForSecondsCache.WaitForSeconds_1;
        }
        SetBtn();
    }

    void SetBtn()
    {
        inviteTime = 0;
        Global.SetGreyRecursively(btn_go, false);
    }
}
