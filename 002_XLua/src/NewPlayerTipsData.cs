/*
 * Shows a welcome tips panel that hides the chat and game panels while open, and closes itself
 * through UIManager after a fade started by any click or by a 15-second timer.
 */
using UnityEngine;
using System.Collections;


public class NewPlayerTipsData : MonoBehaviour
{
    public UIButton mask_btn;
    public UIButton begin_btn;
    public UIPanel mPanel;

    private int showFingerTime = 3;
    private int autoCloseTime = 15;

	/// <summary>
	/// 点击了遮罩事件
	/// </summary>
	public void MaskClick()
	{
        PlayGradientAlpha();
    }
    /// <summary>
    /// 点击了开始游戏事件
    /// </summary>
    public void BeginClick()
	{

        PlayGradientAlpha();
    }
    public void CloseClick()
    {
        PlayGradientAlpha();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }


    private void Awake()
	{
        Global.uiMsgReceive._ChatMessage.gameObject.AFHide();
        Global.uiMsgReceive._GamePanelController.gameObject.AFHide();
        // The main panel is made nearly transparent rather than hidden while the tips are shown.
        Global.uiMsgReceive.mMainPanel.alpha = 0.001f;
    }

	private void OnDestroy()
	{
        // Sends ClearQueue with a null payload when the panel goes away.
        AllaNor.MsgDispatch.SendMsg(MsgId.ClearQueue, null, false);
    }

	private void Start()
	{
        StartCoroutine(WaitForCloseUI());
        AllaNor.MsgDispatch.SendMsg(MsgId.ClickUI, "welcome");
    }

    IEnumerator WaitForCloseUI()
    {

        yield return new WaitForSeconds(autoCloseTime);
        PlayGradientAlpha();
    }

	void PlayGradientAlpha()
	{
        StartCoroutine(ChangeAlpha());
    }

    IEnumerator ChangeAlpha()
    {
        // Lowers alpha by the frame's deltaTime each frame, so a panel at alpha 1 fades out in
        // about one second before Close runs.
        while(true)
        {
            if(mPanel.alpha <= 0)
            {
                Close();
                break;
            }
            mPanel.alpha -= Time.deltaTime;
            yield return 1;
        }
    }

    void Close()
    {
        UIManager.GetInstance().Close("newplayertips");
    }



}
