/*
 * A data component for notification settings that loads "Setting3DNotifyLogic" on Awake, announces
 * itself, and then hands Start, destroy, return-to-character, account switch and reset to its
 * logic delegates. Static helpers read notification definitions: the time is split into hour and
 * minute, the value "8" in _real_day means daily, and a ';' list gives weekday numbers.
 */
using System;
using System.Collections.Generic;

public class Setting3DNotifyData : AFBaseData
{
    /*主面板*/
    public Setting3DNotifyLeftItemData leftItemPrefab;//左边item模型
    public UIGrid leftItemGrid;

    public UISprite model_spr;
    public UI3DModel ui3DModel;

    public DataCallLogic LogicStart;
    public DataCallLogic LogicOnDestroy;
    public DataCallLogic LogicOnReturnCharacter;
    public DataCallLogic LogicOnSwitchAccount;
    public DataCallLogic LogicOnReset;
    #region 事件

    /// <summary>
    /// 当前脚本Awake之后触发
    /// </summary>
    private void Awake()
    {
        LoadLogic("Setting3DNotifyLogic");
        AllaNor.MsgDispatch.SendMsg("Setting3DNotifyData_Awake", this);    // 通知逻辑Awake
    }

    private void Start()
    {
        LogicStart(null);
    }

    private void OnDestroy()
    {
        LogicOnDestroy(null);
    }

    public void OnReturnCharacter()
    {
        LogicOnReturnCharacter(null);
    }

    public void OnSwitchAccount()
    {
        LogicOnSwitchAccount(null);
    }

    public void OnReset()
    {
        LogicOnReset(null);
    }
    #endregion

    #region 静态方法

    /// <summary>
    /// Weekday numbers run from 1 for Monday to 7 for Sunday, unlike the DayOfWeek enum itself,
    /// where Sunday is 0.
    /// </summary>
    public static Dictionary<int, DayOfWeek> weekDic = new Dictionary<int, DayOfWeek>
    {
        { 1,DayOfWeek.Monday},
        { 2,DayOfWeek.Tuesday},
        { 3,DayOfWeek.Wednesday},
        { 4,DayOfWeek.Thursday},
        { 5,DayOfWeek.Friday},
        { 6,DayOfWeek.Saturday},
        { 7,DayOfWeek.Sunday},
};

    /// <summary>
    /// 返回时分
    /// </summary>
    public static int[] GetTime(private_notificationDB def)
    {
        // Parts before and after the first ':' become the hour and minute, in that order.
        string[] tm = StringHelper.SplitString(def._time, ':');
        return new int[2] { tm[0].AFToInt(0), tm[1].AFToInt(0) };
    }

    /// <summary>
    /// 播报间隔是否为每日
    /// </summary>
    public static bool IsDayly(private_notificationDB def)
    {
        // The value 8 lies outside the 1 to 7 weekday numbers in weekDic.
        return def._real_day.Equals("8");
    }
    /// <summary>
    /// 返回星期列表
    /// </summary>
    public static int[] GetWeek(string str)
    {
        // Parts are converted in order and duplicates are kept, so "1;3;5" gives three entries
        // that can be looked up in weekDic.
        List<int> result = new List<int>();
        string[] tm = StringHelper.SplitString(str, ';');
        foreach (var item in tm)
        {
            result.Add(item.AFToInt(0));
        }
        return result.ToArray();
    }
    #endregion
}
