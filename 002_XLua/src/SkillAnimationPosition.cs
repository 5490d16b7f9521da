/*
 * On each enable, snaps the object to local position from, waits delay seconds of scaled time,
 * then tweens it linearly to to over duration seconds with DOTween.
 */
using UnityEngine;
using System.Collections;
using DG.Tweening;
using AllaNor;

public class SkillAnimationPosition:MonoBehaviour
{
    [HideInInspector]
    public Vector3 from;
    [HideInInspector]
    public Vector3 to;
    [HideInInspector]
    public float delay;
    [HideInInspector]
    public float duration = 1f;

    private Tweener moveTo;
    private Coroutine corDelayToPlay;

    void OnEnable()  
    {
        // Killing any running tween and restarting the coroutine lets a re-enable during a move
        // start cleanly from from.
        if (moveTo != null)
        {
            moveTo.Kill();
            moveTo = null;
        }
        this.transform.localPosition = from;

        if (corDelayToPlay != null)
        {
            StopCoroutine(corDelayToPlay);
        }
        corDelayToPlay = StartCoroutine(DelayToPlay());
    }
	
    IEnumerator DelayToPlay()
    {
        yield return new WaitForSeconds(delay);
        moveTo = this.gameObject.transform.DOLocalMove(to, duration, false).SetEase(Ease.Linear);
    }

    void OnDisable()
    {
    }

    void OnDestroy()
    {
        if (moveTo != null)
        {
            // Kill(true) completes the tween before killing it, leaving the object at to.
            moveTo.Kill(true);
        }
    }
}
