/*
 * Drives a progress value from 0 to 1 over time each frame, passes it through an animation curve,
 * and hands the result to a subclass hook that applies the effect. Update first waits out an
 * optional start delay. When progress reaches the end of the current direction, the play mode
 * decides what happens: it stops (Once), restarts (Loop) or flips direction (PingPong). Subclasses
 * read mCurveValue in UpdateFun and reset mPause, mProgress and mStarted themselves to allow a
 * replay.
 */
using UnityEngine;
using XLua;

[Hotfix]


public class EffectFunction : MonoBehaviour
{
    public enum EffectFunctionPlayMode : int
    {
        Once,
        Loop,
        PingPong,
    }
    public EffectFunctionPlayMode mPlayMode = EffectFunctionPlayMode.Once;//播放一次
    public float mDuration = 1f;//时长
    public float mDelayTime = 0;//延时多少秒后开始
    protected float mStartTime = 0;
    /// <summary>
    /// The default curve is a straight ramp from (0,0) to (1,1), so the curve value equals
    /// progress.
    /// </summary>
    public AnimationCurve mCurve = new AnimationCurve(
           new Keyframe(0.0000f, 0.0000f, 0f, 1f),
           new Keyframe(1.0000f, 1.0000f, 1f, 0f));
    public bool mReverse = false;//反向
    public bool mIgnoreTimeScale = true;//忽略时间缩放
    protected bool mPause = false;//是否暂停
    protected float mElapseTime = 0;
    protected float mProgress = 0;
    protected float mCurveValue;

    protected bool mStarted = false;//是否播放中
    protected bool mResPlay = false;//重新进行播放 状态

    void Update()
    {
        if (mPause)
        {
            return;
        }
        float delatTime;
        float curTime;
        if (mIgnoreTimeScale)
        {
            delatTime = UnityEngine.Time.unscaledDeltaTime;
            curTime = UnityEngine.Time.unscaledTime;
        }
        else
        {
            delatTime = UnityEngine.Time.deltaTime;
            curTime = UnityEngine.Time.time;
        }

        if (!mStarted)
        {
            mElapseTime = 0;
            mStarted = true;
            // The delayed start time is fixed once per play, on the first unpaused frame after
            // mStarted is cleared.
            mStartTime = curTime + mDelayTime;
        }
        if (curTime < mStartTime)
        {
            return;
        }
        mResPlay = false;

        //判断播放进度
        if (!mReverse)//不是反向
        {
            // The end check uses the previous frame's progress, so the final value is shown for
            // one frame before the mode acts on it.
            if (mProgress >= 1)
            {
                mResPlay = true;
            }
        }
        else
        {
            if (mProgress <= 0)
            {
                mResPlay = true;
            }
        }

        if (mResPlay)
        {
            //重新播放
            switch (mPlayMode)
            {
                case EffectFunctionPlayMode.Once:
                    // Once stops here: Update returns early until something outside clears mPause.
                    mPause = true;
                    //复位参数
                    mElapseTime = 0;
                    mStarted = false;
                    return;
                case EffectFunctionPlayMode.Loop:
                    mElapseTime = 0;
                    break;
                case EffectFunctionPlayMode.PingPong:
                    mElapseTime = 0;
                    // Flipping direction with elapsed time reset makes progress resume from the
                    // end just reached, for example from 1 back toward 0.
                    mReverse = !mReverse;
                    break;
            }
        }

            //累计逝去的时间
        mElapseTime += delatTime;
        //计算当前的进度值
        mProgress = Mathf.InverseLerp(0, mDuration, true == mReverse ? mDuration - mElapseTime : mElapseTime);
        // mProgress above is clamped to 0..1 by InverseLerp; with mDuration 2 and 0.5 s elapsed it
        // is 0.25 going forward or 0.75 reversed.
        mCurveValue = mCurve.Evaluate(mProgress);
        UpdateFun();
    }

    //效果逻辑更新
    protected virtual void UpdateFun()
    {
    }
}
