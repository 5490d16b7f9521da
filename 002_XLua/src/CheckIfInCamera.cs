/*
 * Calls AFHideShow each time the active object enters camera view, and isInCamera blocks repeat
 * calls until it leaves view while active.
 */
using UnityEngine;
using AllaNor;

public class CheckIfInCamera :  MonoBehaviour
{
    bool isInCamera = false;

    void OnBecameVisible()
    {
        if (!isInCamera && gameObject.activeSelf)
        {
            isInCamera = true;
            gameObject.AFHideShow();
        }
    }

    void OnBecameInvisible()
    {
        if (isInCamera && gameObject.activeSelf)
        {
            isInCamera = false;
        }
    }
}
