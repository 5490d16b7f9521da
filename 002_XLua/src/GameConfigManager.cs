/*
 * A Unity component that keeps global path strings and feature flags as statics, fills the paths
 * in Awake from the application data and streaming-assets folders, and then starts the asset
 * Loader on a cache folder under the data path. The lazy _instance getter creates a host
 * GameObject when none exists, and Awake also sets instance to whichever component wakes.
 * SET_Intranet picks the PLATFORM_SERVER_PATH suffix that SetServerPath adds to both configured
 * asset URLs, so it has to run before SetServerPath for the change to reach the Loader. The two
 * path getters read a text file in the data folder and return one line, cut at '#' and using
 * forward slashes.
 */
using System.IO;
using UnityEngine;
using AllaNor;

public class GameConfigManager : MonoBehaviour
{
	private static GameConfigManager instance;

	public static bool isUseObb = false;

	public  static bool UsePlatformTextureFormat  = true;
	
	public static bool AudioAssetBundleUseUnloadFalse = false;

	// True: JsonDB getters read only the tables JsonDB.Init filled from the config bundle; false: they search EC.CSV.
	public static bool Sington_GetConfigByServer = true;

	public bool isUseInsideUI;
	public bool isUseInsideGameAsset;
	public bool isCanWriteAndroidOutLog;

	private static bool AF_DEMO = false;
	public static bool IS_AF_DEMO()
	{
		return AF_DEMO;
	}
	public static void SET_AF_DEMO(bool state)
	{
		AF_DEMO = state;
	}

	private static bool isIntranet = false;
    public static bool IS_Intranet()
    {
        return isIntranet;
    }
    public static void SET_Intranet(bool state)
    {
        isIntranet = state;
        // The suffix is only read when SetServerPath runs, so toggling this later changes nothing
        // in the Loader until SetServerPath is called again.
        if (isIntranet)
        {
            PLATFORM_SERVER_PATH = "win/";
        }
        else
        {
            PLATFORM_SERVER_PATH = "";
        }
    }

	public static GameConfigManager _instance
	{
		get
		{
			// Unity's == also treats a destroyed component as null, so a destroyed instance is
			// replaced; AddComponent runs Awake at once, which fills the paths before the getter
			// returns.
			if (instance == null)
			{
				var gameObject = new GameObject("GameConfigManager");
				instance = gameObject.AddComponent<GameConfigManager>();
			}
			return instance;
		}
	}

	public string Editor_ChannelID = "";
	public string Editor_Domain = "";
	public static string PLATFORM_PATH = "";
	public static string PLATFORM_SERVER_PATH = "";
	public static string APP_PATH_D = "";
	public static string STREAM_PLATFORM_PATH_D = "";
	public static string STREAM_PATH_D = "";
	public static string STREAM_PLATFORM_PATH = "";
	
	public static string ASSET_CACHE_NAME_D = "cache/";
	public static string DEFAULT_ASSET_CACHE_NAME = "cache";
	public static string OBB_PLATFORM_PATH_D = "";

	private const string configName = "/GameConfig.txt";

	/// <summary>
	/// The OSX editor reports "ios", and any platform not listed, such as Linux, gives "unknown".
	/// </summary>
	public static string GetOs()
	{
		string result = "unknown";
		RuntimePlatform platform = Application.platform;
		if (platform == RuntimePlatform.Android)
		{
			result = "android";
		}
		else if (platform == RuntimePlatform.IPhonePlayer)
		{
			result = "ios";
		}
		else if (platform == RuntimePlatform.WindowsPlayer)
		{
			result = "windows";
		}
		else if (platform == RuntimePlatform.WindowsEditor)
		{
			result = "windows";
		}
		else if (platform == RuntimePlatform.OSXEditor)
		{
			result = "ios";
		}
		return result;
	}

	void Awake()
	{
		LoggerHelper.Debug("GameConfigManager Awake!");
		instance = this;
		PLATFORM_PATH = "pc/";
		APP_PATH_D = Application.dataPath + "/";
		LoggerHelper.Debug("APP_PATH_D----------> " + APP_PATH_D);
		STREAM_PATH_D = "file:///" + Application.streamingAssetsPath + "/";
		LoggerHelper.Debug("STREAM_PATH_D----------> " + STREAM_PATH_D);
		STREAM_PLATFORM_PATH_D = "file:///" + Application.streamingAssetsPath + "/" + PLATFORM_PATH;
		LoggerHelper.Debug("STREAM_PLATFORM_PATH_D----------> " + STREAM_PLATFORM_PATH_D);
		STREAM_PLATFORM_PATH = Application.streamingAssetsPath + "/" + PLATFORM_PATH;
		LoggerHelper.Debug("STREAM_PLATFORM_PATH----------> " + STREAM_PLATFORM_PATH);

		isUseObb = GameSdkManager.GetIsUseObb();
		OBB_PLATFORM_PATH_D = GameSdkManager.GetObbDecoPath();
		Debug.Log($"GameConfigManager------------------->>>>isUseObb:{isUseObb}    OBB_PLATFORM_PATH_D:{OBB_PLATFORM_PATH_D}");

		// This has to come after APP_PATH_D is set, because the cache folder is built from it;
		// called earlier, the Loader would get just "cache/".
		InitLoader();
	}

	public static void InitLoader()
	{
		LoggerHelper.Debug("InitLoader缓存目录: " + APP_PATH_D + ASSET_CACHE_NAME_D);
		Loader.Instance.Init(APP_PATH_D + ASSET_CACHE_NAME_D, false);
	}

	public static void SaveLoaderPath()
	{
		LoggerHelper.Debug("SaveLoaderPath缓存目录: " + APP_PATH_D + ASSET_CACHE_NAME_D);



	}

	public static void SetServerPath()
	{
		LoggerHelper.Debug("服务器地址: " + config.assetsURL + PLATFORM_SERVER_PATH);
		Loader.Instance.SetServerPath(config.assetsURL + PLATFORM_SERVER_PATH, config.assetsURL2 + PLATFORM_SERVER_PATH);
	}

	public static string GetExportJsonPath()
	{
		string[] dataArr = File.ReadAllLines(Application.dataPath + configName);

		// Example: a first line "D:\out\json # export" gives "D:/out/json"; a missing file throws,
		// and an empty file throws on index 0.
		return dataArr[0].Split('#')[0].Trim().Replace("\\", "/");
	}

	public static string GetExcelConfigPath()
	{
		string[] dataArr = File.ReadAllLines(Application.dataPath + configName);
		// The third line holds this path, and a file with fewer than three lines gives an empty
		// string instead of an index error.
		if (dataArr.Length < 3)
			return "";
		return dataArr[2].Split('#')[0].Trim().Replace("\\", "/");
	}

    void GetAllFile(string dirPath)
    {
        // Asks the Android asset manager through the Java bridge for the entries in dirPath and
        // logs each name at error level, so it only works in an Android player.
        string[] path = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity").Call<AndroidJavaObject>("getAssets").Call<string[]>("list", dirPath);

        if (path != null)
        {
            for (int i = 0; i < path.Length; i++)
            {
                Debug.LogError("fileName: " + path[i]);
            }
        }
    }

    public static bool Is360SDK()
    {
        return false;
    }
}
