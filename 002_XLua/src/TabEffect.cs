/*
 * Plays a tab highlight pulse by stepping the alpha of a child quad's material. PlayEffect shows
 * the object, resets its alpha, scale and timers, and arms one pulse. Update raises alpha by 0.1
 * each time more than 0.01 s of unscaled time passes. When alpha reaches 1 it lowers alpha by the
 * same step on a 0.03 s interval. When alpha reaches 0 it counts the pulse and hides the object
 * once no pulses remain.
 */
using UnityEngine;
using DG.Tweening;
using XLua;

public class TabEffect : MonoBehaviour
{
    /// <summary>
    /// The starting FadeIn value means a pulse always begins by brightening.
    /// </summary>
    private enum EffectStatus
    {
        FadeIn,
        FadeOut,
    }

    private EffectStatus mEffectStatus;
    public GameObject childQuad;
    private Material effectMateral;
    private Color startColor;
    /// <summary>
    /// Pulses still to play; Update does nothing while it is 0 or less.
    /// </summary>
    private int mCount;
    private Transform mMyTransform;

    private float mFadeInTime;
    private float mFadeOutTime;
    private float mFadeOutSp = 0.03f;

    private float mFadeInSp = 0.01f;

    /// <summary>
    /// Alpha step for both directions, about ten steps each way.
    /// </summary>
    private float mFadeInSize = 0.1f;

    private void Awake()
    {
        // Renderer.material returns this renderer's own material instance, so colour changes don't
        // reach other objects that share the asset. childQuad must be assigned before Awake.
        effectMateral = childQuad.GetComponent<Renderer>().material;
    }

    public void PlayEffect()
    {
        gameObject.AFShow();
        if (mMyTransform == null)
        {
            mMyTransform = transform;
        }
        mFadeInTime = 0;
        mFadeOutTime = 0;
        startColor = new Color(1, 1, 1, 0);
        effectMateral.SetColor("_MainColor", startColor);
        mMyTransform.localScale = new Vector3(175f, 175f, 1f);
        // Calling it during a fade-out restarts the pulse from zero alpha in the brightening
        // phase.
        if (mEffectStatus == EffectStatus.FadeOut)
        {
            mEffectStatus = EffectStatus.FadeIn;
        }
        mCount = 1;
    }

    void Update()
    {
        if (mCount <= 0)
        {
            return;
        }
        switch (mEffectStatus)
        {
            case EffectStatus.FadeIn:
                // Unscaled time keeps the pulse speed independent of game slow-down.
                mFadeInTime += Time.unscaledDeltaTime;
                if (mFadeInTime > mFadeInSp)
                {
                    mFadeInTime = 0;
                    startColor += new Color(0, 0, 0, mFadeInSize);
                    if (startColor.a >= 1)
                    {
                        // At full alpha the material is set to opaque white, which hides any
                        // overshoot from float stepping.
                        effectMateral.SetColor("_MainColor", ColorFormatHelper.GetColor("white"));
                        mEffectStatus = EffectStatus.FadeOut;
                    }
                    else
                    {
                        effectMateral.SetColor("_MainColor", startColor);
                    }
                }
                break;
            case EffectStatus.FadeOut:
                mFadeOutTime += Time.unscaledDeltaTime;
                if (mFadeOutTime > mFadeOutSp)
                {
                    mFadeOutTime = 0;
                    startColor -= new Color(0, 0, 0, mFadeInSize);
                    if (startColor.a <= 0)
                    {
                        // Alpha is clamped to 0 before the count is reduced, so a hidden object
                        // keeps a transparent material for the next PlayEffect.
                        effectMateral.SetColor("_MainColor", new Color(1, 1, 1, 0));
                        mEffectStatus = EffectStatus.FadeIn;
                        mCount--;
                        if (mCount <= 0)
                        {
                            gameObject.AFHide();
                        }
                    }
                    else
                    {
                        effectMateral.SetColor("_MainColor", startColor);
                    }
                }
                break;
        }
    }
}
