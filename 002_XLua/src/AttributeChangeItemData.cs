/*
 * A floating attribute-change entry: Init sets its word sprite and value, Play slides it 300 units
 * to the right while fading, and OnFinish destroys it.
 */
using UnityEngine;

public class AttributeChangeItemData : MonoBehaviour
{

    public UISprite spriteWord;

    public UILabel labelValue;

    public TweenPosition tweenPos;

    public TweenAlpha tweenAlpha;

    bool isDestroying = false;
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="word"></param>
    /// <param name="value"></param>
    public void Init(string word, int value)
    {
        spriteWord.spriteName = word;
        spriteWord.MakePixelPerfect();
        // The label sits at the sprite's native width minus 39, e.g. a width of 100 puts it at x
        // 61.
        TransformExpand.AFSetX(labelValue.transform, spriteWord.width - 39);
        labelValue.text = value.ToString();
    }

    public void Play()
    {
        // isDestroying is never cleared, so each instance plays only once.
        if (isDestroying)
        {
            return;
        }

        isDestroying = true;
        tweenPos.from = transform.localPosition;
        tweenPos.to = transform.localPosition + new Vector3(300, 0, 0);

        tweenPos.enabled = true;
        tweenAlpha.enabled = true;
    }

    public void OnFinish()
    {
        Destroy(gameObject);
    }
}
