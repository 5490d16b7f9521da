/*
 * Shows a tip sprite, then removes it. Start sets alpha 0 and x 25, then tweens to x 50 over 0.5s.
 * FixedUpdate raises alpha until mShowFlag is set. CloseTips runs 1.5s later, sets mCloseFlag and
 * tweens to x 30. With both flags set, FixedUpdate fades alpha out and destroys the object.
 * OnDestroy kills the stored tween.
 */
using DG.Tweening;
using UnityEngine;
using XLua;

[Hotfix]
public class TaskAnimation : MonoBehaviour
{
    public UISprite mAnimSprite;

    public float mTaskAnimTime = 0f;

    public int mTaskAnimCount = 0;

    //控制动画and销毁控制标识
    private bool mShowFlag = false;
    private bool mCloseFlag = false;

    private Tweener tweenMoveTo;

    void Start()
    {
        mAnimSprite.alpha = 0;
        mAnimSprite.transform.localPosition = new Vector3(25,0,0);
        tweenMoveTo = mAnimSprite.gameObject.transform.DOLocalMove(new Vector3(50,0,0),0.5f);
        tweenMoveTo.SetEase(Ease.Linear);
        // Invoke finds the method by its string name, so renaming CloseTips breaks the call
        // without a compile error.
        Invoke("CloseTips",1.5f);

    }

    void FixedUpdate()
    {
        if (mAnimSprite != null)
        {
            if (mShowFlag == false)//让这个UI慢慢的显示出来
            {
                if (mAnimSprite.alpha < 1.0f)
                {
                    // In FixedUpdate, Time.deltaTime is the fixed step, so alpha rises 2 per
                    // second: about 0.5s from 0 to 1.
                    mAnimSprite.alpha += Time.deltaTime * 2.0f;
                    if (mAnimSprite.alpha >= 0.999f)
                    {
                        mShowFlag = true;
                    }
                }
            }
            else
            {
                if (mCloseFlag == true && mShowFlag == true)
                {
                    if (mAnimSprite.alpha > 0.0f)
                    {
                        mAnimSprite.alpha -= Time.deltaTime * 2.0f;
                        //销毁UI  淡出到透明后销毁
                        if (mAnimSprite.alpha <= 0.001f)
                        {
                            Destroy(gameObject);
                        }
                    }
                }    
            }
        }
    }

    //关闭UI提示效果
    void CloseTips()
    {
        mCloseFlag = true;

        //离开的动画特效
        tweenMoveTo = mAnimSprite.gameObject.transform.DOLocalMove(new Vector3(30,0,0),0.5f);
        tweenMoveTo.SetEase(Ease.Linear);
    }

    private void OnDestroy()
    {
        if (tweenMoveTo != null)
        {
            // Kill(true) completes the tween before killing it.
            tweenMoveTo.Kill(true);
        }
    }
}
