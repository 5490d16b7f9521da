/*
 * Drives a fill-level UI effect. It loads an effect object under a parent sprite, then animates a
 * material's "_height" value and moves and widens a ripple object toward a percentage. The colour
 * and percentage setters start coroutines that wait until the load callback has cached both
 * materials, so callers may use them before loading finishes. The fields isLoadDone, aniIsOver and
 * targetNumValue are shared between the load callback, the setters and OnEnable, which lets an
 * interrupted fill animation start again when the object is re-enabled. The ripple's X scale is
 * tweened with DOTween.
 */
using DG.Tweening;
using XLua;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static GarteRel.StaticData;


[Hotfix]
public class PubPercentageData : MonoBehaviour {

    public Transform effectParent_tf;
    private string EFFECT_NAME = "effect_percentage";
    private float highMaxNum = 1f;
    /// <summary>
    /// The ripple starts at rippleYInitPos and rises in proportion to the percentage, so it goes
    /// from -33 at 0% to -33 + 66 = 33 at 100%.
    /// </summary>
    private float rippleYPosMaxNum = 66f;
    private float rippleYInitPos = -33f;
    private GameObject go_high;
    private GameObject go_rippleParent;
    private Material mHighMaterial;
    private Material mRippleMaterial;
    private bool isLoadDone = false;
    private bool aniIsOver = false;
    /// <summary>
    /// int.MaxValue means no fill target is pending; OnEnable uses this to decide whether to
    /// restart the animation.
    /// </summary>
    private int targetNumValue = int.MaxValue;
    private float speed = 1f;

    private Coroutine highColor;
    private Coroutine rippleColor;
    private Coroutine countdown;

    // Use this for initialization
    void Start () {
        LoadEffect();
    }

    void OnEnable()
    {
        // Unity stops coroutines when the object is deactivated, so an unfinished fill is started
        // again here. It continues from the material's current height.
        if (!aniIsOver && targetNumValue != int.MaxValue)
        {
            SetPercentageNum(targetNumValue);
        }
    }

    private void OnDestroy()
    {
        // Kills tweens whose target is this gameObject and completes them first.
        DOTween.Kill(this.gameObject, true);
    }

    private void LoadEffect()
    {
        var param = new UIEffectParam();
        param.effectName = EFFECT_NAME;
        param.uiCenterSprite = effectParent_tf.GetComponent<UISprite>();
        param.parentTf = effectParent_tf;
        param.loadDoneAction = LoadEffectDone;
        UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
    }

    /// <summary>
    /// The loaded object must have children named "0_high" and "rippleParent", and a MeshRenderer
    /// on each branch. Setting isLoadDone releases every waiting coroutine.
    /// </summary>
    private void LoadEffectDone(GameObject go)
    {
        isLoadDone = true;
        go_high = go.transform.Find("0_high").gameObject;
        go_rippleParent = go.transform.Find("rippleParent").gameObject;
        mHighMaterial = go_high.GetComponent<MeshRenderer>().material;
        mRippleMaterial = go_rippleParent.GetComponentInChildren<MeshRenderer>().material;
        
        if (mHighMaterial != null)
            mHighMaterial.SetFloat("_height", 0);

        // Puts the ripple at the bottom with zero width, so nothing shows until a percentage is
        // set.
        go_rippleParent.transform.localPosition = new Vector3(0, rippleYInitPos, 0);
        go_rippleParent.transform.localScale = new Vector3(0, 1, 1);
    }

    public void SetSpeed(float speedNum = 1f)
    {
        // A zero or negative speed would stop the per-frame steps in PercentageAnimation from ever
        // reaching the target, so it falls back to 1.
        speed = speedNum > 0 ? speedNum : 1f;
    }


    public void SetHighColor(int R, int G, int B, int A = 255)
    {
        Color color = AFUtil.BuildColor(R, G, B, A);
        // Stops any earlier colour request that is still waiting, so only the most recent colour
        // is applied.
        if (highColor != null)
            StopCoroutine(highColor);
        highColor = StartCoroutine(ChangeHighColor(color));
    }

    IEnumerator ChangeHighColor(Color color)
    {
        while (!isLoadDone)
            yield return null;

        if (mHighMaterial != null)
        {
            mHighMaterial.SetColor("_node_1927", color);
        }
    }

    public void SetRippleColor(int R, int G, int B)
    {
        Color color = AFUtil.BuildColor(R, G, B, 255);
        if (rippleColor != null)
            StopCoroutine(rippleColor);
        rippleColor = StartCoroutine(ChangeRippleColor(color));
    }

    IEnumerator ChangeRippleColor(Color color)
    {
        while (!isLoadDone)
            yield return null;

        if (mRippleMaterial != null)
        {
            mRippleMaterial.SetColor("_Color", color);
        }
    }

    public void SetDepth(int depth)
    {
        effectParent_tf.GetComponent<UISprite>().depth = depth;
        GameObjectExpand.AFHideShow(this.gameObject);
    }

