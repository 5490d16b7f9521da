/*
 * Shows a temporary network-state notice unless on a local network, where the object is destroyed
 * at once. Start picks the text and color by reachability. SetBGSize, ShowTipAnim, HideTipAnim and
 * StopAnim then run in sequence through Invoke timers, sliding the notice down from the top
 * anchor, holding it, sliding it back and destroying it.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using System;
using DG.Tweening;
using BrinoBexMessage;

//断网提示类
public class checkNetSta : MonoBehaviour
{
    public UILabel NetStateLabel;
    public UISprite NetStateBG;

    private float animtime = 0.3f;
    private float showtime = 10f;

    void Start()
    {
        if (!NetworkHelper.isLocalAreaNetwork())
        {
            NetStateLabel.fontSize = 22;
            NetStateLabel.spacingX = 1;
            NetStateLabel.spacingY = 6;

            if (!NetworkHelper.isNetworkReachable())
            {
                NetStateLabel.color = ColorFormatHelper.GetPanelColor(PanelColor.red_6);
                NetStateLabel.text = Global.GetTip("c_N_S_11486");
            }
            else
            { 
                NetStateLabel.color = ColorFormatHelper.GetPanelColor(PanelColor.white_21);
                NetStateLabel.text = Global.GetTip("c_N_S_11487");
            }

            Invoke("SetBGSize", 0.1f);
        }
        else
            StopAnim();
    }

    private void SetBGSize()
    {
        if (NetStateLabel.bitmapFont == null)
        {
            NetStateLabel.bitmapFont = Global.FontDic["A750-14"];
        }

        NetStateLabel.UpdateNGUIText();
        // Pads the label by 10 pixels in each dimension: a 200x30 printed size gives a 210x40
        // background.
        NetStateBG.width = (int)NetStateLabel.printedSize.x + 10;
        NetStateBG.height = (int)NetStateLabel.printedSize.y + 10;

        ShowTipAnim();
    }

    private void ShowTipAnim()
    {
        gameObject.transform.localPosition = new Vector3(0, Global.mRTAnchor.transform.localPosition.y, 0);
        // Moves down by exactly the background height over 0.3 seconds.
        gameObject.transform.DOLocalMove(new Vector3(0, Global.mRTAnchor.transform.localPosition.y - NetStateBG.height, 0), animtime).SetEase(Ease.Linear);

        // Hides after 10.3 seconds: the 0.3 s slide plus 10 s on screen.
        Invoke("HideTipAnim", animtime + showtime);
    }

    private void HideTipAnim()
    {
        gameObject.transform.DOLocalMove(new Vector3(0, Global.mRTAnchor.transform.localPosition.y, 0), animtime).SetEase(Ease.Linear);

        Invoke("StopAnim", animtime);
    }

    private void StopAnim()
    {
        Destroy(gameObject);
    }

    private void OnDestroy()
    {
        // Completing the tweens on kill stops them from moving this transform after it is
        // destroyed.
        DOTween.Kill(gameObject, true);
    }
}
