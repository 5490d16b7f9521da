/*
 * Moves the hand marker to local x -140 over 0.7 seconds and back, looping forever at constant
 * speed.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TaskTipsHand : MonoBehaviour
{
    public GameObject mHandPoint;

    private void Start()
    {
        mHandPoint.gameObject.transform.DOLocalMove(new Vector3(-140f, 0, 0f), 0.7f).SetEase(Ease.Linear).SetLoops(-1,LoopType.Yoyo);
    }

    private void Update()
    {
    }
}
