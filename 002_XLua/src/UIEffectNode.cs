/*
 * Shows a named UI effect under the UI or scene effect panel after an optional start delay. It
 * then recycles itself into "UIEffectPool" after delayTime, or, when intervalTime is set, keeps
 * hiding and reshowing the effect. SetEffect reuses the current clone when the name matches,
 * otherwise asks UIEffectManager for a new one, and both paths restart DelayShowEffect.
 * DelayShowEffect, WaitForDispose and WaitForPlayAgain hand off to each other through
 * disposeCoroutine and continueCor. DestroyNow stops both coroutines, destroys the clone, fires
 * the callback and recycles the node.
 */
using System.Collections;
using UnityEngine;

public class UIEffectNode : MonoBehaviour
{
    GameObject effect;
    public delegate void DisposeCallback();
    /// <summary>
    /// Invoked on every teardown, whether from the timer or from DestroyNow.
    /// </summary>
    DisposeCallback callback;

    /// <summary>
    /// Two handles so any stage can be stopped: disposeCoroutine holds the visible-duration timer,
    /// continueCor holds the start delay and the replay wait.
    /// </summary>
    Coroutine disposeCoroutine;
    Coroutine continueCor;

    float mInterValTime;
    float mDelayTime;
    /// <summary>
    /// delayTime of 0 or less keeps the effect shown until DestroyNow; intervalTime above 0 makes
    /// it loop. begin_delayTime is counted in real time.
    /// </summary>
    public void SetEffect(string effectName, float delayTime, float intervalTime = 0, float begin_delayTime = 0, 
        bool isScene = false, DisposeCallback callback = null)
    {
        this.callback = callback;
        mDelayTime = delayTime;
        mInterValTime = intervalTime;
        if (isScene)
        {

            transform.SetParent(Global.uiMsgReceive.sceneEffectPanel.transform);
        }
        else 
        {
            transform.SetParent(Global.uiMsgReceive.uiEffectPanel.transform);
        }
        transform.localPosition = Vector3.zero;
        transform.localScale = Vector3.one;
        gameObject.AFHideShow();
        // Same effect name: the existing clone is hidden and replayed instead of being loaded
        // again.
        if (null != effect && effect.name.Equals(effectName))
        {
            effect.AFHide();
            if (disposeCoroutine != null)
            {
                StopCoroutine(disposeCoroutine);
                disposeCoroutine = null;
            }
            if (continueCor != null)
            {
                StopCoroutine(continueCor);
                continueCor = null;
            }
            // Unity cannot start a coroutine on an inactive object, so an inactive node is torn
            // down instead.
            if (gameObject.activeInHierarchy)
            {
                continueCor = StartCoroutine(DelayShowEffect(begin_delayTime));
            }
            else 
            {
                DestroyNow();
            }
        }
        else
        {
            // Destroying the old clone fires its UIEffectController.OnDestroy, lowering the
            // manager's count for the old name.
            if (effect != null) Destroy(effect);
            UIEffectParam effectParam = new UIEffectParam()
            {
                effectName = effectName,
                parentTf = transform,
                uiCenterSprite = GetComponent<UISprite>(),
                loadDoneAction = (go) => 
                {
                    // May run synchronously inside LoadUIEffect when the prefab is cached, or
                    // later after the async load.
                    effect = go;
                    effect.AFHide();
                    if (disposeCoroutine != null)
                    {
                        StopCoroutine(disposeCoroutine);
                        disposeCoroutine = null;
                    }
                    if (continueCor != null)
                    {
                        StopCoroutine(continueCor);
                        continueCor = null;
                    }
                    if (gameObject.activeInHierarchy)
                    {
                        continueCor = StartCoroutine(DelayShowEffect(begin_delayTime));
                    }
                    else
                    {
                        DestroyNow();
                    }
                }
            };
            UIEffectManager.Instance.LoadUIEffect(effectParam);
        }
    }

    IEnumerator DelayShowEffect(float delay)
    {
        // The start delay uses real time, but WaitForDispose uses scaled time: with timeScale 0.5
        // and delayTime 2 the effect stays visible for 4 real seconds.
        yield return new WaitForSecondsRealtime(delay);
        effect.AFShow();
        // If mDelayTime is 0 or less, no dispose timer starts and the effect stays visible.
        if (mDelayTime > 0)
        {
            if (gameObject.activeInHierarchy)
            {
                disposeCoroutine = StartCoroutine(WaitForDispose());
            }
            else
            {
                DestroyNow();
            }
        }
    }

    IEnumerator WaitForDispose()
    {
        yield return new WaitForSeconds(mDelayTime);
        // Loop example: delayTime 2 and intervalTime 1 give 2 seconds shown, 1 real second hidden,
        // then shown again, repeating.
        if (mInterValTime > 0)
        {
            if (effect != null) effect.AFHide();
            if (gameObject.activeInHierarchy)
            {
                continueCor = StartCoroutine(WaitForPlayAgain());
            }
            else 
            {
                DestroyNow();
            }
        }
        else
        {
            // One-shot end; the same teardown as DestroyNow, apart from stopping coroutines.
            Destroy(effect);
            if (callback != null) callback.Invoke();
            PoolManager.Instance().Recycle("UIEffectPool", gameObject);
        }
    }

    IEnumerator WaitForPlayAgain()
    {
        yield return new WaitForSecondsRealtime(mInterValTime);
        // If the clone was destroyed during the wait, the loop ends without recycling the node.
        if (effect != null)
        {
            effect.AFShow();
            if (disposeCoroutine != null)
            {
                StopCoroutine(disposeCoroutine);
                disposeCoroutine = null;
            }
            if (gameObject.activeInHierarchy)
            {
                disposeCoroutine = StartCoroutine(WaitForDispose());
            }
            else
            {
                DestroyNow();
            }
        }
    }

    /// <summary>
    /// Callable from outside at any time; the callback fires on each call.
    /// </summary>
    public void DestroyNow()
    {
        if (disposeCoroutine != null)
        {
            StopCoroutine(disposeCoroutine);
            disposeCoroutine = null;
        }
        if (continueCor != null)
        {
            StopCoroutine(continueCor);
            continueCor = null;
        }
        if (effect != null) Destroy(effect);
        if (callback != null) callback.Invoke();
        PoolManager.Instance().Recycle("UIEffectPool", gameObject);
    }
}
