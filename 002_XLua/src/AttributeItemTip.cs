/*
 * Animates the button tip sprite by cycling its name through "0001" to "0004", one step every 0.2
 * seconds of unscaled time.
 */
using UnityEngine;

public class AttributeItemTip : MonoBehaviour
{
    //-----------------------按钮提示相关-----------------------//
    // 按钮提示
    public UISprite mItemTip;
    int mItemTipFrame = 1;
    //-------------打开副界面时的小提示-------------//

    float mFrame = 0.2f;
    /// <summary>
    /// mFrame starts at 0.2, so the first Update shows frame 0001 at once.
    /// </summary>
    void Update()
    {

        //-------按钮提示播放序列帧-------//
        mFrame += Time.unscaledDeltaTime;
        if (mFrame >= 0.2f)
        {
            mItemTip.spriteName = "000" + mItemTipFrame;
            mFrame = 0f;
            mItemTipFrame++;
            // After frame 4 the counter reaches 5 and wraps back to 1.
            mItemTipFrame = mItemTipFrame >= 5 ? 1 : mItemTipFrame;
        }
    }
}
