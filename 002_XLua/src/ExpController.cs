/*
 * Drives a HUD strip made of an experience bar, a clock and a ping label, and a battery bar. The
 * clock and ping label refresh once per second. Listeners on messages 178 and 11 are added in
 * Awake and removed in OnDestroy. They trigger the experience update and the restart of the
 * battery coroutine. Experience is turned into a whole percentage and filled one step per frame by
 * AddExp, which shares isGrowing, nowExp and targetInt with AutoGoTarget and OnDisable.
 */
using UnityEngine;
using System;
using System.Collections;
using GamePCSDK;
using AllaNor;

public class ExpController : MonoBehaviour
{
    public Transform expTransform;
    public UISlider expSlider;
    public UILabel labelPing;
    public UILabel LocalTime;

    public UISlider batteryBar;
    private Coroutine updateBatteryCoroutine = null;

    private float timeTick;
    private int wifiIndex;
    private bool updateBattery = false;

    void Awake()
    {
        MsgDispatch.AddListener(178, UpdateExperience);
        MsgDispatch.AddListener(11, Process_CHARACTER_LOAD);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(178, UpdateExperience);
        MsgDispatch.RemoveListener(11, Process_CHARACTER_LOAD);
    }

    void OnDisable()
    {
        // Deactivation stops the fill coroutine, so the bar is set straight to the target.
        if (isGrowing)
        {
            isGrowing = false;
            nowExp = targetInt;
            ChangeExpPer(nowExp);
        }
    }

    void Start()
    {
        Global.ComputeAndSetUIScale(expTransform, false);
        UpdateExperience();

        if (Global.isUsePCSDK())
        {
            //如果是pc客户端登录模式，把系统时间和延时去掉
            LocalTime.gameObject.AFHide();
            labelPing.gameObject.AFHide();
        }
    }

    void Update()
    {
        timeTick += Time.deltaTime;
        if (timeTick >= 1)
        {
            // Subtracting one instead of resetting to zero keeps the leftover fraction. This keeps
            // ticks one second apart on average even when frame times are uneven.
            timeTick = timeTick - 1;

            if (LocalTime.gameObject.activeSelf == true)
            {
                LocalTime.text = getTimeString();
            }
            DataLibrary.AnchorSystemViewData.SetAnchorName();

            // Random.value lies in 0 to 1 inclusive, so the index is 0 to 4, or 5 only when the
            // value is exactly 1. The Length check skips any index out of range.
            wifiIndex = (int)(UnityEngine.Random.value * 5);
            if (labelPing.gameObject.activeSelf == true && Global.WIFITip.Length > wifiIndex)
            {
                labelPing.text = Global.WIFITip[wifiIndex];
            }
        }
    }

    string getTimeString()
    {
        DateTime now = DateTime.Now;

        return TimeFormatHelper.TimeToDisplay(now.Hour, now.Minute, now.Second, true);
    }

    void Process_CHARACTER_LOAD(object param)
    {
            // Stopping the old coroutine first leaves at most one battery loop started from here.
            if (updateBatteryCoroutine != null)
            {
                StopCoroutine(updateBatteryCoroutine);
                updateBatteryCoroutine = null;
            }
            updateBatteryCoroutine = StartCoroutine(UpdateBattery());
    }

    IEnumerator UpdateBattery()
    {
        // The flag is flipped on entry. Starting from false, the first run sets it to true and
        // loops, setting the bar to 1 every 120 seconds. If the flip gives false, the loop flips
        // it back to true and exits at once.
        updateBattery = !updateBattery;

        float value = 0f;

        while (true)
        {
            if (updateBattery == false)
            {
                updateBattery = !updateBattery;
                yield break;
            }

            value = 1f;
            UpdateBattery(value);
            yield return new WaitForSeconds(120);
        }
    }

    public void UpdateBattery(float battery)
    {
        batteryBar.value = battery;
    }

    void UpdateExperience(object param = null)
    {
        // A zero next-level requirement would divide by zero, so the bar is left as it is.
        if (Global.mInterClient.mMainCharacter.mExperienceNext == 0)
        {
            return;
        }

        // For example, 450 experience out of 1000 gives 0.45, and AutoGoTarget then stores 45.
        float target = (float)Global.mInterClient.mMainCharacter.mExperience / (float)Global.mInterClient.mMainCharacter.mExperienceNext;

        if (target > 1)
            target = 1;

        AutoGoTarget(target);
    }

    bool isGrowing = false;
    int nowExp = 0;
    int targetInt = 0;
    void AutoGoTarget(float target)
    {
        targetInt = (int)(target * 100);

        if (targetInt == nowExp)
        {
            ChangeExpPer(targetInt);
            return;
        }
        // While a fill is running, only targetInt changes here. AddExp reads it after each step
        // and stops when it reaches the new value.
        if (isGrowing)
            return;

        if (gameObject.activeInHierarchy)
        {
            isGrowing = true;
            StartCoroutine(AddExp());
        }
        else
        {
            // A coroutine cannot start on an inactive object, so the slider jumps to the exact
            // fraction. nowExp is not changed in this case.
            expSlider.value = target;
        }
    }

    IEnumerator AddExp()
    {
        while (true)
        {
            nowExp = nowExp + 1;
            ChangeExpPer(nowExp);

            // Counting past 100 wraps to 0, so a lower target fills to the top and then climbs
            // again. For example, going from 80 to 20 steps through 81 to 101, resets to 0, and
            // then climbs to 20.
            if (nowExp > 100)
            {
                nowExp = 0;
                ChangeExpPer(0);
            }
            yield return null;

            if (nowExp == targetInt)
            {
                isGrowing = false;
                yield break;
            }
        }

    }

    void ChangeExpPer(int nowExp)
    {
        expSlider.value = nowExp / 100.0F;
    }
}
