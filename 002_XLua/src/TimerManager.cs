/*
 * Static time helpers. Estimated server time is the local clock shifted by an offset in seconds
 * held in enh, getTime gives milliseconds since startup, and GetUnixTimeStamp counts whole seconds
 * since the UTC epoch.
 */
using System;
using UnityEngine;
using DataLibrary;
using XLua;

[Hotfix]
public class TimerManager : MonoBehaviour
{
    public static int mServerTimeDiff
    {
        set
        {
            enh = value;
        }
        get
        {
            return enh;
        }
    }

    public static DateTime serverNowTime
    {
        get
        {
            // Example: an offset of -30 makes server time 30 seconds behind the local clock.
            return DateTime.Now.AddSeconds(mServerTimeDiff);
        }
    }

    public static long LoginTime;
    public static int LXGJTime;
    public static int serverOpenDates;

    private static int enh = 0;

    public static int GetCurrentTime()
    {
        return TimeFormatHelper.ConvertDateTimeInt(DateTime.Now.ToLocalTime());
    }

	public static uint getTime()
	{
        // The cast to uint truncates fractional milliseconds.
        return (uint)(Time.realtimeSinceStartup * 1000);
	}

    /// <summary>
    /// 时间戳（10位数）
    /// </summary>
    public static int GetUnixTimeStamp()
    {
        DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        return (int)(DateTime.UtcNow - time).TotalSeconds;
    }
}
