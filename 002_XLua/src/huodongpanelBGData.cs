/*
 * Holds references for a panel background. Close clicks are forwarded as a message carrying this
 * component, and PlaySound plays the shared open/close sound.
 */
using UnityEngine;

public class huodongpanelBGData : MonoBehaviour {

    public UITexture title_tex = null;
    public UIButton close_btn = null;
    public GameObject spr_bgMid = null;

    public void CloseClick()
    {
        AllaNor.MsgDispatch.SendMsg("huodongpanelBGData_CloseClick", this, true);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
