/*
 * Plays a frame-by-frame sprite animation by renaming every sprite in mEffectSprites to mHead plus
 * the frame index, one step per mSpeed seconds. With mEffectPlayTimeCount at 0 it loops forever;
 * otherwise playback stops after that many seconds and, if mDelay is set, the sprites hide for
 * mDelayTime seconds before the cycle restarts. Only the UIsprite type changes sprites, and the
 * TK2DSprite type just advances the counters.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;

public class TipsEffectUV : MonoBehaviour 
{
    public enum SpriteType 
    {
        UIsprite = 0,
        TK2DSprite = 1,
    }
    public SpriteType mSpriteType;
    public List<UISprite > mEffectSprites;
    public bool mDelay = false;
    public float mDelayTime;
    public float mEffectPlayTimeCount = 0;
    float mEffectPlayTime;
    public string mHead = "";
    public int mCount;
    public float mSpeed;
    public int mEffectFrame = 0;
    float mEffectTime = 0;


    void Update()
    {
        // Unscaled time keeps the frame rate steady when game time is slowed or sped up.
        mEffectTime += Time.unscaledDeltaTime;

        if (this.mEffectPlayTimeCount == 0 || mEffectPlayTime < this.mEffectPlayTimeCount)
        {
            if (this.mEffectTime >= this.mSpeed)
            {
                mEffectPlayTime += mEffectTime;

                if (mSpriteType == SpriteType.UIsprite)
                {
                    ReSetEffectSpriteNames();
                }

                this.mEffectTime = 0;
                this.mEffectFrame += 1;
               
                // Frames run 0 through mCount inclusive: with mCount 3 the names go head0 to
                // head3, then the index wraps to 0.
                if(this.mEffectFrame > this.mCount)
                {
                    this.mEffectFrame = 0;
                    return;
                }
            }
        }
        else 
        {
            if (mDelay)
            {
                if (mSpriteType == SpriteType.UIsprite)
                {
                    HideEffectSprites();
                }

                // mEffectTime was zeroed on the last frame step, so the pause counts from when
                // playback ended. Without mDelay, playback stays stopped on the last frame.
                if (mEffectTime >= mDelayTime)
                {

                    mEffectTime = 0;
                    mEffectPlayTime = 0;

                    if (mSpriteType == SpriteType.UIsprite)
                    {
                        ShowEffectSprites();
                    }
                }
            }
        }
    }

    void ShowEffectSprites() 
    {
        for (int i = 0; i < mEffectSprites.Count; i++)
        {
            mEffectSprites[i].enabled =true;
        }
    }

    void HideEffectSprites()
    {
        for (int i = 0; i < mEffectSprites.Count; i++)
        {
            mEffectSprites[i].enabled =false;
        }
    }

    public bool mIsMakePixelPerfect = false;

    void ReSetEffectSpriteNames() 
    {
        string head = mHead + mEffectFrame.ToString();

        foreach (var sp in mEffectSprites)
        {
            sp.spriteName = head;

            if(mIsMakePixelPerfect)
            {
                sp.MakePixelPerfect();
            }
        }
    }
}
