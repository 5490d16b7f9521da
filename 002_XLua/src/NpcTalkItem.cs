/*
 * Shows one dialogue line. InitInfo picks the speaker layout and sizes the background textures to
 * the text. It then starts a typewriter reveal whose completion calls TalkFinish, which records
 * the end and passes mCurrentId to the supplied callback. NowFinish lets the caller cut the reveal
 * short.
 */
using System;
using XLua;
using UnityEngine;
using UnityEngine.SceneManagement;
using AllaNor;

[Hotfix]
public class NpcTalkItem : MonoBehaviour
{

    public int mCurrentId;

    public
    UILabel mShowName;
    public
    UILabel mShowDesc;

    public
    GameObject mObj1;
    public
    GameObject mObj2;

    public
    UITexture mTex1;
    public
    UITexture mTex2;

    public Action<int> _finishEvent;

    TypewriterEffect mTypewriterEffect;
    bool mCharsAniFinish = false;

    public int mDescBgHeight = 0;
    int mIntiHeight = 92;

    public void InitInfo(bool _mainrole, string _name, string _desc, int _currentid, Action<int> _event, bool isJump, bool isMain)
    {

        if (_mainrole)
        {

            mObj1.SetActive(true);
            mObj2.SetActive(false);

        }
        else
        {

            mObj1.SetActive(false);
            mObj2.SetActive(true);
            mShowDesc.transform.AFSetX(-154);
        }

        this.mCurrentId = _currentid;
        mShowName.text = _name;
        mShowDesc.text = _desc;

        mShowDesc.ShowEmotionLabel(mShowDesc, false, 0, 1);

        // Height is the rendered label height plus 92. It is measured after emotion processing, so
        // both textures fit the final text.
        mDescBgHeight = mShowDesc.height + mIntiHeight;

        mTex1.height = mDescBgHeight;
        mTex2.height = mDescBgHeight;

        mTypewriterEffect = mShowDesc.GetComponent<TypewriterEffect>();

        if (mTypewriterEffect != null)
        {

            global_configDB vdb = JsonDB.Get_global_configDB("CHARS_PRE_SECOND");
            // Speed comes from the CHARS_PRE_SECOND config entry, or 30 when the entry is missing.
            // Skipping uses 300 for main dialogue and 100 otherwise.
            int chars_pre_second = vdb == null ? 30 : StringExpand.AFToInt(vdb._var);

            if (isJump)
            {
                if (isMain)
                {
                    mTypewriterEffect.charsPerSecond = 300;
                }
                else
                {
                    mTypewriterEffect.charsPerSecond = 100;
                }
            }
            else
            {
                mTypewriterEffect.charsPerSecond = chars_pre_second;
            }

            // Clearing first keeps a reused item from calling TalkFinish more than once. The
            // delegate is bound by method name, so renaming TalkFinish breaks it.
            mTypewriterEffect.onFinished.Clear();
            EventDelegate tmpEventDelegate = new EventDelegate(this, "TalkFinish");
            mTypewriterEffect.onFinished.Add(tmpEventDelegate);
            mTypewriterEffect.ResetToBeginning();

            mCharsAniFinish = false;
            this._finishEvent = _event;


        }
        else
        {

            // Without a typewriter, the callback fires at once, inside InitInfo.
            this._finishEvent = _event;
            TalkFinish();

        }

    }

    public void TalkFinish()
    {

        mCharsAniFinish = true;

        if (this._finishEvent != null)
        {
            this._finishEvent(mCurrentId);
        }

    }

    /// <summary>
    /// 立即完成播放
    /// </summary>
    public void NowFinish()
    {

        // This does nothing once TalkFinish has run.
        if (mTypewriterEffect != null && !mCharsAniFinish)
        {

            mTypewriterEffect.Finish();

        }

    }
}
