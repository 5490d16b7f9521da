/*
 * Restarts the icon animation whenever the object is enabled and hides the object three unscaled
 * seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BossComeEffect : MonoBehaviour
{
    public Animation mIconAnim;

    Coroutine mHideCor;
    void OnEnable()
    {
        mIconAnim.Stop();
        mIconAnim.Play();
        if (mHideCor != null)
        {
            // Drops any earlier timer so only the newest countdown hides the object.
            StopCoroutine(mHideCor);
            mHideCor = null;
        }
        mHideCor = StartCoroutine(HideSelf());
    }
    IEnumerator HideSelf()
    {
        yield return new WaitForSecondsRealtime(3);
        gameObject.AFHide();
    }
}
