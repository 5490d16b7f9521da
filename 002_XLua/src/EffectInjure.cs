/*
 * Play hands this object back to the InjureEffectPool after two real-time seconds, so the wait is
 * not affected by Time.timeScale.
 */
using System.Collections;
using UnityEngine;
using AllaNor;

public class EffectInjure : MonoBehaviour {

    [HideInInspector]
    public bool isSongShen = false;

    public void Play()
    {
        StartCoroutine(DelayToRecycle());

    }

    IEnumerator DelayToRecycle()
    {
        yield return new WaitForSecondsRealtime(2f);

        PoolManager.Instance().Recycle("InjureEffectPool", gameObject);
    }
}
