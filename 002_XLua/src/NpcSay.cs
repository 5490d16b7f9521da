/*
 * Shows an NPC speech bubble. Say sets the text and restarts a chain of two coroutines. The first
 * measures and reveals the label and background, and the second hides them again after a delay
 * while the NPC flag comes back. Both coroutine handles are stopped before a new line starts, so a
 * newer line cancels the older one's reveal and close timing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using XLua;

// NPC说话框
public class NpcSay : MonoBehaviour
{
    public UISprite spriteBg;
    public UILabel labelSay;
    public GameObject objNpcFlag;
    public Transform offset;

    //动态显示对话框的协程
    Coroutine SayDelayToShow;
    // 动态关闭对话框的协程
    Coroutine SayDelayToClose;

    [DoNotGen]
    public void SetHight(int hight)
    {
        offset.AFSetY(hight);
    }

    // 传入对话内容
    [DoNotGen]
    public void Say(string word)
    {
        labelSay.text = word;
        // ResizeFreely lets the label take its natural one-line width, which DelayToShow measures
        // a frame later.
        labelSay.overflowMethod = UILabel.Overflow.ResizeFreely;
        if (SayDelayToShow != null)
        {
            // 小键盘对话快速连发时，有可能打断前面一句的对话
            StopCoroutine(SayDelayToShow);
            SayDelayToShow = null;
        }

        if (SayDelayToClose != null)
        {
            StopCoroutine(SayDelayToClose);
            SayDelayToClose = null;
        }

        // StartCoroutine cannot run on an inactive object. In that case the text is set but the
        // bubble is never shown.
        if (this != null && this.gameObject.activeInHierarchy)
        {
            SayDelayToShow = StartCoroutine(DelayToShow());
        }
    }

    [DoNotGen]
    IEnumerator DelayToShow()
    {
        // Everything is hidden at scale 0 while the label is measured over the next frames.
        objNpcFlag.transform.AFSetScaleAll(0);
        spriteBg.gameObject.AFShow();
        spriteBg.transform.AFSetScaleAll(0);
        labelSay.gameObject.AFShow();
        labelSay.transform.AFSetScaleAll(0);
        
        yield return 1;
        // Lines wider than 245 are capped at that width and wrap into more height instead.
        if (labelSay.width >= 245)
        {
            labelSay.width = 245;
            labelSay.overflowMethod = UILabel.Overflow.ResizeHeight;
            labelSay.UpdateNGUIText();
        }
        yield return 1;
        labelSay.transform.AFSetScaleAll(1);
        labelSay.transform.AFSetXYZ(27, 212, -16);

        // The background adds 34 to each dimension. For example, a 245 by 60 label gives a 279 by
        // 94 bubble.
        spriteBg.width = labelSay.width + 34;
        spriteBg.height = labelSay.height + 34;
        spriteBg.transform.AFSetScaleAll(1);

        if (SayDelayToClose != null)
        {
            StopCoroutine(SayDelayToClose);
            SayDelayToClose = null;
        }

        if (this != null && this.gameObject.activeInHierarchy)
        {
            SayDelayToClose = StartCoroutine(DelayToClose());
        }
    }

    [DoNotGen]
    IEnumerator DelayToClose()
    {
        // After the cached WaitForSeconds_3 delay, the bubble shrinks to zero and the NPC flag is
        // restored.
        yield return WaitForSecondsCache.WaitForSeconds_3;
        spriteBg.transform.AFSetScaleAll(0);
        labelSay.transform.AFSetScaleAll(0);
        objNpcFlag.transform.AFSetScaleAll(1);
    }
}
