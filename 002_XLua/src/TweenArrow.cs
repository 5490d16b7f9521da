/*
 * Moves an arrow back and forth to local x without end and, on a click, pops a tips box in from
 * double size and hides it once the shrink finishes.
 */
using DG.Tweening;
using UnityEngine;
using XLua;
using AllaNor;

public class TweenArrow : MonoBehaviour {

    public int x;

    public GameObject TipsKuang;
    // Use this for initialization
    void Start () {
        TipsKuang.gameObject.AFHide();

        // Each leg of the yoyo lasts 0.3 seconds; a loop count of -1 means endless.
        gameObject.transform.DOLocalMove(new Vector3(x, transform.localPosition.y, transform.localPosition.z),0.3f)
            .SetEase(Ease.Linear)
            .SetLoops(-1, LoopType.Yoyo);
    }

    public void BG_Click()
    {
        TipsKuang.AFShow();
        TipsKuang.transform.localScale = new Vector3(2, 2, 1);
       
        TipsKuang.transform.DOScale(Vector3.one, 0.25f)
            .SetEase(Ease.Linear)
            .OnComplete(ScaleOver);
    }

    public void ScaleOver()
    {
        DOTween.Kill(TipsKuang.gameObject, true);
        TipsKuang.AFHide();
    }

}
