/*
 * Keeps a lazily created singleton that holds lookup tables of unpacked-asset records keyed by
 * asset path, coming from the package's streaming assets, the local cache, the server list and an
 * OBB package, plus channel and preload configuration tables. CheckAssetUrl compares the m values
 * across these tables to choose whether an asset loads from the package, the OBB folder, the cache
 * folder or a server URL. It also flags when the download should be stored. The save methods write
 * the cache table, the raw server list and the version text under APP_PATH_D. Runtime hooks save
 * the cache table on pause and throttle manual saves to one per cooldown. They also hold back
 * application quit until the player confirms a tip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using AllaNor;
using DG.Tweening;
using static GarteRel.StaticData;

/// <summary>
/// Lives on its own GameObject created on first access of _instance, so the Unity callbacks further
/// down run on that object.
/// </summary>
public class AssetsManager : MonoBehaviour
{
    #region 属性
    /// <summary>
    /// Assigned only inside the _instance getter, so every access goes through that getter's lazy
    /// creation.
    /// </summary>
    private static AssetsManager instance = null;
    /// <summary>
    /// On first access this creates a GameObject named "AssetsManager" and attaches this component;
    /// later calls return that same component.
    /// </summary>
    public static AssetsManager _instance
    {
        get
        {
            if (null == instance)
            {
                LoggerHelper.Debug("AssetsManager Instance");
                GameObject go = new GameObject("AssetsManager");
                instance = go.AddComponent<AssetsManager>();
            }
            return instance;
        }
    }
    /// <summary>
    /// Directory prefixes relative to an asset root; several different prefixes point at the same
    /// "data/CommonTex/" folder.
    /// </summary>
    public static string data_GoodIconPath = "data/i/" ;
    public static string data_TitleTexturePath = "data/TitleTexture/";
    public static string data_zpcjPath = "data/CommonTex/";
    public static string data_loginbjPath = "data/CommonTex/";
    public static string data_PlantPath = "data/Plant/";
    public static string data_CommonTexPath = "data/CommonTex/";
    public static string data_mmPath = "data/mm/" ;
    public static string data_huodongL = "data/CommonTex/";
    public static string data_huodong = "data/CommonTex/";
    public static string data_huodong_yue = "data/CommonTex/";
    public static string data_huodong_bigbg = "data/CommonTex/";
    public static string data_rmbranking = "data/CommonTex/";
    public static string data_SkillIcon = "data/i/";
    public static string data_ancientruins = "data/CommonTex/";
    public static string data_shizhuang = "data/CommonTex/";
    public static string data_vdm = "data/vdm/";
    public static string data_libao = "data/CommonTex/";
    public static string data_sfp = "data/sfp/";
    /// <summary>
    /// The channelassets entries below are combined with GameConfigManager.STREAM_PATH_D by
    /// GetChannelAssetsStreamingLocalUrl and GetPreLoadConfigLocalUrl.
    /// </summary>
    public static string ab_dir = "ab/";
    public static string map_dir = "map/";
    public static string channelassets_path = "channelassets/assetsconfig.json";
    public static string pre_load_configuration_path = "channelassets/pre_load_configuration.json" ;
    public static string channelassets_dir = "channelassets/";

    //渠道配置参数 和 BundleConfig.config-channelassetsinfo部分相同
    public Dictionary<string, ChannelAssetsConfigData> ChannelAssetsConfigDataDic = new Dictionary<string, ChannelAssetsConfigData>();
    /// <summary>
    /// Replaced wholesale by AddPreLoadConfigAssetsDic and read by GetPreLoadConfigConfig,
    /// including the quit-dialog texts in OnApplicationQuit.
    /// </summary>
    public Dictionary<string, string> PreLoadConfigDataDic = new Dictionary<string, string>();
    public static bool FinishUpdateProcess = false;
    public static bool FinishParseJsonDB = false;
    /// <summary>
    /// 清空渠道配置数据表
    /// </summary>
    public void ClearChannelStreamingAssetsDic()
    {
        ChannelAssetsConfigDataDic.Clear();
    }
    /// <summary>
    /// 添加渠道配置数据
    /// </summary>
    /// <param name="data"></param>
    public void AddChannelStreamingAssetsDic(ChannelAssetsConfigData[] data)
    {
        // Entries are keyed by name, so a later element with the same name overwrites an earlier
        // one, and existing keys not in the array are kept.
        for (int i = 0; i < data.Length; i++)
        {
            ChannelAssetsConfigDataDic[data[i].name] = data[i];
        }
    }
    /// <summary>
    /// 获取读取对应的配置
    /// </summary>
    public ChannelAssetsConfigData GetChannelAssetsConfig(string name)
    {
        // Returns null for an unknown name instead of throwing, so callers must check the result.
        if (ChannelAssetsConfigDataDic.ContainsKey(name))
        {
            return ChannelAssetsConfigDataDic[name];
        }
        return null;
    }
    /// <summary>
    /// 清空预加载配置数据表
    /// </summary>
    public void ClearPreLoadConfigAssetsDic()
    {
        PreLoadConfigDataDic.Clear();
    }
    /// <summary>
    /// 设置预加载配置数据
    /// </summary>
    /// <param name="localChannelAssetsData"></param>
    public void AddPreLoadConfigAssetsDic(Dictionary<string, string> localChannelAssetsData)
    {
        // Stores the caller's dictionary reference rather than copying it, so a later
        // ClearPreLoadConfigAssetsDic empties the caller's dictionary too.
        PreLoadConfigDataDic = localChannelAssetsData;
    }
    /// <summary>
    /// 获取读取对应的配置
    /// </summary>
    public string GetPreLoadConfigConfig(string name)
    {
        // An absent key yields null; OnApplicationQuit passes such nulls straight into the tip's
        // title and button texts.
        if (PreLoadConfigDataDic.ContainsKey(name))
        {
            return PreLoadConfigDataDic[name];
        }
        return null;
    }
    /// <summary>
    /// 用服务器的数据覆盖本地数据
    /// </summary>
    /// <param name="serverData"></param>
    public void SetLocalUnpackAssetsData(UnpackAssetsData serverData)
    {
        // A null record is ignored; otherwise the entry under its p key is replaced, and
        // Save_Local_Assets_Unpack later persists it.
        if (serverData != null)
        {
            LocalUnpackAssetsDataDic[serverData.p] = serverData;
        }
    }
    #region 解压资源处理
    /// <summary>
    /// 解压资源的表
    /// </summary>
    public Dictionary<string, UnpackAssetsData> StreamingAssetsDataDic = new Dictionary<string, UnpackAssetsData>();
    /// <summary>
    /// The four tables share the same key, the asset path, and are consulted by CheckAssetUrl in
    /// the order server, streaming, OBB, local cache.
    /// </summary>
    public Dictionary<string, UnpackAssetsData> LocalUnpackAssetsDataDic = new Dictionary<string, UnpackAssetsData>();
    public Dictionary<string, UnpackAssetsData> ServerUnpackAssetsDataDic = new Dictionary<string, UnpackAssetsData>();
    public Dictionary<string, UnpackAssetsData> ObbUnpackAssetsDataDic = new Dictionary<string, UnpackAssetsData>();
    /// <summary>
    /// 添加重新解压产生的解压资源
    /// </summary>
    public void AddStreamingAssetsUnpackAssetsDic(UnpackAssetsData[] data)
    {
        // As with the other Add methods, duplicate p keys keep the last element, and a null array
        // throws on Length.
        for (int i = 0; i < data.Length; i++)
        {
            StreamingAssetsDataDic[data[i].p] = data[i];
        }
    }
    /// <summary>
    /// 清除重新解压产生的解压资源
    /// </summary>
    public void ClearStreamingUnpackAssetsDic()
    {
        StreamingAssetsDataDic.Clear();
    }
    /// <summary>
    /// 添加重新解压产生的解压资源
    /// </summary>
    public void AddLocalUnpackAssetsDic(UnpackAssetsData[] data)
    {
        // Merges into the cache table without clearing it first; call ClearLocalUnpackAssetsDic
        // beforehand to replace the table completely.
        for (int i = 0; i < data.Length; i++)
        {
            LocalUnpackAssetsDataDic[data[i].p] = data[i];
        }
    }
    /// <summary>
    /// 清除重新解压产生的解压资源
    /// </summary>
    public void ClearLocalUnpackAssetsDic()
    {
        LocalUnpackAssetsDataDic.Clear();
    }
    /// <summary>
    /// 添加重新解压产生的解压资源
    /// </summary>
    public void AddServerUnpackAssetsDic(UnpackAssetsData[] data)
    {
        for (int i = 0; i < data.Length; i++)
        {
            ServerUnpackAssetsDataDic[data[i].p] = data[i];
        }
    }
    /// <summary>
    /// 清除重新解压产生的解压资源
    /// </summary>
    public void ClearServerUnpackAssetsDic()
    {
        ServerUnpackAssetsDataDic.Clear();
    }
    /// <summary>
    /// 添加重新解压产生的解压资源
    /// </summary>
    public void AddObbUnpackAssetsDic(UnpackAssetsData[] data)
    {
        for (int i = 0; i < data.Length; i++)
        {
            ObbUnpackAssetsDataDic[data[i].p] = data[i];
        }
    }
    /// <summary>
    /// 清除重新解压产生的解压资源
    /// </summary>
    public void ClearObbUnpackAssetsDic()
    {
        ObbUnpackAssetsDataDic.Clear();
    }
    /// <summary>
    /// Only read from the streaming path (GetAssetsStreamingLocalUrl), while the runtime cache
    /// table is written to Save_Local_Cache_Assets_Name instead.
    /// </summary>
    public string Save_Local_Assets_Name = "unpack.json";
    public string Save_Local_Cache_Assets_Name = "unpackCache.json";
    public string Save_Server_Assets_Name = "unpackServer.json";
    public string Save_Local_Version_Name = "version.txt";
    public string Save_Obb_Assets_Name = "obbunpack.json";
    /// <summary>
    /// 保存本地版本
    /// </summary>
    public void Save_Local_Version()
    {
        // The write and read paths agree: GetVersionLocalUrl calls ParseLocalUrl without the cache
        // folder, which checks this same APP_PATH_D file.
        string savdir = SaveVersionLocalUrl();
        LoggerHelper.Debug("Save_Local_Version-->" + config.assetsVersion);
        try
        {
            // Write failures are logged and swallowed, so the caller is not told when the version
            // was not stored.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(config.assetsVersion);
            FileHelper.WriteBytes(savdir, bytes);
            LoggerHelper.Debug("Save_Local_Version(成功)----->>>>" + savdir);
        }
        catch (Exception e)
        {
            LoggerHelper.Error("Save_Local_Version(失败)----->>>>" + savdir + "     error:" + e.Message);
        }
    }
    /// <summary>
    /// 保存本地资源数据
    /// </summary>
    public void Save_Local_Assets_Unpack()
    {
        // Serialises every record of the cache table as one JSON array, in dictionary enumeration
        // order, and overwrites the previous unpackCache.json.
        string assetsStr = new JsonParse().toJson(new List<UnpackAssetsData>(LocalUnpackAssetsDataDic.Values).ToArray());
        string savdir = SaveAssetsLocalCacheUrl();
        try
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(assetsStr);
            FileHelper.WriteBytes(savdir, bytes);
            LoggerHelper.Debug("Save_Local_Assets(成功)----->>>>" + savdir);
        }
        catch (Exception e)
        {
            LoggerHelper.Error("Save_Local_Assets(失败)----->>>>" + savdir + "     error:" + e.Message);
        }
    }
    /// <summary>
    /// 保存服务器资源数据
    /// </summary>
    /// <param name="serverJson"></param>
    public void Save_Server_Assets_Unpack(string serverJson)
    {
        // Stores the server JSON text unchanged at the same path GetAssetsLocalServerUrl returns
        // for reading.
        string savdir = SaveAssetsLocalServerLocalUrl();
        try
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(serverJson);
            FileHelper.WriteBytes(savdir, bytes);
            LoggerHelper.Debug("Save_Server_Assets_Unpack(成功)----->>>>" + savdir);
        }
        catch (Exception e)
        {
            LoggerHelper.Error("Save_Server_Assets_Unpack(失败)----->>>>" + savdir + "     error:" + e.Message);
        }
    }
    /// <summary>
    /// 删除不必要的资源
    /// </summary>
    /// <param name="deleteAssets"></param>
    public void DeleteUnnecessaryAssets(List<UnpackAssetsData> deleteAssets)
    {
        // Each record's GetCachePath decides which file is removed; the tables themselves are left
        // untouched, so callers remove the entries separately.
        for (int i = 0; i < deleteAssets.Count; i++)
        {
            string destFileName = deleteAssets[i].GetCachePath();
            LoggerHelper.Debug("删除多余文件: " + destFileName);
            FileHelper.DeleteFile(destFileName);
        }
    }
    /// <summary>
    /// 设置资源cache目录
    /// </summary>
    /// <param name="cacheDir"></param>
    public void SetAssetsCacheDir(string cacheDir)
    {
        // Null or empty input selects the default cache folder with a trailing slash.
        if (string.IsNullOrEmpty(cacheDir))
        {
            GameConfigManager.ASSET_CACHE_NAME_D = GameConfigManager.DEFAULT_ASSET_CACHE_NAME + "/";
        }
        else if(cacheDir.Length == 14 || cacheDir.Length == 15)
        {
            // Example: a 15-character value whose characters at positions 12 and 13 are "07"
            // parses to 7, giving DEFAULT_ASSET_CACHE_NAME + "7/"; "00" or a non-numeric pair
            // falls back to the plain default folder.
            string dir = cacheDir.Substring(12, 2);
            int cacheIndex = 0;
            if (int.TryParse(dir, out cacheIndex))
            {
                if (cacheIndex != 0)
                {
                    GameConfigManager.ASSET_CACHE_NAME_D = GameConfigManager.DEFAULT_ASSET_CACHE_NAME + cacheIndex + "/";
                }
                else
                {
                    GameConfigManager.ASSET_CACHE_NAME_D = GameConfigManager.DEFAULT_ASSET_CACHE_NAME + "/";
                }
            }
            else
            {
                GameConfigManager.ASSET_CACHE_NAME_D = GameConfigManager.DEFAULT_ASSET_CACHE_NAME + "/";
            }
        }
        else
        {
            // Any length other than 14 or 15 also uses the default folder, with a warning logged.
            GameConfigManager.ASSET_CACHE_NAME_D = GameConfigManager.DEFAULT_ASSET_CACHE_NAME + "/";
            LoggerHelper.Warning("版本号位数不对，使用默认" + GameConfigManager.ASSET_CACHE_NAME_D+ "目录！");
        }
        LoggerHelper.Debug("SetAssetsCacheDir:" + GameConfigManager.ASSET_CACHE_NAME_D);
    }

    /// <summary>
    /// 计算更新文件的总大小
    /// </summary>
    /// <param name="update_bundles"></param>
    /// <returns></returns>
    public long CalculateUpdateSize(UnpackAssetsData[] update_bundles)
    {
        // Adds the s field of each non-null record into a long, so null slots are skipped and an
        // empty array yields 0.
        long share = 0;
        for (int i = 0; i < update_bundles.Length; i++)
        {
            if (update_bundles[i] != null)
            {
                share += update_bundles[i].s;
            }
        }
        return share;
    }

    public string ConvertToFileSizeString(long current, long total)
    {
        // In this mode only a percentage is shown: current 512 of total 2048 rounds to 0.25 and
        // prints "25%". With a total of 0 the double division gives NaN or Infinity rather than
        // throwing.
        if (GameHttpManager._instance.CheckIosAuditShowPercent())
        {
            double s = Math.Round((current * 1.0d / total * 1.0d), 2)*100;
            return s+"%";
        }
        else if (total >= pivotMB)
            return String.Format("{0:F2} / {1:F2} MB", current / 1048576f, total / 1048576f);
        else if (total >= 0x400)
            return String.Format("{0} / {1} KB", current / 0x400, total / 0x400);
        else
            return String.Format("{0} / {1} B", current, total);
    }
    #endregion
    #region 资源访问地址
    /// <summary>
    /// 获取本地版本号地址
    /// </summary>
    /// <returns></returns>
    public string GetVersionLocalUrl()
    {
        // Passes false, so the check looks directly under APP_PATH_D rather than inside the asset
        // cache folder, matching where Save_Local_Version writes.
        return ParseLocalUrl(_instance.Save_Local_Version_Name, false);
    }
    /// <summary>
    /// 保存版本地址
    /// </summary>
    /// <returns></returns>
    public string SaveVersionLocalUrl()
    {
        // Returns a plain file path for FileHelper, unlike GetVersionLocalUrl, which may return a
        // file URL for loading.
        return GameConfigManager.APP_PATH_D + _instance.Save_Local_Version_Name;
    }
    /// <summary>
    /// 获取本地缓存资源地址
    /// </summary>
    /// <returns></returns>
    public string GetAssetsLocalCacheUrl()
    {
        // The Get and Save variants for the cache table return the identical path, as do the
        // server pair below.
        return GameConfigManager.APP_PATH_D + _instance.Save_Local_Cache_Assets_Name;
    }
    /// <summary>
    /// 保存本地缓存资源地址
    /// </summary>
    /// <returns></returns>
    public string SaveAssetsLocalCacheUrl()
    {
        return GameConfigManager.APP_PATH_D + _instance.Save_Local_Cache_Assets_Name;
    }
    /// <summary>
    /// 获取服务器版本资源地址
    /// </summary>
    /// <returns></returns>
    public string GetAssetsLocalServerUrl()
    {
        return GameConfigManager.APP_PATH_D + _instance.Save_Server_Assets_Name;
    }
    /// <summary>
    /// 保存在本地的服务器版本
    /// </summary>
    /// <returns></returns>
    public string SaveAssetsLocalServerLocalUrl()
    {
        return GameConfigManager.APP_PATH_D + _instance.Save_Server_Assets_Name;
    }
    /// <summary>
    /// 获取更新文件地址
    /// </summary>
    /// <param name="md5"></param>
    /// <returns></returns>
    public string GetAssetsUpdateUrl(string md5)
    {
        // The value is appended as a query string, so each distinct value forms a distinct request
        // URL for the same server list file.
        return config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + _instance.Save_Server_Assets_Name +"?"+ md5;
    }
    /// <summary>
    /// 获取streamingassets资源访问地址
    /// </summary>
    /// <returns></returns>
    public string GetAssetsStreamingLocalUrl()
    {
        // Streaming paths are returned without a file scheme prefix, unlike the cache-folder paths
        // built elsewhere in this class.
        return GameConfigManager.STREAM_PLATFORM_PATH_D + _instance.Save_Local_Assets_Name;
    }
    /// <summary>
    /// 获取streamingassets资源访问地址
    /// </summary>
    /// <returns></returns>
    public string GetAssetsObbLocalUrl()
    {
        return GameConfigManager.STREAM_PLATFORM_PATH_D + _instance.Save_Obb_Assets_Name;
    }
    /// <summary>
    /// 获得渠道assets 里的 url
    /// </summary>
    /// <returns></returns>
    public string GetChannelAssetsStreamingLocalUrl()
    {
        // Uses STREAM_PATH_D, not the platform-specific STREAM_PLATFORM_PATH_D, so channel files
        // sit outside the per-platform folder.
        return GameConfigManager.STREAM_PATH_D + channelassets_path;
    }

    /// <summary>
    /// 获得预加载配置表
    /// </summary>
    /// <returns></returns>
    public string GetPreLoadConfigLocalUrl()
    {
        return GameConfigManager.STREAM_PATH_D + pre_load_configuration_path;
    }
    /// <summary>
    /// 解析本地路径
    /// </summary>
    /// <returns></returns>
    private string ParseLocalUrl(string name,bool cacheP = true)
    {
        // This first value only feeds the log line; the fallback return at the end rebuilds the
        // same string.
        string finalPath = GameConfigManager.STREAM_PLATFORM_PATH_D + name;
        LoggerHelper.Debug("ParseLocalUrl--------------->>>" + finalPath);
        string cachestr = "";
        // With cacheP true the lookup goes inside ASSET_CACHE_NAME_D, which SetAssetsCacheDir must
        // have set beforehand.
        if (cacheP)
        {
            cachestr = GameConfigManager.ASSET_CACHE_NAME_D;
        }
        string path = GameConfigManager.APP_PATH_D + cachestr + name;
        if (File.Exists(path))
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                finalPath = "file://" + path;
            }
            else
            {
                finalPath = "file:///" + path;
            }
            return finalPath;
        }
        // No local copy exists, so the packaged streaming path is used.
        return GameConfigManager.STREAM_PLATFORM_PATH_D + name;
    }

    /// <summary>
    /// 检查资源的访问地址
    /// </summary>
    /// <param name="path"></param>
    /// <param name="finalPath"></param>
    public UnpackAssetsData CheckAssetUrl(string path, out string finalPath, out bool isSave)
    {
        // Decision order: if the server lists the path, a streaming, OBB or cache copy is used
        // only when its m equals the server's; otherwise the server URL is returned with isSave
        // set. Without a server record the streaming copy wins, then OBB, and the local cache
        // table is never consulted.
        UnpackAssetsData serverData = null;
        UnpackAssetsData streamData = null;
        UnpackAssetsData localData = null;
        UnpackAssetsData obbData = null;
        
        isSave = false;
        if (ServerUnpackAssetsDataDic.TryGetValue(path, out serverData))
        {
            if (StreamingAssetsDataDic.TryGetValue(path, out streamData))
            {
                //判断MD5是否一致
                if (serverData.m == streamData.m)
                {
                    //路径去拼目录
                    finalPath = GameConfigManager.STREAM_PLATFORM_PATH_D + streamData.p;
                    return streamData;
                }
                else
                {
                    // Packaged copy is outdated; a matching cached copy is the next choice.
                    if (LocalUnpackAssetsDataDic.TryGetValue(path, out localData))
                    {
                        if (serverData.m == localData.m)
                        {
                            //定义访问路径
                            if (Application.platform == RuntimePlatform.IPhonePlayer)
                            {
                                finalPath = "file://" + GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + localData.p;
                            }
                            else
                            {
                                finalPath = "file:///" + GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + localData.p;
                            }
                            // The table entry alone is not enough: if the cached file was deleted,
                            // the code falls through to download from the server.
                            string parh = GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + localData.p;
                            if (File.Exists(parh))
                                return localData;
                            // Example: for path "ui/a" whose server m is "x1", the URL becomes
                            // assetsURL + PLATFORM_SERVER_PATH + "ui/a?x1", and isSave tells the
                            // caller to store the download.
                            finalPath = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + serverData.p + "?" + serverData.m;
                            isSave = true;
                            return serverData;
                        }
                        else
                        {
                            finalPath = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + serverData.p + "?" + serverData.m;
                            isSave = true;
                            return serverData;
                        }
                    }
                    else
                    {
                        finalPath = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + serverData.p + "?" + serverData.m;
                        isSave = true;
                        return serverData;
                    }
                }
            }
            else
            {
                // With no packaged streaming copy, the OBB table gets the same m comparison before
                // the cache is tried.
                if (ObbUnpackAssetsDataDic.TryGetValue(path, out obbData))
                {
                    if (serverData.m == obbData.m)
                    {
                        //定义访问路径
                        if (Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            // OBB files are addressed under OBB_PLATFORM_PATH_D with the
                            // platform's file scheme, without checking that the file exists.
                            finalPath = "file://" + GameConfigManager.OBB_PLATFORM_PATH_D + obbData.p;
                        }
                        else
                        {
                            finalPath = "file:///" + GameConfigManager.OBB_PLATFORM_PATH_D + obbData.p;
                        }
                        return obbData;
                    }
                    else
                    {
                        if (LocalUnpackAssetsDataDic.TryGetValue(path, out localData))
                        {
                            if (serverData.m == localData.m)
                            {
                                //定义访问路径
                                if (Application.platform == RuntimePlatform.IPhonePlayer)
                                {
                                    finalPath = "file://" + GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + localData.p;
                                }
                                else
                                {
                                    finalPath = "file:///" + GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + localData.p;
                                }
                                string parh = GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + localData.p;
                                if (File.Exists(parh))
                                    return localData;
                                finalPath = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + serverData.p + "?" + serverData.m;
                                isSave = true;
                                return serverData;
                            }
                            else
                            {
                                finalPath = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + serverData.p + "?" + serverData.m;
                                isSave = true;
                                return serverData;
                            }
                        }
                        else
                        {
                            finalPath = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + serverData.p + "?" + serverData.m;
                            isSave = true;
                            return serverData;
                        }
                    }
                }
                else
                {
                    // Neither package source has the path, so only a matching cached file avoids a
                    // download.
                    if (LocalUnpackAssetsDataDic.TryGetValue(path, out localData))
                    {
                        if (serverData.m == localData.m)
                        {
                            //定义访问路径
                            if (Application.platform == RuntimePlatform.IPhonePlayer)
                            {
                                finalPath = "file://" + GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + localData.p;
                            }
                            else
                            {
                                finalPath = "file:///" + GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + localData.p;
                            }
                            string parh = GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + localData.p;
                            if (File.Exists(parh))
                                return localData;
                            finalPath = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + serverData.p + "?" + serverData.m;
                            isSave = true;
                            return serverData;
                        }
                        else
                        {
                            finalPath = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + serverData.p + "?" + serverData.m;
                            isSave = true;
                            return serverData;
                        }
                    }
                    else
                    {
                        finalPath = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + serverData.p + "?" + serverData.m;
                        isSave = true;
                        return serverData;
                    }
                }
            }

            

        }
        else
        {
            // Without a server record nothing is compared, so any packaged or OBB entry is trusted
            // as is.
            if (StreamingAssetsDataDic.TryGetValue(path, out streamData))
            {
                finalPath = GameConfigManager.STREAM_PLATFORM_PATH_D + streamData.p;
                return streamData;
            }
            else
            {
                if (ObbUnpackAssetsDataDic.TryGetValue(path, out obbData))
                {
                    //定义访问路径
                    if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        finalPath = "file://" + GameConfigManager.OBB_PLATFORM_PATH_D + obbData.p;
                    }
                    else
                    {
                        finalPath = "file:///" + GameConfigManager.OBB_PLATFORM_PATH_D + obbData.p;
                    }
                    return obbData;
                }
                else
                {
                    // Callers get a null record and a null finalPath when the path is in none of
                    // the consulted tables, and must handle both.
                    LoggerHelper.Error("全世界找不到该资源。。。。。。。。。。" + path);
                    finalPath = null;
                    return null;
                }
            }
        }
    }
    /// <summary>
    /// 强行转换为路径
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public string ForceParseCachePath(string path)
    {
        // Always builds the cache-folder URL, whether or not the file exists and whatever the
        // tables hold.
        string finalPath = "";
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            finalPath = "file://" + GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D+ path;
        }
        else
        {
            finalPath = "file:///" + GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D+ path;
        }
        return finalPath;
    }
    /// <summary>
    /// 强行转换为路径--程序包
    /// </summary>
    /// <param name="path"></param>
    /// <returns></returns>
    public string ForceParsePathIngoreServer(string path)
    {
        // Ignores every table and checks only the disk: a cached file wins as a file URL,
        // otherwise the packaged streaming path is returned.
        string finalPath = GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + path;
        if (File.Exists(finalPath))
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                finalPath = "file://" + finalPath;
            }
            else
            {
                finalPath = "file:///" + finalPath;
            }
            return finalPath;
        }
        finalPath = GameConfigManager.STREAM_PLATFORM_PATH_D + path;
        return finalPath;
    }
    #endregion
    #region 资源加载
    public void LoadAsset(string url, WWWEnum Enum, SourceLoderType LoderType, LoadCallback callback, bool savefile = false, bool decode = false, bool downloadnow = false, object param = null)
    {
        LoggerHelper.Debug("加载资源------------->>>" + url);
        // The loader type enum is passed as its int value; the remaining flags and the callback
        // travel on the LoadInfo handed to Loader.Instance.
        LoadInfo loadinfo = new LoadInfo(url, Enum, (int)LoderType);
        loadinfo.Callback = callback;
        loadinfo.IsSaveFile = savefile;
        loadinfo.DownloadNow = downloadnow;
        loadinfo.NeedDecode = decode;
        loadinfo.Param = param;
        Loader.Instance.Load(loadinfo);
    }
    #endregion
    #endregion
    #region 运行时
    /// <summary>
    /// Cleared while SaveCacheTime waits, so SaveCacheByTime skips saving during that window.
    /// </summary>
    private bool cansave = true;
    private const int pivotKB = 1024;
    /// <summary>
    /// One mebibyte, the threshold ConvertToFileSizeString uses to switch to the MB format.
    /// </summary>
    private const int pivotMB = 1024 * 1024;
    /// <summary>
    /// 获取资源所在的目录
    /// </summary>
    /// <param name="path"></param>
    public string CheckIsUseObb(string path)
    {
        // The OBB folder is returned only when OBB use is enabled and the path is listed in the
        // OBB table; every other case gets the streaming folder.
        if (GameConfigManager.isUseObb)
        {
            if (ObbUnpackAssetsDataDic.ContainsKey(path))
            {
                return GameConfigManager.OBB_PLATFORM_PATH_D;
            }
            else
            {
                return GameConfigManager.STREAM_PLATFORM_PATH_D;
            }
        }
            
        return GameConfigManager.STREAM_PLATFORM_PATH_D;
    }

    void OnApplicationPause(bool pause)
    {
        LoggerHelper.Debug("OnApplicationPause---------------->>>>>" + pause.ToString());
        // Saves only when pausing, not on resume, so cache records gathered so far reach disk if
        // the app is then killed.
        if (pause)
        {
            Save_Local_Assets_Unpack();
        }
    }
    /// <summary>
    /// Stays false until the player confirms the quit tip; WantsToQuit reads it to block or allow
    /// Unity's quit.
    /// </summary>
    private static bool nowExite = false;
    /// <summary>
    /// Returning false cancels the quit request, so the application stays open until nowExite has
    /// been set.
    /// </summary>
    static bool WantsToQuit()
    {
        Debug.Log("OnApplicationQuit WantsToQuit ------------>nowExite=" + nowExite);
        if (!nowExite)
        {
            return false;
        }
        else
        {
            return true;
        }
    }
    /// <summary>
    /// Registered from a static method at startup, so the quit gate is active even before _instance
    /// has created the component.
    /// </summary>
    [RuntimeInitializeOnLoadMethod]
    static void RunOnStart()
    {
        Application.wantsToQuit += WantsToQuit;
    }

    void OnApplicationQuit()
    {
        LoggerHelper.Debug("OnApplicationQuit---------------->>>>>" );
        // Runs each time a quit is attempted while the gate is closed, so the save and the logout
        // and role-data reports repeat if the player cancels and tries again.
        if (!nowExite)
        {
            LoggerHelper.Debug("OnApplicationQuit----------------call sdkRelease>>>>>");
            Save_Local_Assets_Unpack();
            GameSdkManager._instance.ReportLogoutRole();
            VoiceController.DeleteAllSoundFile();
            GameHttpReportedManager._instance.ReportedRoleDataUpdateLog(3);
            try
            {
                TipParam tipdata = new TipParam();
                tipdata.isSystemTip = true;
                tipdata.Width = 640;
                tipdata.Height = 360;
                // Texts come from the preload table and are null when a key is missing.
                tipdata.Title = _instance.GetPreLoadConfigConfig("Title_Tip");
                tipdata.Text = _instance.GetPreLoadConfigConfig("Exit_Game");
                tipdata.TextPivot = UIWidget.Pivot.Center;
                tipdata.LButtonFont = _instance.GetPreLoadConfigConfig("Sure");
                tipdata.RButtonFont = _instance.GetPreLoadConfigConfig("Cancel");
                // Confirming releases the PC SDK, opens the gate and quits again; this second
                // Application.Quit passes WantsToQuit.
                tipdata.LCallBack = () =>
                {

                    int isOk = GamePCSDK.InterfacePCsdk.ReleaseSDK();
                    LoggerHelper.Debug("OnApplicationQuit----------------res>>>>>LCallBack sure quick=" + isOk);
                    nowExite = true;
                    Application.Quit();
                };
                // Cancelling leaves nowExite false, so the application keeps running.
                tipdata.RCallBack = () =>
                {
                    LoggerHelper.Debug("OnApplicationQuit----------------res>>>>>RCallBack Cancel quick");
                };
                MsgDispatch.SendMsg(ProtoCode.OPEN_TIP, tipdata);
            }
            catch (Exception)
            {
                // If building or sending the tip throws, the app releases the SDK and quits
                // without asking.
                int isOk = GamePCSDK.InterfacePCsdk.ReleaseSDK();
                LoggerHelper.Debug("OnApplicationQuit----------------res>>>>>Exception =" + isOk);
                nowExite = true;
                Application.Quit();
            }
        }
    }
    /// <summary>
    /// 手动自动保存
    /// </summary>
    public void SaveCacheByTime()
    {
        // Saves at once and then blocks further calls until the coroutine ends, so repeated calls
        // cause at most one save per cooldown.
        if (!cansave)
            return;
        // Started by string name, so StopCoroutine with the same string can stop it; a coroutine
        // started by reference would not be stopped this way.
        StopCoroutine("SaveCacheTime");
        StartCoroutine("SaveCacheTime");
        Save_Local_Assets_Unpack();
    }

    IEnumerator SaveCacheTime()
    {
        cansave = false;
        // The wait length comes from the shared WaitForSecondsCache instance; cansave becomes true
        // again only if the coroutine runs to completion.
        yield return WaitForSecondsCache.WaitForSeconds_180;
        cansave = true;
    }
    #endregion
}