    public void SetPercentageNum(int num)
    {
        // A zero or negative percentage resets at once, with no animation. It cancels the running
        // fill and clears the pending target.
        if(num <= 0)
        {
            if (countdown != null)
            {
                StopCoroutine(countdown);
                countdown = null;
            }
            targetNumValue = int.MaxValue;
            if (mHighMaterial != null)
                mHighMaterial.SetFloat("_height", 0);
            if (go_rippleParent != null)
            {
                go_rippleParent.transform.DOKill();
                go_rippleParent.transform.localPosition = new Vector3(0, rippleYInitPos, 0);
                go_rippleParent.transform.localScale = new Vector3(0, 1, 1);
                // Shows the ripple again, since HideRippleParent may have hidden it after an
                // earlier fill of 95% or more.
                GameObjectExpand.AFShow(go_rippleParent);
            }
        }
        else
        {
            if (countdown != null)
                StopCoroutine(countdown);
            // The new animation reads the current height and ripple position, so a higher value
            // continues from where the last one stopped.
            countdown = StartCoroutine(PercentageAnimation(num));
            aniIsOver = false;
            targetNumValue = num;
        }
    }

    IEnumerator PercentageAnimation(int num)
    {
        while (!isLoadDone)
            yield return null;

        if (mHighMaterial != null && mRippleMaterial != null)
        {
            float highHeight = mHighMaterial.GetFloat("_height"); //当前高度
            // For example, num = 50 gives a height of 0.5 and a ripple offset of 33, so the
            // ripple's target Y is -33 + 33 = 0.
            float targetHight = (float)num * 0.01f * highMaxNum; //目标高度
            float rippleTargetPosY = ((float)num * 0.01f * rippleYPosMaxNum);   //波纹目标高度
            float targetRippleHight = rippleYInitPos + rippleTargetPosY;
            float rippleCurrPosY = go_rippleParent.transform.localPosition.y;   //波纹当前高度
            
            // Each frame adds 0.01 * speed to the height and 0.6 * speed to the ripple Y. At speed
            // 1, a 50% fill takes about 50 frames for the height and 55 frames for the ripple, and
            // the loop runs until both have reached their targets.
            while (highHeight < targetHight || rippleCurrPosY < targetRippleHight)
            {
                mHighMaterial.SetFloat("_height", highHeight);
                go_rippleParent.transform.localPosition = new Vector3(go_rippleParent.transform.localPosition.x, rippleCurrPosY, go_rippleParent.transform.localPosition.z);
                // The height is passed as a percentage (0.37 becomes 37) to choose the ripple
                // width.
                ChangeRippleScaleX(highHeight * 100);
                yield return 1;

                if (rippleCurrPosY < targetRippleHight)
                {
                    rippleCurrPosY += 0.6f * speed;
                }
                if (highHeight < targetHight)
                {
                    highHeight += 0.01f * speed;
                }
            }

            if (targetHight > 0)
            {
                // After a nonzero fill, the height is raised 0.05 past its last value.
                mHighMaterial.SetFloat("_height", highHeight + 0.05f);
            }

            // These flags are only updated when both materials were found.
            aniIsOver = true;
            targetNumValue = int.MaxValue;
        }
    }

    /// <summary>
    /// Maps the fill percentage to a ripple width. The ripple is widest (1.03) from 40 to 60 and
    /// narrower toward both ends. From 95 upward it is flattened, tweened to zero width and later
    /// hidden.
    /// </summary>
    private void ChangeRippleScaleX(float num)
    {
        if (num <= 0)
        {
            ChangeScale(0);
            return;
        }
        else if (num > 0 && num <= 10)
        {
            ChangeScale(0.6f);
            return;
        }
        else if (num > 10 && num <= 20)
        {
            ChangeScale(0.8f);
            return;
        }
        else if (num > 20 && num <= 30)
        {
            ChangeScale(0.9f);
            return;
        }
        else if (num > 30 && num <= 40)
        {
            ChangeScale(0.95f);
            return;
        }
        else if (num > 40 && num <= 50)
        {
            ChangeScale(1.03f);
            return;
        }
        else if (num > 50 && num <= 60)
        {
            ChangeScale(1.03f);
            return;
        }
        else if (num > 60 && num <= 70)
        {
            ChangeScale(0.95f);
            return;
        }
        else if (num > 70 && num <= 80)
        {
            ChangeScale(0.9f);
            return;
        }
        else if (num > 80 && num <= 90)
        {
            ChangeScale(0.7f);
            return;
        }
        else if (num > 90 && num < 95)
        {
            ChangeScale(0.5f);
            return;
        }
        else
        {
            go_rippleParent.transform.localScale = new Vector3(go_rippleParent.transform.localScale.x, 0.7f, 1);
            ChangeScale(0);
            // This branch runs on every frame while the height stays at 95 or above, and each run
            // starts another hide coroutine.
            StartCoroutine(HideRippleParent());
        }
    }

    private void ChangeScale(float endValue)
    {
        // Each call starts a 0.9 second tween on the ripple transform. The animation loop calls it
        // every frame, so the tweens overlap.
        go_rippleParent.transform.DOScaleX(endValue, 0.9f);
    }

    IEnumerator HideRippleParent()
    {
        yield return WaitForSecondsCache.WaitForSeconds_02;
        // go_rippleParent is checked again because the wait gives the effect object time to be
        // destroyed.
        if (go_rippleParent != null)
        {
            GameObjectExpand.AFHide(go_rippleParent);
        }
    }
}
