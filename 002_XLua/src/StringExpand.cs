/// <summary>
/// Number parsing on strings with a fallback value, the extension form of AFUtil's Parse* helpers:
/// null, empty or malformed text gives defaultValue.
/// </summary>
public static class StringExpand
{
	public static int AFToInt(this string s, int defaultValue = 0)
	{
		return AFUtil.ParseInt(s, defaultValue);
	}

	public static long AFToInt64(this string s, long defaultValue = 0)
	{
		return AFUtil.ParseInt64(s, defaultValue);
	}

	public static uint AFToUInt(this string s, uint defaultValue = 0)
	{
		return AFUtil.ParseUInt(s, defaultValue);
	}

	public static float AFToFloat(this string s, float defaultValue = 0)
	{
		return AFUtil.ParseFloat(s, defaultValue);
	}

	public static double AFToDouble(this string s, double defaultValue = 0)
	{
		double rst;
		if (!double.TryParse(s, out rst))
		{
			rst = defaultValue;
		}
		return rst;
	}

	/// <summary>
	/// Joins two strings; a null part adds nothing.
	/// </summary>
	public static string AFConcat(this string s, string other)
	{
		return string.Concat(s, other);
	}
}
