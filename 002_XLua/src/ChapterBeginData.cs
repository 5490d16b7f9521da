/*
 * Plays a chapter title card and then closes it. Init parses a semicolon-separated "chapter"
 * string into a number sprite and three text lines, fades the texture in, and starts a timer. The
 * timer loads an effect, waits a configurable time, fades out and calls Close, which closes the
 * "chapterbegin" panel and then runs the optional callback.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ChapterBeginData :CustomBehavior
{
    public Transform effectParent_tf;
    public TweenAlpha mTextureTA;
    public UITable mTitleTable;
    public List<UISprite> mTitleList;
    public UILabel mContentLab;
    public UILabel mEndLab;
    public UILabel mDespLab;

    /// <summary>
    /// Optional callback from the "action" key; Close runs it after closing the panel.
    /// </summary>
    Action mAction;

    public override void Init(System.Object param)
    {
        Dictionary<object, object> dic = (Dictionary<object, object>)param;
        string chapter = (string)dic["chapter"];
        if (dic.ContainsKey("action"))
            mAction = (Action)dic["action"];
        // Expects "number;content;end;description"; with fewer than four fields nothing is filled
        // in and no close timer is started.
        string[] parameters = chapter.Split(';');
        if (parameters.Length < 4)
        {
            return;
        }
        int cp = AFUtil.ParseInt(parameters[0]);
        if (cp > 0)
        {
            // Example: cp 13 shows "word_zj10" followed by "word_zj3" from 13 % 10; cp 1 to 10
            // uses one sprite. A cp of 0 or less keeps the existing sprites.
            if (cp <= 10)
            {
                mTitleList[1].gameObject.AFHide();
                mTitleList[0].spriteName = "word_zj" + cp;
            }
            else
            {
                mTitleList[0].spriteName = "word_zj10";
                mTitleList[1].gameObject.AFShow();
                mTitleList[1].spriteName = "word_zj" + cp % 10;
            }
        }
        // Repositions the title table so it picks up the second sprite being shown or hidden.
        mTitleTable.repositionNow = true;
        mContentLab.text = parameters[1];
        mEndLab.text = parameters[2];
        mDespLab.text = parameters[3];
        mTextureTA.ResetToBeginning();
        mTextureTA.PlayForward();

        StartCoroutine(DelayDestroySelf());
    }

    void OnDestroy()
    {
            
    }

    IEnumerator DelayDestroySelf()
    {
        UIEffectParam effectParam = new UIEffectParam();
        effectParam.effectName = "storyloadingeffect";
        effectParam.uiCenterSprite = effectParent_tf.GetComponent<UISprite>();
        effectParam.parentTf = effectParent_tf;
        UIEffectManager.Instance.LoadUIEffect(effectParam, GarteRel.StaticData.SourceLoderType.EFECT);

        int t = 6;      //默认播放6秒
        // A non-empty JUQING_TIME config value replaces the 6-second default.
        string time = Global.GetGlobalConfig("JUQING_TIME");
        if (!string.IsNullOrEmpty(time))
            t = AFUtil.ParseInt(time);

        yield return new WaitForSecondsRealtime(t);

        mTextureTA.PlayReverse();//播放结束动画

        // Allows one second for the reverse fade before the panel is closed.
        yield return new WaitForSecondsRealtime(1);
        Close();

    }

    public void Close()
    {
        UIManager.GetInstance().Close("chapterbegin");
        if (mAction != null)
            mAction();
    }
}
