/*
 * Shows a PK countdown overlay. Start places it off to the left and chains three tweens: slide in
 * to -80, on to 80, then off to the right. Only when that chain ends does Update start counting
 * real seconds. Each tick shows the remaining seconds as a sprite named by the number, shrinking
 * from 10x to 1x. At 5 the overlay jumps to the centre, at 0 it resizes and slides out, and after
 * that the "pkcounttime" UI is closed.
 */
using UnityEngine;

using DG.Tweening;

public class PKCOUNTTIME : MonoBehaviour
{
    public UISprite Tex;
    private int limittime = 0;
    private float counttime = 0;
    private int lefttime = 0;
    private float dealtime = 0;
    private bool initflag;
    void Start()
    {
        gameObject.transform.localPosition = new Vector3(-Global.mRTAnchor.transform.localPosition.x - 100, 0, 0);
        // Start always uses a 6-second limit.
        setData(6);
    }

    public void setData(int time)
    {
        this.limittime = time;
        transform.DOLocalMove(new Vector3(-80, 0, gameObject.transform.localPosition.z), 0.5f).SetEase(Ease.Linear).OnComplete(onAnimationHalf1);
    }

    // Destroy tweens that will animate this GameObject
    void OnDestroy()
    {
        // Passing true completes the running tweens before they are killed.
        DOTween.Kill(gameObject, true);
    }
    // Update is called once per frame
    void Update()
    {
        // initflag is set only by onAnimationEnd, so no counting happens during the entry tweens.
        if (!initflag)
        {
            return;
        }
        // Unscaled delta time keeps the count in real seconds while game time is scaled or
        // paused.
        counttime += Time.unscaledDeltaTime;
        dealtime += Time.unscaledDeltaTime;
        // dealtime is reset to 0, not reduced by 1, so ticks come at least one second apart while
        // counttime keeps the exact total.
        if (dealtime >= 1)
        {
            dealtime = 0;
            // With a limit of 6, the first tick sees counttime just over 1 and shows 5, which is
            // also when the overlay snaps to the centre. About six seconds later it shows 0, and
            // the tick after that takes the else branch and closes the UI.
            if (limittime >= (int)counttime)
            {
                lefttime = limittime - (int)counttime;
                if (lefttime == 5)
                {
                    gameObject.transform.localPosition = new Vector3(0, 0, gameObject.transform.localPosition.z);
                }
                this.Tex.spriteName = lefttime.ToString();
                this.Tex.MakePixelPerfect();
                // The "0" sprite gets a fixed size and slides off to the right, where
                // onAnimationEnd fires again.
                if (this.Tex.spriteName == "0")
                {
                    this.Tex.gameObject.transform.localScale = Vector3.one;
                    this.Tex.width = 126;
                    this.Tex.height = 68;
                    transform.DOLocalMove(new Vector3(Global.mRTAnchor.transform.localPosition.x + 100, 0, gameObject.transform.localPosition.z), 0.7f).SetEase(Ease.Linear).OnComplete(onAnimationEnd);
                }
                else
                {
                    // Each number starts at ten times its size and tweens back to normal over one
                    // second.
                    this.gameObject.transform.localScale = new Vector3(10,10,1);
                    transform.DOScale(Vector3.one, 1).SetEase(Ease.Linear);
                }
               
            }
            else
            {
                UIManager.GetInstance().Close("pkcounttime");
            }
        }
    }
    private void onAnimationHalf1()
    {
        transform.DOLocalMove(new Vector3(80, 0, gameObject.transform.localPosition.z), 1).SetEase(Ease.Linear).OnComplete(onAnimationHalf2);
    }

    private void onAnimationHalf2()
    {
        transform.DOLocalMove(new Vector3(Global.mRTAnchor.transform.localPosition.x + 100, 0, gameObject.transform.localPosition.z), 0.5f).SetEase(Ease.Linear).OnComplete(onAnimationEnd);
    }

    private void onAnimationEnd()
    {
        initflag = true;
    }
}
