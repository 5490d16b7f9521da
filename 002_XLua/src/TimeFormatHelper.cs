using System;
using System.Text;

/// <summary>
/// Time conversions for the panels: Unix seconds to and from DateTime, and countdown seconds to
/// the "hh:mm:ss" text the labels show (each part two digits). A negative count shows as 0.
/// </summary>
public class TimeFormatHelper
{
	private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	/// <summary>
	/// Unix seconds of a time, e.g. DateTime.Now.
	/// </summary>
	public static int ConvertDateTimeInt(DateTime time)
	{
		return (int)(time.ToUniversalTime() - Epoch).TotalSeconds;
	}

	/// <summary>
	/// Unix milliseconds of a time.
	/// </summary>
	public static long ConvertDateTimeMilliInt(DateTime time)
	{
		return (long)(time.ToUniversalTime() - Epoch).TotalMilliseconds;
	}

	/// <summary>
	/// The local time of a server timestamp in Unix seconds.
	/// </summary>
	public static DateTime GetDateTimeFrom1970Ticks(long seconds)
	{
		return Epoch.AddSeconds(seconds).ToLocalTime();
	}

	/// <summary>
	/// Joins the parts with ':'. The hour part shows when isShowHour is set or there are hours,
	/// the minute part when isShowMin is set or the hour part shows, the seconds when isShowSec is
	/// set. For example 1, 2, 5 gives "01:02:05"; 0, 2, 5 gives "02:05".
	/// </summary>
	public static string TimeToDisplay(int hour, int min, int sec, bool isShowHour = false, bool isShowMin = true, bool isShowSec = true)
	{
		StringBuilder sb = new StringBuilder();
		bool showHour = isShowHour || hour > 0;
		if (showHour)
		{
			sb.Append(hour.ToString("D2"));
		}
		if (isShowMin || showHour)
		{
			if (sb.Length > 0)
			{
				sb.Append(':');
			}
			sb.Append(min.ToString("D2"));
		}
		if (isShowSec)
		{
			if (sb.Length > 0)
			{
				sb.Append(':');
			}
			sb.Append(sec.ToString("D2"));
		}
		return sb.ToString();
	}

	/// <summary>
	/// Seconds as TimeToDisplay text; hours are not folded into days. 3725 gives "01:02:05".
	/// </summary>
	public static string Second2Display(long seconds, bool isShowHour = false, bool isShowMin = true, bool isShowSec = true)
	{
		if (seconds < 0)
		{
			seconds = 0;
		}
		return TimeToDisplay((int)(seconds / 3600), (int)(seconds % 3600 / 60), (int)(seconds % 60), isShowHour, isShowMin, isShowSec);
	}

	/// <summary>
	/// The same text as Second2Display.
	/// </summary>
	public static string Second2DisplayNew(long seconds, bool isShowHour = false, bool isShowMin = true, bool isShowSec = true)
	{
		return Second2Display(seconds, isShowHour, isShowMin, isShowSec);
	}

	/// <summary>
	/// For long spans (an item's remaining time): whole days first, then "hh:mm:ss".
	/// 90061 gives "1:01:01:01".
	/// </summary>
	public static string Second2Display2(long seconds)
	{
		if (seconds < 0)
		{
			seconds = 0;
		}
		long days = seconds / 86400;
		string rest = Second2Display(seconds % 86400, true);
		return days > 0 ? days + ":" + rest : rest;
	}

	/// <summary>
	/// Countdown text with optional larger units: with isShowDay whole days lead ("1:01:02:05"),
	/// with isShowHour the hours always show; without them the larger units fold into the first
	/// part shown, e.g. 3725 with both false gives "62:05".
	/// </summary>
	public static string ConvertTime(long seconds, bool isShowHour = true, bool isShowDay = true)
	{
		if (seconds < 0)
		{
			seconds = 0;
		}
		long days = isShowDay ? seconds / 86400 : 0;
		long rest = seconds - days * 86400;
		string text;
		if (isShowHour || days > 0)
		{
			text = TimeToDisplay((int)(rest / 3600), (int)(rest % 3600 / 60), (int)(rest % 60), true);
		}
		else
		{
			text = (rest / 60).ToString("D2") + ":" + (rest % 60).ToString("D2");
		}
		return days > 0 ? days + ":" + text : text;
	}

	/// <summary>
	/// Countdown text "hh:mm:ss", hours always shown.
	/// </summary>
	public static string BuildTimeString(long seconds)
	{
		return Second2Display(seconds, true);
	}

	/// <summary>
	/// Countdown text "hh:mm:ss", hours always shown.
	/// </summary>
	public static string TimeToString(long seconds)
	{
		return Second2Display(seconds, true);
	}

	/// <summary>
	/// A message's server timestamp (Unix seconds) as local date and time.
	/// </summary>
	public static string Time2(long seconds)
	{
		return GetDateTimeFrom1970Ticks(seconds).ToString("yyyy-MM-dd HH:mm:ss");
	}

	/// <summary>
	/// Seconds from now until the next of a table's daily refresh times ("hh:mm:ss" entries joined
	/// by '|', e.g. "12:00:00|20:00:00"); after the last one today it counts to the first one
	/// tomorrow. Empty or unreadable text gives 0, so no countdown starts.
	/// </summary>
	public static double SetTimer(string refreshTimes)
	{
		if (string.IsNullOrEmpty(refreshTimes))
		{
			return 0;
		}
		DateTime now = DateTime.Now;
		double best = double.MaxValue;
		string[] parts = refreshTimes.Split('|');
		for (int i = 0; i < parts.Length; i++)
		{
			TimeSpan at;
			if (!TimeSpan.TryParse(parts[i].Trim(), out at))
			{
				continue;
			}
			DateTime next = now.Date + at;
			if (next <= now)
			{
				next = next.AddDays(1);
			}
			double left = (next - now).TotalSeconds;
			if (left < best)
			{
				best = left;
			}
		}
		return best == double.MaxValue ? 0 : best;
	}
}
