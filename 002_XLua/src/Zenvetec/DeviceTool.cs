/*
 * Reports the device ID and app version from Unity's SystemInfo and Application, and Quit closes
 * the app through Application.Quit. The remaining calls return fixed values: brightness reads 1,
 * notch height 0, and the safe area is a zero-size rectangle with zero resolution. The brightness
 * setter and APK install return without doing anything.
 */
using Zenvetec;
using UnityEngine;

namespace Zenvetec
{
	public static class DeviceTool
	{
		public static string GetDeviceID()
		{
			return SystemInfo.deviceUniqueIdentifier;
		}

		public static string GetVersion()
		{
			return Application.version;
		}

		public static void Quit()
		{
			Application.Quit();
		}
		public static void SetScreenBrightness(float brightness)
		{
		}

		public static float GetScreenBrightness()
		{
			return 1f;
		}
		public static float GetUserScreenBrightness()
		{
			return 1f;
		}
		public static float GetNotchScreenHeight()
		{
			return 0f;
		}

		public static void GetScreenSafeArea(out Rect safe_area, out int resolution_width, out int resolution_height)
		{
			float unusable_left = 0f;
			float unusable_top = 0f;
			float unusable_width = 0f;
			float unusable_height = 0f;
			resolution_width = 0;
			resolution_height = 0;

			safe_area = new Rect(unusable_left, unusable_top, unusable_width, unusable_height);
		}
		public static void InstallApk(string apkfile)
		{
			
		}
	}
}
