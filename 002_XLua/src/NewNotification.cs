/*
 * Schedules and cancels repeating local notifications from daily and weekly entries saved as JSON
 * arrays in PlayerPrefs. The Send methods read an array, pass each enabled entry to an
 * AddNotifyRepeat overload that works out the first fire time, and hand that to LocalNotification
 * with a day or week unit. The Clear methods read the same key and cancel by id, so an entry's id
 * links its scheduling to its cancellation.
 */
using Zenvetec;
using System;
using UnityEngine;

/// <summary>
/// Serializable so arrays of it can be rebuilt by JsonHelper.FromJson from the string saved under
/// NOTIFY_DAILY_KEY.
/// </summary>
[Serializable]
public class NotifyDaily
{
    public int id;
    public string title;
    public string content;

    /// <summary>
    /// Local time of day; the DateTime constructor in AddNotifyRepeatDaily throws
    /// ArgumentOutOfRangeException if hour is outside 0–23 or minute outside 0–59.
    /// </summary>
    public int hour;
    public int minute;
    /// <summary>
    /// Only the Send methods check this; disabled entries are not scheduled but are still cancelled
    /// by the Clear methods.
    /// </summary>
    public bool enabled;
    public NotifyDaily(int _id, string _title, string _content, int _hour, int _minute, bool _enabled)
    {
        id = _id;
        title = _title;
        content = _content;

        hour = _hour;
        minute = _minute;
        enabled = _enabled;
    }
}

[Serializable]
public class NotifyWeekly
{
    public int id;
    public string title;
    public string content;

    public DayOfWeek dayOfWeek;
    public int hour;
    public int minute;
    public bool enabled;
    public NotifyWeekly(int _id, string _title, string _content, DayOfWeek _dayOfWeek,int _hour, int _minute, bool _enabled)
    {
        id = _id;
        title = _title;
        content = _content;

        dayOfWeek = _dayOfWeek;

        hour = _hour;
        minute = _minute;
        enabled = _enabled;
    }
}

public class NewNotification : MonoBehaviour
{
    public static readonly string NOTIFY_DAILY_KEY = "NOTIFY_DAILY_KEY";
    public static readonly string NOTIFY_WEEKLY_KEY = "NOTIFY_WEEKLY_KEY";

    void Start()
    {

    }

    void SendWeeklyNotifications()
    {
        NotifyWeekly[] notifyArray = JsonHelper.FromJson<NotifyWeekly>(PlayerPrefs.GetString(NOTIFY_WEEKLY_KEY, JsonHelper.DEFAULT_VALUE));

        if (notifyArray != null)
        {
            for (int i = 0; i < notifyArray.Length; i++)
            {
                NotifyWeekly notifyWeekly = notifyArray[i];
                if (notifyWeekly.enabled)
                {
                    AddNotifyRepeatWeekly(notifyWeekly);
                }
            }
        }

    }

    void ClearWeeklyNotifications()
    {
        NotifyWeekly[] notifyArray = JsonHelper.FromJson<NotifyWeekly>(PlayerPrefs.GetString(NOTIFY_WEEKLY_KEY, JsonHelper.DEFAULT_VALUE));

        if (notifyArray != null)
        {
            for (int i = 0; i < notifyArray.Length; i++)
            {
                // Every stored id is cancelled whether or not its entry is enabled, so an entry
                // switched off after being scheduled is still removed.
                int id = notifyArray[i].id;
                CancelNotification(id);
            }
        }
    }

    void SendDailyNotifications()
    {
        NotifyDaily[] notifyArray = JsonHelper.FromJson<NotifyDaily>(PlayerPrefs.GetString(NOTIFY_DAILY_KEY, JsonHelper.DEFAULT_VALUE));

        if (notifyArray != null)
        {
            for (int i = 0; i < notifyArray.Length; i++)
            {
                NotifyDaily notifyDaily = notifyArray[i];
                if (notifyDaily.enabled)
                {
                    AddNotifyRepeatDaily(notifyDaily);
                }
            }
        }

    }

    void ClearDailyNotifications()
    {
        NotifyDaily[] notifyArray = JsonHelper.FromJson<NotifyDaily>(PlayerPrefs.GetString(NOTIFY_DAILY_KEY, JsonHelper.DEFAULT_VALUE));

        if (notifyArray != null)
        {
            for (int i = 0; i < notifyArray.Length; i++)
            {
                int id = notifyArray[i].id;
                CancelNotification(id);
            }
        }
    }

    public void CancelNotification(int id)
    {
        LocalNotification.CancelNotification(id);
    }

    public void AddNotifyRepeatDaily(NotifyDaily notifyDaily)
    {
        AddNotifyRepeatDaily(notifyDaily.id, notifyDaily.title, notifyDaily.content, notifyDaily.hour, notifyDaily.minute);
    }


