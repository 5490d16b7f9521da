/*
 * Measures elapsed wall-clock milliseconds from UTC ticks. StartTime sets both marks, IsUpdateTime
 * tests and restarts a repeating interval, and GetTime reports the total since StartTime
 * regardless of ResetTime.
 */
using System;
using UnityEngine;

using AllaNor;

using System.IO.Compression;
using XLua;

[Hotfix]
public class TimeInterval
{
    private long mStartTime;
    private long mOrgTime;

    public void StartTime()
    {
        mStartTime = DateTime.UtcNow.Ticks;
        mOrgTime = mStartTime;
    }

    public bool IsUpdateTime(int interval_time)
    {
        long nowTime = DateTime.UtcNow.Ticks;
        // Example: an interval of 500 checked after 520 ms returns true and restarts from now,
        // dropping the extra 20 ms.
        if ((nowTime - mStartTime) / TimeSpan.TicksPerMillisecond >= interval_time)
        {
            mStartTime = nowTime;
            return true;
        }
        return false;
    }
    public void ResetTime()
    {
        mStartTime = DateTime.UtcNow.Ticks;
    }

    public int GetTime()
    {
        return (int)((DateTime.UtcNow.Ticks - mOrgTime) / TimeSpan.TicksPerMillisecond);
    }
}
