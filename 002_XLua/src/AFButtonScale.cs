/*
 * Gives a pressed NGUI widget a shrink-and-restore effect. Pressing tweens tweenTarget to 90% of
 * its Awake-time scale over 0.15 s, and releasing tweens it back. The ScaleDwon and ScaleUp flags
 * mark a running tween, and OnPress ignores input while either is set. A release that arrives
 * during the shrink is stored in isPressed and acted on by Anim1Over when the shrink ends.
 * Enabling, disabling or destroying the component drops any tween and resets the flags and scale.
 */
using System.Collections;
using UnityEngine;

public class AFButtonScale : MonoBehaviour
{
    public Transform tweenTarget;                 // 需要执行缩放效果的target

    float minScale = 0.9f;
    float duration = 0.15f;

    bool isPressed = false;
    bool ScaleUp = false;
    bool ScaleDwon = false;
    TweenScale mScale;
    Vector3 selfScale;
    void Awake()
    {
        if (tweenTarget == null)
        {
            tweenTarget = transform;
        }
        // The rest size is captured once, so later changes to the target's scale are not picked
        // up.
        selfScale = tweenTarget.localScale;
    }

  

    void OnEnable()
    {
        ClearTween();
    }

    void OnDisable()
    {
        ClearTween();
    }

    private void OnDestroy()
    {
        ClearTween();
    }

    void OnPress(bool pressed)
    {
        isPressed = pressed;

        if (tweenTarget != null && !ScaleDwon && !ScaleUp)
        {
            if (isPressed)
            {
                DownAnim();
            }
            else
            {
                UpAnim();
            }
        }
    }

    void DownAnim()
    {
        // Example: rest scale (1.2, 1.2, 1) gives (1.08, 1.08, 1); z is forced to 1.
        Vector3 targetScale = new Vector3(selfScale.x * minScale, selfScale.y * minScale, 1f);
        mScale = TweenScale.Begin(tweenTarget.gameObject, duration, targetScale);
        mScale.from = tweenTarget.localScale;
        mScale.to = targetScale;
        mScale.delay = 0;
        mScale.style = UITweener.Style.Once;
        mScale.method = UITweener.Method.EaseInOut;
        StartCoroutine(Anim1Over(duration));
    }

    IEnumerator Anim1Over(float wait)
    {
        ScaleDwon = true;
        yield return new WaitForSeconds(wait);
        ScaleDwon = false;
        // ScaleUp is set here before UpAnim so OnPress stays blocked; AnimOver sets it again and
        // clears it only after the grow finishes.
        if (!isPressed && !ScaleUp)
        {
            ScaleUp = true;
            UpAnim();
        }
    }

    void UpAnim()
    {
        var begin = tweenTarget.localScale;
        var end = selfScale;
        mScale = TweenScale.Begin(tweenTarget.gameObject, duration, end);
        mScale.from = begin;
        mScale.to = end;
        mScale.delay = 0;
        mScale.style = UITweener.Style.Once;
        mScale.method = UITweener.Method.EaseInOut;

        StartCoroutine(AnimOver(duration));
    }

    IEnumerator AnimOver(float wait)
    {
        ScaleUp = true;
        yield return new WaitForSeconds(wait);
        ScaleUp = false;
    }

    void ClearTween()
    {
        isPressed = false;
        // 当按钮被点击时可能正在执行ScaleDown动画，强制设置为原始大小，放在StartCoroutine后面无效
        ScaleUp = false;
        ScaleDwon = false;
        if (mScale != null)
        {
            Destroy(mScale);
            mScale = null;
        }
        // Resets to (1, 1, 1), not to selfScale.
        tweenTarget.localScale = Vector3.one;
    }
}
