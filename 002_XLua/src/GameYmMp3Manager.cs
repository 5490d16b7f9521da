/*
 * Keeps an index of MP3 files cached on the device, keyed by file name, and moves files between
 * the asset server and that cache. Init loads the index from a JSON file into LocalMp3DataDic.
 * SearchServerMp3File fetches the server's file list and passes it to the stored callback.
 * DownloadMp3 starts a fetch whose completion handler writes the bytes to disk, records the entry
 * and broadcasts Voice_DownloadSucc. DeleteMp3 removes the file and the entry and broadcasts
 * Voice_DeleteMusic. The index is written back to disk only when the app pauses or quits, and each
 * method and the instance getter run their static hotfix delegate instead of their own body when
 * one is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using UnityEngine;

using AllaNor;

public class GameYmMp3Manager : MonoBehaviour
{
	public static string mp3_dir = "mp3/";
	public static string mp3_json = "mp3/map3.json";
	public static string mp3CacheJson = "map3Cache.json";

	private static GameYmMp3Manager instance;

	public static GameYmMp3Manager _instance
	{
		[XLua.BlackList]
		get
		{
			var __Hotfix = __Hotfix0_get__instance;
			if (__Hotfix != null)
			{
				return __Hotfix();
			}

			// Creates a GameObject holding the component on first access and returns that same
			// instance on later calls, so reading this property is what brings the manager into
			// existence.
			if (instance == null)
			{
				LoggerHelper.Debug("GameYmMp3Manager Instance");
				var init = new GameObject("GameYmMp3Manager");
				instance = init.AddComponent<GameYmMp3Manager>();
			}

			return instance;
		}
	}

	/// <summary>
	/// GetAllLocalMp3Info returns this dictionary itself, not a copy, so callers see live state and
	/// any change they make to it.
	/// </summary>
	private Dictionary<string, YmMp3AssetsData> LocalMp3DataDic = new Dictionary<string, YmMp3AssetsData>();

	/// <summary>
	/// Holds only the latest search callback: if a second search starts before the first reply
	/// arrives, both replies go to the second callback.
	/// </summary>
	private Action<object> HttpSearchCallback;

	private static XLua.__XLua_Gen_Delegate1582 __Hotfix0_get__instance;
	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Init;
	private static XLua.__XLua_Gen_Delegate1583 __Hotfix0_GetAllLocalMp3Info;
	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SearchServerMp3File;
	private static XLua.__XLua_Gen_Delegate56 __Hotfix0_Http_ServerMp3File_Callback;
	private static XLua.__XLua_Gen_Delegate25 __Hotfix0_GetMp3JsonLocalCacheUrl;
	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_GetLocalMp3CacheFile;
	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_AddLocalMp3DataDic;
	private static XLua.__XLua_Gen_Delegate1584 __Hotfix0_GetMp3Config;
	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SetLocalUnpackAssetsData;
	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_AddLocalCacheData;
	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ClearLocalMp3DataDic;
	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_DeleteMp3;
	private static XLua.__XLua_Gen_Delegate5 __Hotfix0_DownloadMp3;
	private static XLua.__XLua_Gen_Delegate56 __Hotfix0_NetAssetsLoadDown;
	private static XLua.__XLua_Gen_Delegate1585 __Hotfix0_ParseMp3JsonLocalFileJson;
	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Save_Local_Assets_Unpack;
	private static XLua.__XLua_Gen_Delegate24 __Hotfix0_OnApplicationPause;
	private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnApplicationQuit;
	private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public GameYmMp3Manager()
	{
		var ___ctor = _c__Hotfix0_ctor;
		___ctor?.Invoke(this);
	}

	public void Init()
	{
		var __Hotfix = __Hotfix0_Init;
		if (__Hotfix != null)
		{
			__Hotfix(this);
		}
		else
		{
			// Reloads the index from disk, which discards any in-memory entries that have not been
			// saved yet.
			GetLocalMp3CacheFile();
		}
	}

	public Dictionary<string, YmMp3AssetsData> GetAllLocalMp3Info()
	{
		var __Hotfix = __Hotfix0_GetAllLocalMp3Info;
		if (__Hotfix != null)
		{
			return __Hotfix(this);
		}

		return LocalMp3DataDic;
	}

	public void SearchServerMp3File(Action<object> callback)
	{
		var __Hotfix = __Hotfix0_SearchServerMp3File;
		if (__Hotfix != null)
		{
			__Hotfix(this, callback);
		}
		else
		{
			// Putting the current time in the query string makes each request URL distinct, so a
			// cached copy of the list is not reused.
			var mp3URl = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + mp3_json + "?" + TimerManager.GetCurrentTime();
			Debug.Log("SearchServerMp3File=" + mp3URl);
			this.HttpSearchCallback = callback;
			Global.netload.LoadUrl(mp3URl, Http_ServerMp3File_Callback, null);
		}
	}

	private void Http_ServerMp3File_Callback(object retValue, object param)
	{
		var __Hotfix = __Hotfix0_Http_ServerMp3File_Callback;
		if (__Hotfix != null)
		{
			__Hotfix(this, retValue, param);
		}
		else
		{
			var str = retValue as string;
			LoggerHelper.Debug("Http_ServerMp3File_Callback--->" + retValue);
			// A non-string or empty reply ends here without further handling, and a parse failure
			// is only logged; the callback is not called in either case.
			if (!string.IsNullOrEmpty(str))
			{
				try
				{
					var resArr = new JsonParse().Parse<YmMp3ServerData[]>(str);
					if (HttpSearchCallback != null)
					{
						HttpSearchCallback(resArr);
					}
				}
				catch (Exception e)
				{
					LoggerHelper.Error("Http_ServerMp3File_Callback(解析文件失败)--->" + e.Message);
				}
			}
		}
	}

	private string GetMp3JsonLocalCacheUrl()
	{
		var __Hotfix = __Hotfix0_GetMp3JsonLocalCacheUrl;
		if (__Hotfix != null)
		{
			return __Hotfix(this);
		}

		// With the default name the result is APP_PATH_D followed by "map3Cache.json".
		return GameConfigManager.APP_PATH_D + mp3CacheJson;
	}

	private void GetLocalMp3CacheFile()
	{
		var __Hotfix = __Hotfix0_GetLocalMp3CacheFile;
		if (__Hotfix != null)
		{
			__Hotfix(this);
		}
		else
		{
			try
			{
				var url = GetMp3JsonLocalCacheUrl();
				LoggerHelper.Debug("本地mp3信息地址:" + url);
				// The index is cleared before reading so a reload keeps no stale entries; when the
				// file is empty or cannot be read, the index stays empty.
				ClearLocalMp3DataDic();
				if (!string.IsNullOrEmpty(url))
				{
					var localStr = FileHelper.GetFileText(url);
					if (!string.IsNullOrEmpty(localStr))
					{
						// On bad JSON the parser returns null, AddLocalMp3DataDic then throws on
						// data.Length, and the catch below logs the error, which leaves the index
						// empty.
						var localData = ParseMp3JsonLocalFileJson(localStr);
						AddLocalMp3DataDic(localData);
						LoggerHelper.Debug("本地mp3版本信息获取成功！");
					}
					else
					{
						LoggerHelper.Warning("本地mp3版本信息是空！", null, true);
					}
				}
				else
				{
					LoggerHelper.Warning("本地mp3版本信息(文件不存在)！", null, true);
				}
			}
			catch (Exception e)
			{
				LoggerHelper.Error("本地mp3版本信息获取失败--->>" + e.Message);
			}
		}
	}

	private void AddLocalMp3DataDic(YmMp3AssetsData[] data)
	{
		var __Hotfix = __Hotfix0_AddLocalMp3DataDic;
		if (__Hotfix != null)
		{
			__Hotfix(this, data);
		}
		else
		{
			for (var i = 0; i < data.Length; i++)
			{
				// An entry replaces any earlier one with the same name, so the last duplicate in
				// the file wins.
				LocalMp3DataDic[data[i].n] = data[i];
			}
		}
	}

	public YmMp3AssetsData GetMp3Config(string name)
	{
		var __Hotfix = __Hotfix0_GetMp3Config;
		if (__Hotfix != null)
		{
			return __Hotfix(this, name);
		}

		// Returns null for a name that is not in the index; a null name makes the dictionary throw
		// ArgumentNullException.
		if (LocalMp3DataDic.ContainsKey(name))
		{
			return LocalMp3DataDic[name];
		}

		return null;
	}

	private void SetLocalUnpackAssetsData(YmMp3AssetsData serverData)
	{
		var __Hotfix = __Hotfix0_SetLocalUnpackAssetsData;
		if (__Hotfix != null)
		{
			__Hotfix(this, serverData);
		}
		else
		{
			// A null record is ignored; any other record replaces the entry with the same name.
			if (serverData != null)
			{
				LocalMp3DataDic[serverData.n] = serverData;
			}
		}
	}

	public void AddLocalCacheData(string name)
	{
		var __Hotfix = __Hotfix0_AddLocalCacheData;
		if (__Hotfix != null)
		{
			__Hotfix(this, name);
		}
		else
		{
			// An existing record is reused, so only its s changes; otherwise a new record with
			// this name is created. s is set to 0 here and to 1 after a download is written.
			var ymMp3LocalData = GetMp3Config(name);
			if (ymMp3LocalData == null)
			{
				ymMp3LocalData = new YmMp3AssetsData();
				ymMp3LocalData.n = name;
			}

			ymMp3LocalData.s = 0;

			LocalMp3DataDic[name] = ymMp3LocalData;
		}
	}

	private void ClearLocalMp3DataDic()
	{
		var __Hotfix = __Hotfix0_ClearLocalMp3DataDic;
		if (__Hotfix != null)
		{
			__Hotfix(this);
		}
		else
		{
			LocalMp3DataDic.Clear();
		}
	}

	public void DeleteMp3(string name)
	{
		var __Hotfix = __Hotfix0_DeleteMp3;
		if (__Hotfix != null)
		{
			__Hotfix(this, name);
		}
		else
		{
			// A name with no index entry does nothing, so a file on disk without an entry is left
			// in place.
			var mp3Data = GetMp3Config(name);
			if (mp3Data != null)
			{
				var url = mp3Data.GetCachePath();

				LoggerHelper.Debug("删除mp3文件: " + url);

				FileHelper.DeleteFile(url);

				// The message, carrying the name, is sent only after the entry has been removed.
				if (LocalMp3DataDic.ContainsKey(name))
				{
					LocalMp3DataDic.Remove(name);
					MsgDispatch.SendMsg("Voice_DeleteMusic", name, true);
				}
			}
		}
	}

	public void DownloadMp3(string name)
	{
		var __Hotfix = __Hotfix0_DownloadMp3;
		if (__Hotfix != null)
		{
			__Hotfix(this, name);
		}
		else
		{
			var url = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + mp3_dir + name + "?" + TimerManager.GetCurrentTime();
			// The name goes in as the user parameter so NetAssetsLoadDown knows which entry the
			// bytes belong to.
			Global.netload.LoadNetworkData(url, NetAssetsLoadDown, name, false, false);
		}
	}

	private void NetAssetsLoadDown(object retValue, object param)
	{
		var __Hotfix = __Hotfix0_NetAssetsLoadDown;
		if (__Hotfix != null)
		{
			__Hotfix(this, retValue, param);
		}
		else
		{
			var name = param as string;
			var data = retValue as byte[];
			// If the name is missing or the reply is not a byte array, the result is dropped and
			// no message is sent.
			if (name != null && data != null)
			{
				var mp3Data = GetMp3Config(name);

				if (mp3Data == null)
				{
					mp3Data = new YmMp3AssetsData();
					mp3Data.n = name;
				}

				var url = mp3Data.GetCachePath();

				// The old file is deleted before the new bytes are written to the same path.
				if (File.Exists(url))
				{
					File.Delete(url);
				}

				LoggerHelper.Debug("保存mp3文件:" + url);

				FileHelper.WriteBytes(url, data);

				// The record is marked as downloaded and stored in the index, but the JSON file on
				// disk changes only at the next pause or quit.
				mp3Data.s = 1;

				SetLocalUnpackAssetsData(mp3Data);

				// The broadcast comes after the index update, so a listener that calls
				// GetMp3Config gets the new record.
				MsgDispatch.SendMsg("Voice_DownloadSucc", mp3Data, true);
			}
		}
	}

	private YmMp3AssetsData[] ParseMp3JsonLocalFileJson(string jsonStr)
	{
		var __Hotfix = __Hotfix0_ParseMp3JsonLocalFileJson;
		if (__Hotfix != null)
		{
			return __Hotfix(this, jsonStr);
		}

		try
		{
			return new JsonParse().Parse<YmMp3AssetsData[]>(jsonStr);
		}
		catch (Exception e)
		{
			LoggerHelper.Error("ParseAssetsUpdateFileJson(解析文件失败)--->" + e.Message);
			return null;
		}
	}

	private void Save_Local_Assets_Unpack()
	{
		var __Hotfix = __Hotfix0_Save_Local_Assets_Unpack;
		if (__Hotfix != null)
		{
			__Hotfix(this);
		}
		else
		{
			// The dictionary values are copied into an array, so the saved JSON has the same
			// YmMp3AssetsData[] shape that ParseMp3JsonLocalFileJson reads back.
			var saveJson = new JsonParse().toJson(new List<YmMp3AssetsData>(LocalMp3DataDic.Values).ToArray());
			LoggerHelper.Debug("Save_Local_Assets_Unpack-->" + saveJson);
			var localURL = GetMp3JsonLocalCacheUrl();
			// A write failure is only logged; the in-memory index stays as it is until the next
			// save attempt.
			try
			{
				var entryBytes = Encoding.UTF8.GetBytes(saveJson);

				FileHelper.WriteBytes(localURL, entryBytes);

				LoggerHelper.Debug("Save_Local_Assets(成功)----->>>>" + localURL);
			}
			catch (Exception e)
			{
				LoggerHelper.Error("Save_Local_Assets(失败)----->>>>" + localURL + "     error:" + e.Message);
			}
		}
	}

	private void OnApplicationPause(bool pause)
	{
		var __Hotfix = __Hotfix0_OnApplicationPause;
		if (__Hotfix != null)
		{
			__Hotfix(this, pause);
		}
		else
		{
			LoggerHelper.Debug("OnApplicationPause---------------->>>>>" + pause);
			// Saves only when the app goes into the background, not when it resumes.
			if (pause)
			{
				Save_Local_Assets_Unpack();
			}
		}
	}

	private void OnApplicationQuit()
	{
		var __Hotfix = __Hotfix0_OnApplicationQuit;
		if (__Hotfix != null)
		{
			__Hotfix(this);
		}
		else
		{
			LoggerHelper.Debug("OnApplicationQuit---------------->>>>>");
			// Quit saves too, so the index is written whichever of the two events arrives.
			Save_Local_Assets_Unpack();
		}
	}
}
