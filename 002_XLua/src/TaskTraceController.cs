/*
 * Moves the indicator to local y 78 over 0.5 seconds and back, repeating forever.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TaskTraceController : MonoBehaviour {

    public GameObject mIndicate;

    private void Start()
    {
        mIndicate.transform.DOLocalMove(new Vector3(0, 78f, 0f), 0.5f ).SetEase(Ease.Linear).SetLoops(-1,LoopType.Yoyo);
    }
}
