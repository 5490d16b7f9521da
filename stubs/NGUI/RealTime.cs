// Stand-in for NGUI's RealTime: the unscaled time in seconds since start-up, unaffected by Time.timeScale.
using UnityEngine;

public static class RealTime
{
	public static float time { get { return Time.realtimeSinceStartup; } }
}
