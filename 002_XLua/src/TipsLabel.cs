/*
 * Shows a tip that starts at local position (35, -70, -2000) and rises linearly to y 0 over 0.6
 * seconds, then destroys its own game object when the tween completes. OnDestroy then kills
 * DOTween tweens registered on the game object, completing them first.
 */
using UnityEngine;
using System.Collections;
using System;
using DG.Tweening;

public class TipsLabel : MonoBehaviour
{
    public float WaitTime;
    public float FadeInSp = 0.01f;
    public UILabel Label;
    public UITexture DropIcon;
    public UISprite LabelBg;
    public UISprite Line;

    // Use this for initialization
    void Start()
    {
        this.transform.localPosition = new Vector3(35, -70, -2000);
        MoveUp();
    }

    void MoveUp()
    {
        Tweener tweener = transform.DOLocalMove(new Vector3(35, 0, -2000), 0.6f);
        tweener.SetEase(Ease.Linear);
        tweener.OnComplete(moveOver);
    }

    void WhenStopMove()
    {
    }

    IEnumerator Signout()
    {
        float timer = 1;
        while (timer >= 0)
        {
            yield return new WaitForSeconds(0.05f);
            // Each 0.05-second step lowers both alphas by 0.1, so from an alpha of 1 the
            // background reaches 0 after about ten steps, roughly half a second.
            Label.alpha -= 0.1f;
            LabelBg.alpha -= 0.1f;
            if (LabelBg.alpha <= 0)
            {
                moveOver();
                Destroy(gameObject);
                yield break;
            }
        }
    }

    private void moveOver()
    {
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        DOTween.Kill(gameObject, true);
    }
    private void CreateGodHoodEffect(Int32 item_id)
    {
        itemdefDB item = JsonDB.Get_itemdefDB(item_id);
    }
}