    public void AddNotifyRepeatDaily(int id, string title, string content, int hour, int minute)
    {
        DateTime tempTime;
        long diffTime;
        long currentTime;

        // Today's date at the requested hour and minute, seconds zero.
        tempTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, hour, minute, 0);

        currentTime = TimeFormatHelper.ConvertDateTimeMilliInt(DateTime.Now);

        diffTime = TimeFormatHelper.ConvertDateTimeMilliInt(tempTime);

        // Equal times also roll over. Example: at 21:00 with hour 9, 09:00 today is earlier, so
        // the first fire becomes 09:00 tomorrow; at 08:00 it stays 09:00 today.
        if (diffTime <= currentTime)//当天时间已经过去
        {
            tempTime = tempTime.AddDays(1);

            diffTime = TimeFormatHelper.ConvertDateTimeMilliInt(tempTime);
        }


        Debug.Log("AddNotifyRepeatDaily-------->>>" + id + "    " + title + "   " + diffTime);
        // Passes the converted first fire moment with CalendarUnit.Day.
        LocalNotification.SendRepeatingNotification(id, diffTime, LocalNotification.CalendarUnit.Day, title, content);
    }



    public void AddNotifyRepeatWeekly(NotifyWeekly data)
    {
        AddNotifyRepeatWeekly(data.id, data.title, data.content, data.dayOfWeek, data.hour, data.minute);
    }

    public void AddNotifyRepeatWeekly(int id, string title, string content, DayOfWeek dayOfWeek, int hour, int minute)
    {
        // GetNextWeekday can return today; the time check below then picks this week or next.
        DateTime nextWeekday = GetNextWeekday(DateTime.Now, dayOfWeek);

        int day = nextWeekday.Day;

        DateTime tempTime;
        long diffTime;
        long currentTime;
        tempTime = new DateTime(nextWeekday.Year, nextWeekday.Month, day, hour, minute, 0);

        currentTime = TimeFormatHelper.ConvertDateTimeMilliInt(DateTime.Now);

        diffTime = TimeFormatHelper.ConvertDateTimeMilliInt(tempTime);

        // When the weekday is today and the time has passed or is now, the first fire moves a week
        // ahead. Example: Monday 10:00 asking Monday 09:00 gives next Monday 09:00.
        if (diffTime <= currentTime)//当天时间已经过去
        {
            tempTime = tempTime.AddDays(7);

            diffTime = TimeFormatHelper.ConvertDateTimeMilliInt(tempTime);
        }

        Debug.Log("AddNotifyRepeatWeekly-------->>>" + id + "    " + title + "   " + diffTime);
        LocalNotification.SendRepeatingNotification(id, diffTime, LocalNotification.CalendarUnit.Week, title, content);
    }
    /// <summary>
    /// Returns the span until the next dayOfWeek at the given time, keeping now's milliseconds and
    /// Kind. Only a strictly earlier target adds 7 days, so an exact match returns zero.
    /// </summary>
    TimeSpan GetDiffTimeWeekly(DayOfWeek dayOfWeek, int hour, int minute, int second)
    {
        DateTime now = DateTime.Now;
        DateTime dateTimeSetting = GetNextWeekday(now, dayOfWeek);
        DateTime dateTimeSetting_ = new DateTime(dateTimeSetting.Year, dateTimeSetting.Month, dateTimeSetting.Day, hour, minute, second, dateTimeSetting.Millisecond, dateTimeSetting.Kind);
        if (dateTimeSetting_ < now)
        {
            dateTimeSetting_ += new TimeSpan(7, 0, 0, 0);
        }

        return dateTimeSetting_ - now;
    }

    static DateTime GetNextWeekday(DateTime start, DayOfWeek day)
    {
        // Adding 7 before the modulo keeps the result in 0–6. Example: start Friday (5), day
        // Monday (1): (1 - 5 + 7) % 7 = 3; the same weekday gives 0. The start's time of day is
        // kept.
        int daysToAdd = ((int)day - (int)start.DayOfWeek + 7) % 7;
        return start.AddDays(daysToAdd);
    }

    /// <summary>
    /// Compares times of day only. Example: at 22:30:00 asking 08:00:00, the target is earlier so
    /// it becomes 1 day 8 hours, giving 9 hours 30 minutes; an exact match returns zero.
    /// </summary>
    TimeSpan GetDiffTimeDialy(int hour, int minute, int second)
    {
        TimeSpan diffTime = new TimeSpan(hour, minute, second);

        DateTime datetime = DateTime.Now;

        TimeSpan now = new TimeSpan(datetime.Hour, datetime.Minute, datetime.Second);

        if (diffTime < now)
        {
            diffTime = new TimeSpan(1, hour, minute, second);
        }

        return diffTime - now;
    }
}
