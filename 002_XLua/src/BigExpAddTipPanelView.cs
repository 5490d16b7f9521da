/*
 * Shows a gained experience amount counting up from zero, then fades the panel out and closes it.
 * Init reads the hold time from global config and passes its parameter to RefreshExpShow, which
 * the RefreshShow message also calls. RefreshExpShow cancels any pending hide, restores full
 * opacity and restarts the count. When the count ends, DelayHide waits, fades alpha to zero over
 * one second and closes the panel by panelName.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;

public class BigExpAddTipPanelView : CustomBehavior
{
    #region  Define

    public const string panelName = "bigexpaddtippanel";
    public const string RefreshShow = "BigExpAddTipPanel_RefreshShow";

    #endregion
    #region  Var
    public GameObject content_go;
    public UILabel expNum_lbl;
    private Coroutine hideCor;
    /// <summary>
    /// Seconds to hold the final value before fading; replaced by MainMaxExp_AnimTimeDis when that
    /// config value is set.
    /// </summary>
    private int continueTime = 3;
    public static long oldExp = 0;
    private double mOldExp = 0;
    private double mNewExp = 0;
    private long mDifference = 0;
    private long mDifferenceABS = 0;
    private bool isPlaying;

    private Coroutine UpAnimCoroutine;
    #endregion
    #region  Normal Function
    private void AddUIListeners()
    {
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(RefreshShow, RefreshExpShow);
    }
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(RefreshShow, RefreshExpShow);
    }

    /// <summary>
    /// 初始化组件,监听事件
    /// </summary>
    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 接收参数实例化界面
    /// </summary>
    /// <param name="param"></param>
    public override void Init(object param)
    {
        string time = Global.GetGlobalConfig("MainMaxExp_AnimTimeDis");

        if (!string.IsNullOrEmpty(time))
        {
            continueTime = time.AFToInt();
        }

        RefreshExpShow(param);
    }

    /// <summary>
    /// Always counts from zero to the parsed value. A parameter that does not parse as long keeps
    /// the previous target but still restarts the count.
    /// </summary>
    void RefreshExpShow(object param)
    {
        long exp;

        if (param == null)
        {
            return;
        }

        if (long.TryParse(param.ToString(), out exp))
        {
            mOldExp = 0;
            mNewExp = exp;
            mDifference = exp;
            mDifferenceABS = exp < 0 ? -exp : exp;
        }

        expNum_lbl.text = mOldExp.ToString();

        if (hideCor != null)
        {
            StopCoroutine(hideCor);
            hideCor = null;
            transform.GetComponent<UIPanel>().alpha = 1;
        }

        StartPlay();
    }

    /// <summary>
    /// 延时删除窗体
    /// </summary>
    /// <param name="time"></param>
    /// <returns></returns>
    IEnumerator DelayHide(int time)
    {
        // WaitForSeconds uses scaled time, unlike the real-time countdown in BecomeStrongData.
        yield return new WaitForSeconds(time);
        DOTween.To(
            () => GetComponent<UIPanel>().alpha,
            (x) => GetComponent<UIPanel>().alpha = x,
            0,
            1).OnComplete(
            () => UIManager.GetInstance().Close(panelName)
                );
    }
    #endregion
    #region  Button Click Function
    #endregion
    #region  Logic Function

    void StartPlay()
    {
        // The speed is twice the total change per second, so the count takes about half a second
        // at any size. For example, 1000 exp moves at 2000 per second.
        long changeSpeed = mDifferenceABS* 2;

        if (UpAnimCoroutine != null)
        {
            StopCoroutine(UpAnimCoroutine);
        }
        // With zero change, no count runs and no hide is scheduled from here.
        if (mDifference != 0)
        {
            UpAnimCoroutine = StartCoroutine(UpAnim(changeSpeed));
        }
        isPlaying = true;
    }

    IEnumerator UpAnim(long changeSpeed)
    {

        if (mDifference > 0)
        {
            while (mOldExp < mNewExp)
            {
                // Clamped so the last frame lands exactly on the target instead of overshooting
                // it.
                mOldExp += changeSpeed * Time.deltaTime;
                if (mOldExp > mNewExp)
                {
                    mOldExp = mNewExp;
                }
                expNum_lbl.text = ((long)mOldExp).ToString();
                yield return null;
            }
        }
        else
        {
            while (mOldExp > mNewExp)
            {
                mOldExp -= changeSpeed * Time.deltaTime;
                if (mOldExp < mNewExp)
                {
                    mOldExp = mNewExp;
                }
                expNum_lbl.text = ((long)mOldExp).ToString();
                yield return null;
            }
        }
       
        hideCor = StartCoroutine(DelayHide(continueTime));
    }

    public void PlaySound()
	{
		Global.OpenCloseSound ();
	}

    #endregion
}
