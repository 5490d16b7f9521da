using UnityEngine;

public class AFUtil 
{

	/// <summary>
	/// Returns defaultValue for null, empty, out-of-range or malformed input. Parsing uses the
	/// current culture.
	/// </summary>
	public static int ParseInt(string s, int defaultValue = 0)
	{

		int rst;
		if (!int.TryParse(s, out rst))
		{
			rst = defaultValue;
		}
		return rst;
	}
	
	public static long ParseInt64(string s, long defaultValue = 0)
	{   
		long rst;
		if (!long.TryParse(s, out rst))
		{
			rst = defaultValue;
		}
		return rst;
	}
		
	public static uint ParseUInt(string s, uint defaultValue = 0)
	{
		uint rst;
		if (!uint.TryParse(s, out rst))
		{
			rst = defaultValue;
		}
		return rst;
	}
	
	/// <summary>
	/// Parsing uses the current culture, so the decimal separator can differ between devices.
	/// </summary>
	public static float ParseFloat(string s, float defaultValue = 0)
	{
		float rst;
		if (!float.TryParse(s, out rst))
		{
			rst = defaultValue;
		}
		return rst;
	}

	public static string ToString(int number)
	{
		return number.ToString();
	}

	public static string ToString(float number)
	{
		return number.ToString();
	}

	public static string ToString(uint number)
	{
		return number.ToString();
	}

	/// <summary>
	/// Takes 0–255 channels. Alpha defaults to opaque: 255/255 = 1.
	/// </summary>
	public static Color BuildColor(float r, float g, float b, float a = 255)
	{
		return new Color(r / 255, g / 255, b / 255, a / 255);
	}

	/// <summary>
	/// Sub-tabs of the forge panel, as the bag's "type" field names them. Nothing gives the
	/// numbers, so members keep the order they are first met in.
	/// </summary>
	public enum SubTab
	{
		gs_tab_qianghua,
		gs_tab_dazao,
		gs_tab_hunshi
	}
}
