/*
 * Pops up a combat power change. When a CombatUIEvent.PowerAnimation message arrives with the old
 * and new values, Label1 counts from the old value to the new one, and Label2 shows the size of
 * the change with a font, outline colour and arrow for the direction. After the count, the effects
 * are hidden and the panel fades to transparent. isPlaying and the stored coroutine handles keep
 * one run at a time. A message that arrives during a run overwrites the shared values at once and
 * restarts the display half a second later through Invoke.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

public class PowerAnimation : MonoBehaviour
{
    public UIPanel mMyPanel;
    public UILabel Label1;
    public UILabel Label2;
    public UISprite mArrow;
    public Transform mOffset;
    public Transform effectParent;

    /// <summary>
    /// Kept as double so that fractional per-frame steps add up. The labels show them truncated to
    /// long.
    /// </summary>
    private double mOldAllce=0;
    private double mNewAllce=0;
    private long mDifference = 0;
    private long mDifferenceABS = 0;

    /// <summary>
    /// Effect instances cached by effect name. An entry whose object was destroyed counts as
    /// missing and is loaded again.
    /// </summary>
    private Dictionary<string, GameObject> allEffObjs = new Dictionary<string, GameObject>();

    private Coroutine UpAnimCoroutine;
    private Coroutine DownAnimCoroutine;
    private Coroutine AlphaAnimCoroutine;

    public UIFont addFont;
    public UIFont minusFont;

    private bool isPlaying = false;

    public const string effName_1 = "zhanli_tisheng_effect";

    private void Awake()
    {
        // The object starts hidden and shows only when PlayPowerUpAnimation runs.
        Reset();
        UIManager.GetInstance().ChangeSpecificLayer(gameObject, UIManager.UILayerType.ForegroundPanel);
        AllaNor.MsgDispatch.AddListener(UIEventType.OnUpdateCheckComplete, OnUpdateCheckComplete);
        AllaNor.MsgDispatch.AddListener(CombatUIEvent.PowerAnimation, PlayPowerUpAnimation);
    }

    private void OnDestroy()
    {
        AllaNor.MsgDispatch.RemoveListener(UIEventType.OnUpdateCheckComplete, OnUpdateCheckComplete);
        AllaNor.MsgDispatch.RemoveListener(CombatUIEvent.PowerAnimation, PlayPowerUpAnimation);
    }

    private void Reset()
    {
        GameObjectExpand.AFHide(gameObject);
    }

    private void OnUpdateCheckComplete(object param)
    {
        // With the default empty name, PreLoadEffect returns at its first check.
        PreLoadEffect();
    }

    // 预加载特效
    private void PreLoadEffect(string effName = "")
    {
        if (string.IsNullOrEmpty(effName))
            return;

        GameObjectExpand.AFShow(effectParent.gameObject);

        // Loads the effect only when it is uncached or its cached object is gone. The load
        // callback then adds or replaces the entry. Otherwise the cached object is passed to
        // AFHideShow.
        if (!allEffObjs.ContainsKey(effName) || allEffObjs[effName] == null)
        {
            Global.LoadEffect(effName, effectParent.GetComponent<UISprite>(), delegate(GameObject effObj)
            {
                if (!allEffObjs.ContainsKey(effName))
                    allEffObjs.Add(effName, effObj);
                else
                    allEffObjs[effName] = effObj;
            }, true);
        }
        else
        {
            GameObjectExpand.AFHideShow(allEffObjs[effName]);
        }
    }

    public void PlayPowerUpAnimation(object param)
    {
        //播放能量动画、记住之前的数值
        GameObjectExpand.AFShow(gameObject);

        Dictionary<object, object> dic = param as Dictionary<object, object>;
        if (dic == null)
            return;

        // Direct unboxing: both values must be boxed longs, or an InvalidCastException is thrown.
        long oldAllce = (long)dic["oldAllce"];
        long newAllce = (long)dic["newAllce"];

        mOldAllce = oldAllce;
        mNewAllce = newAllce;

        mDifference = newAllce - oldAllce;
        mDifferenceABS = (long)Mathf.Abs(mDifference);

        // During a run, StartPlay is queued at most once. It then reads the latest values stored
        // above, and the running coroutines carry on toward the new target in the meantime.
        if (!isPlaying)
        {
            StartPlay();
        }
        else
        {
            if (!IsInvoking("StartPlay"))
                Invoke("StartPlay", 0.5f);
        }
    }

    private void StartPlay()
    {
        ReSetAll();

        // The speed is twice the difference per second, so every count lasts about half a second.
        // For example, 1000 to 1600 gives a difference of 600 and a speed of 1200 per second,
        // which is 24 per frame at 0.02 s per frame.
        long changeSpeed = (long)mDifferenceABS * 2;

        // Zero difference takes the decrease branch. DownAnim then runs its body once, finds the
        // target already reached, and goes straight to the fade.
        if (mDifference > 0)
        {
            mArrow.spriteName = "img_zjm_zltsjt";
            if(UpAnimCoroutine != null)
                StopCoroutine(UpAnimCoroutine);
            UpAnimCoroutine = StartCoroutine(UpAnim(changeSpeed));
            Label2.text = mDifferenceABS.ToString();

            // Green outline for a rise. Only a rise plays the effect named by effName_1.
            Label2.effectColor = new Color(75 / 255f, 126 / 255f, 77 / 255f);
            Label2.bitmapFont = addFont;

            PreLoadEffect(effName_1);
        }
        else
        {
            mArrow.spriteName = "img_zjm_zltsjt2";
            if (DownAnimCoroutine != null)
                StopCoroutine(DownAnimCoroutine);
            DownAnimCoroutine = StartCoroutine(DownAnim(changeSpeed));
            Label2.bitmapFont = minusFont;
            Label2.text = mDifferenceABS.ToString();

            Label2.effectColor = new Color(135 / 255f, 43 / 255f, 43 / 255f);
        }

        isPlaying = true;
    }

    private IEnumerator UpAnim(long changeSpeed)
    {
        do
        {
            mOldAllce += (changeSpeed * Time.deltaTime);
            // Clamping stops the value at the target, so the loop ends exactly there and the final
            // label shows the new value.
            if (mOldAllce > mNewAllce)
                mOldAllce = mNewAllce;
            Label1.text = ((long)mOldAllce).ToString();
            SetTextPos();
            yield return null;
        }
        while (mOldAllce < mNewAllce);

        if (AlphaAnimCoroutine != null)
            StopCoroutine(AlphaAnimCoroutine);

        AlphaAnimCoroutine = StartCoroutine(AlphaDown());
    }

    private IEnumerator DownAnim(long changeSpeed)
    {
        do
        {
            mOldAllce -= (changeSpeed * Time.deltaTime);
            if (mOldAllce < mNewAllce)
                mOldAllce = mNewAllce;
            Label1.text = ((long)mOldAllce).ToString();
            SetTextPos();
            yield return null;
        }
        while (mOldAllce > mNewAllce);

        if (AlphaAnimCoroutine != null)
            StopCoroutine(AlphaAnimCoroutine);

        AlphaAnimCoroutine = StartCoroutine(AlphaDown());
    }

    private IEnumerator AlphaDown()
    {
        // After the cached wait, the effect parent and every cached effect are hidden. The loop
        // walks a copy of the dictionary's values.
        yield return WaitForSecondsCache.WaitForSeconds_1;

        GameObjectExpand.AFHide(effectParent.gameObject);

        foreach (GameObject effObj in new List<GameObject>(allEffObjs.Values))
        {
            if (effObj != null)
                GameObjectExpand.AFHide(effObj);
        }

        do
        {
            // At 3 alpha per second, a fade from 1 takes about a third of a second. It is then
            // clamped to 0 and the next call may start right away.
            mMyPanel.alpha -= 3f * Time.deltaTime;
            yield return null;
        }
        while (mMyPanel.alpha > 0);
        mMyPanel.alpha = 0;
        isPlaying = false;
    }

    private void SetTextPos()
    {
        if (Label1.bitmapFont != null && Label2.bitmapFont != null)
        {
            
        }
    }

    /// <summary>
    /// Stops all three coroutines and restores full alpha, so a restarted run does not fight an old
    /// count or fade.
    /// </summary>
    private void ReSetAll()
    {
        if(UpAnimCoroutine != null)
            StopCoroutine(UpAnimCoroutine);
        if (DownAnimCoroutine != null)
            StopCoroutine(DownAnimCoroutine);
        if (AlphaAnimCoroutine != null)
            StopCoroutine(AlphaAnimCoroutine);

        Label1.text = ("");
        Label2.text = ("");
        mMyPanel.alpha = 1f;
    }
}
