/*
 * Shows the main character's VIP level while registered for message ids 200 and 171 from Awake to
 * OnDestroy.
 */
using UnityEngine;
using AllaNor;

public class VIPButton : MonoBehaviour
{
    public UILabel vipLvl;
    
    void Awake()
    {
        MsgDispatch.AddListener(200, Process_NOTIFY_VIP_CHANGE);
        MsgDispatch.AddListener(171, Process_UPDATE_VIP);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(200, Process_NOTIFY_VIP_CHANGE);
        MsgDispatch.RemoveListener(171, Process_UPDATE_VIP);
    }

    private void Process_NOTIFY_VIP_CHANGE(object param)
    {
        System.Collections.Generic.Dictionary<object, object> dataList = (System.Collections.Generic.Dictionary<object, object>)param;
        System.DateTime now = System.DateTime.Now;
        now = now.ToUniversalTime();
        long ticks = now.Ticks;
        VIPData.VIPTIMELIMIT = (int)dataList["level"];
        // Remaining time is the "level" value minus whole seconds since TimerManager.LoginTime,
        // measured with UTC ticks, minus mLoadtime; e.g. 3600 - 600 - 100 = 2900.
        VIPData.VIPTIME = VIPData.VIPTIMELIMIT - (int)((ticks - TimerManager.LoginTime) / System.TimeSpan.TicksPerSecond) - Global.mInterClient.mMainCharacter.mLoadtime;
        vipLvl.text = Global.mInterClient.mMainCharacter.mVipLevel.ToString();

    }

    private void Process_UPDATE_VIP(object param)
    {
        vipLvl.text = Global.mInterClient.mMainCharacter.mVipLevel.ToString();
    }


}
