/*
 * Turns load requests for URLs, posted forms, text, asset bundles, panels, map data, textures,
 * audio and network bytes into LoadInfo objects, each with a source loader type, decode and save
 * flags and a manage tag, and hands them to Loader.Instance.Load. Most asset methods first resolve
 * the url through AssetsManager._instance.CheckAssetUrl, which yields the final path, whether to
 * save, and an UnpackAssetsData record. Those methods wrap the caller's callback and param in a
 * NetloadParam stored as info.Param, and route completion through a private Done method. The Done
 * method invokes the caller's callback and then, through SetLocalCache, hands the record back to
 * AssetsManager when saving is on. When Load returns a non-null object at once, several methods
 * pass it straight to the caller's callback themselves.
 */
using System;
using UnityEngine;
using AllaNor;

namespace GarteRel
{
    public class NetLoadData
    {
        /// <summary>
        /// Shared by every instance. When true, LoadIconTexture builds its path from
        /// config.assetsURL and the platform server path instead of asking AssetsManager, and that
        /// load is never written to the local cache.
        /// </summary>
        public static bool dynamicTest = false;
        /// <summary>
        /// Removes every occurrence of ".png" and ".jpg", not only a trailing one: "ui/bg.png"
        /// gives "ui/bg", and "a.jpg.png" gives "a".
        /// </summary>
        private string ReplaceSuffix(string url)
        {
            return url.Replace(".png", "").Replace(".jpg", "");
        }

        /// <summary>
        /// Passes loadCompleted and param to the loader directly rather than through a
        /// NetloadParam, so completion goes straight to the caller and no local cache record is
        /// written; 7 is passed as the source loader type as is.
        /// </summary>
        public void LoadUrl(string url, LoadCallback loadCompleted, object param = null)
        {
            LoadInfo info = new LoadInfo(url, WWWEnum.WWW, 7);
            info.Callback = loadCompleted;
            info.IsSaveFile = false;
            info.Param = param;
            Loader.Instance.Load(info);
        }
        /// <summary>
        /// Same request shape as LoadUrl, plus the WWWForm attached to the request and DownloadNow
        /// set.
        /// </summary>
        public void LoadWWWForm(string url, WWWForm wwwForm, LoadCallback loadCompleted, object param)
        {
            LoadInfo info = new LoadInfo(url, WWWEnum.WWW, 7);
            info.Callback = loadCompleted;
            info.IsSaveFile = false;
            info.Param = param;
            info.Form = wwwForm;
            info.DownloadNow = true;
            Loader.Instance.Load(info);
        }
        /// <summary>
        /// Like LoadUrl, but the caller chooses whether the file is saved and receives whatever
        /// Loader.Load returns.
        /// </summary>
        public object LoadText(string url, LoadCallback loadCompleted, object param, bool IsSaveFile = false)
        {
            LoadInfo info = new LoadInfo(url, WWWEnum.WWW, 7);
            info.Callback = loadCompleted;
            info.IsSaveFile = IsSaveFile;
            info.Param = param;
            return Loader.Instance.Load(info);
        }

        public object LoadPreData(string url, LoadCallback loadCompleted, object param, bool isSaveFile = true, bool DownloadNow = false)
        {
            // Builds no request: it only logs an error and returns null, and loadCompleted is
            // never called.
            LoggerHelper.Error("LoadPreData--->该功能需要重新制作！！！");
            return null;
        }

        /// <summary>
        /// Preloads a panel bundle with no caller callback: the NetloadParam carries a null loadcb
        /// and param, so completion only runs the cache step.
        /// </summary>
        public void LoadPanelAssetPre(string url)
        {
            bool isSaveFile = false;
            string finalPath;

            UnpackAssetsData unpackAssetsData = AssetsManager._instance.CheckAssetUrl(url, out finalPath, out isSaveFile);
            // An empty resolved path ends the preload after an error log, and nothing is queued.
            if (string.IsNullOrEmpty(finalPath))
            {
                LoggerHelper.Error("LoadPanelAssetPre-----url is null!");
                return;
            }

            LoadInfo info = new LoadInfo(finalPath, WWWEnum.MAIN_ASSET, (int)StaticData.SourceLoderType.ASSET);
            NetloadParam netparam = new NetloadParam();
            netparam.loadcb = null;
            netparam.param = null;
            netparam.isSave = isSaveFile;
            netparam.unpackAssetsData = unpackAssetsData;
            info.Param = netparam;
            info.IsSaveFile = isSaveFile;
            info.NeedDecode = false;
            // Preloaded panels share the "Panelcache" manage tag and are marked DontDestroy, while
            // LoadPanelAsset uses the caller's tag and never assigns DontDestroy.
            info.ManageTag = "Panelcache";
            info.DontDestroy = true;
            info.Callback = LoadPanelAssetPreDone;
            Loader.Instance.Load(info);

        }

        /// <summary>
        /// Completion for LoadPanelAssetPre. A null result is dropped. Otherwise the stored
        /// callback (null here) goes to SafeCallBack before the cache step, and any exception from
        /// either is logged, not rethrown.
        /// </summary>
        private void LoadPanelAssetPreDone(object retValue, object param)
        {
            NetloadParam netparam = (NetloadParam)param;
            if (retValue != null)
            {
                try
                {
                    CheckFuncHelper.SafeCallBack(netparam.loadcb, retValue, netparam.param);
                    // Runs after the callback in the same try, so an exception thrown by the
                    // callback skips recording the cache entry.
                    SetLocalCache(netparam);
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("!!! LoadGameAssetDone e.Message: " + e.Message + "    StackTrace:" + e.StackTrace);
                }
            }
        }
        /// <summary>
        /// Loads a dependency bundle with NeedDecode on, tagged "dependency" and kept with
        /// DontDestroy. loadDoneAction travels in netparam.param, and LoadABDependencyPreDone calls
        /// it with the outcome.
        /// </summary>
        public void LoadABDependencyPre(string url, Action<bool> loadDoneAction, bool DontDestroy = true)
        {
            bool isSaveFile = false;
            string finalPath;

            UnpackAssetsData unpackAssetsData = AssetsManager._instance.CheckAssetUrl(url, out finalPath, out isSaveFile);
            if (string.IsNullOrEmpty(finalPath))
            {
                LoggerHelper.Error("LoadABDependencyPre-----url is null!");
                return;
            }
            LoggerHelper.Debug("LoadABDependencyPre-->>" + finalPath);
            LoadInfo info = new LoadInfo(finalPath, WWWEnum.Bundle, (int)StaticData.SourceLoderType.DEPENDENCY);
            NetloadParam netparam = new NetloadParam();
            netparam.param = loadDoneAction;
            netparam.isSave = isSaveFile;
            netparam.unpackAssetsData = unpackAssetsData;
            info.Param = netparam;
            info.IsSaveFile = isSaveFile;
            info.NeedDecode = true;
            info.ManageTag = "dependency";
            info.DontDestroy = true;
            info.Callback = LoadABDependencyPreDone;
            // A non-null return is taken to mean the bundle is available now, so
            // loadDoneAction(true) is called at once. With a null return, the report is left to
            // the Done callback.
            if (Loader.Instance.Load(info) != null)
            {
                if (loadDoneAction != null)
                {
                    loadDoneAction(true);
                }
            }

        }

        /// <summary>
        /// Unlike the other Done methods, this runs the action and the cache step even when
        /// retValue is null: the action gets false for a null result and true otherwise.
        /// </summary>
        private void LoadABDependencyPreDone(object retValue, object param)
        {
            NetloadParam netparam = (NetloadParam)param;
            try
            {
                Action<bool> act = netparam.param as Action<bool>;
                if (act != null)
                {
                    bool isOk = retValue != null ? true : false;
                    act(isOk);
                }
                SetLocalCache(netparam);
            }
            catch (Exception e)
            {
                LoggerHelper.Error("!!! LoadABDependencyPreDone e.Message: " + e.Message + "    StackTrace:" + e.StackTrace);
            }
        }

        /// <summary>
        /// Takes the Action&lt;bool&gt; directly as param, not a NetloadParam. It reports true only
        /// when abobj is an AssetBundle; any other object, or null, reports false.
        /// </summary>
        private void LoadABDependencyPreCallback(object abobj, object param)
        {
            try
            {
                Action<bool> act = param as Action<bool>;
                AssetBundle textureData = abobj as AssetBundle;
                if (act != null)
                {
                    bool isOk = textureData != null ? true : false;
                    act(isOk);
                }
            }
            catch (Exception e)
            {
                LoggerHelper.Error("!!! LoadABDependencyPreCallback e.Message: " + e.Message + "    StackTrace:" + e.StackTrace);
            }
        }

        /// <summary>
        /// Loads an external main asset under ASSETEXTERNAL, with decoding off by default. An empty
        /// url returns null before any path lookup.
        /// </summary>
        public object LoadOtherGameAsset(string url, LoadCallback loadCompleted, object param, string manageTag = "", bool DontDestroy = false, bool needDecode = false)
        {
            if (string.IsNullOrEmpty(url))
                return null;
            bool isSaveFile = false;
            string finalPath;

            UnpackAssetsData unpackAssetsData = AssetsManager._instance.CheckAssetUrl(url, out finalPath, out isSaveFile);
            LoadInfo info = new LoadInfo(finalPath, WWWEnum.MAIN_ASSET, (int)StaticData.SourceLoderType.ASSETEXTERNAL);
            NetloadParam netparam = new NetloadParam();
            netparam.loadcb = loadCompleted;
            netparam.param = param;
            netparam.isSave = isSaveFile;
            netparam.unpackAssetsData = unpackAssetsData;
            info.Param = netparam;
            info.Callback = LoadOtherGameAssetDone;
            info.IsSaveFile = isSaveFile;
            info.NeedDecode = needDecode;
            info.ManageTag = manageTag;
            info.DontDestroy = DontDestroy;
            object result = Loader.Instance.Load(info);
            // A non-null return from Load is treated as ready now and handed to loadCompleted
            // here. The call sits in its own try, so a throwing callback is logged and result is
            // still returned.
            if (result != null)
            {
                if (loadCompleted != null)
                {
                    try
                    {
                        loadCompleted(result, param);
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Error("!!! LoadOtherGameAsset e.Message: " + e.Message + "  path:" + finalPath + "    StackTrace:" + e.StackTrace);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Completion path when the asset arrives later. It calls the caller's callback through
        /// SafeCallBack and then records the cache entry; null results are ignored.
        /// </summary>
        private void LoadOtherGameAssetDone(object retValue, object param)
        {
            NetloadParam netparam = (NetloadParam)param;

            if (retValue != null)
            {
                try
                {
                    CheckFuncHelper.SafeCallBack(netparam.loadcb, retValue, netparam.param);
                    SetLocalCache(netparam);
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("!!! LoadGameAssetDone e.Message: " + e.Message + "    StackTrace:" + e.StackTrace);
                }
            }
        }
        /// <summary>
        /// Loads a bundle from AssetsManager.ab_dir: url "hero" becomes ab_dir + "hero.assetbundle"
        /// before resolution. Decoding is on by default and the loader type defaults to AFASSET.
        /// Null is returned for an empty url or an empty resolved path.
        /// </summary>
        public object LoadGameAsset(string url, LoadCallback loadCompleted, object param = null, string manageTag = "", bool DontDestroy = false, bool needDecode = true, StaticData.SourceLoderType sourceLoderType = StaticData.SourceLoderType.AFASSET)
        {
            if (UseInsideGameAsset(url, loadCompleted, param))
                return null;
            if (string.IsNullOrEmpty(url))
                return null;

            string tempUrl = AssetsManager.ab_dir + url + ".assetbundle";
            bool isSaveFile = false;
            string finalPath;
            UnpackAssetsData unpackAssetsData = AssetsManager._instance.CheckAssetUrl(tempUrl, out finalPath, out isSaveFile);
            if (string.IsNullOrEmpty(finalPath))
                return null;
            LoadInfo info = new LoadInfo(finalPath, WWWEnum.MAIN_ASSET, (int)sourceLoderType);
            NetloadParam netparam = new NetloadParam();
            netparam.loadcb = loadCompleted;
            netparam.param = param;
            netparam.isSave = isSaveFile;
            netparam.unpackAssetsData = unpackAssetsData;
            info.Param = netparam;
            info.Callback = LoadGameAssetDone;
            info.IsSaveFile = isSaveFile;
            info.NeedDecode = needDecode;
            info.ManageTag = manageTag;
            info.DontDestroy = DontDestroy;
            object result = Loader.Instance.Load(info);
            if (result != null)
            {
                if (loadCompleted != null)
                {
                    try
                    {
                        loadCompleted(result, param);
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Error("!!! LoadGameAsset e.Message: " + e.Message + "  path:" + finalPath + "    StackTrace:" + e.StackTrace);
                    }
                }
            }

            // Callers get the same object already passed to loadCompleted, or null when Load
            // returned null.
            return result;
        }
        /// <summary>
        /// Same as the other Done methods, except that the error log also reads
        /// netparam.unpackAssetsData.p.
        /// </summary>
        private void LoadGameAssetDone(object retValue, object param)
        {
            NetloadParam netparam = (NetloadParam)param;

            if (retValue != null)
            {
                try
                {
                    CheckFuncHelper.SafeCallBack(netparam.loadcb, retValue, netparam.param);
                    SetLocalCache(netparam);
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("!!! LoadGameAssetDone e.Message: " + e.Message + "  " + netparam.unpackAssetsData.p + "    StackTrace:" + e.StackTrace);
                }
            }
        }

        /// <summary>
        /// InsertQueue is set only for panel loads. UseInsideUI always returns false, so the bundle
        /// is always requested, even for a path that no asset list knows yet (the login open before
        /// the lists are read): Loader.Load then throws on the null url.
        /// </summary>
        public object LoadPanelAsset(string url, LoadCallback loadCompleted, object param, string manageTag = null, bool needDecode = false)
        {
            if (UseInsideUI(url, loadCompleted, param))
                return null;
            bool isSaveFile = false;
            string finalPath;
            UnpackAssetsData unpackAssetsData = AssetsManager._instance.CheckAssetUrl(url, out finalPath, out isSaveFile);
            LoggerHelper.Debug("LoadPanelAsset-------------finalPath>>" + finalPath);
            LoadInfo info = new LoadInfo(finalPath, WWWEnum.MAIN_ASSET, (int)StaticData.SourceLoderType.ASSET);
            NetloadParam netparam = new NetloadParam();
            netparam.loadcb = loadCompleted;
            netparam.param = param;
            netparam.isSave = isSaveFile;
            netparam.unpackAssetsData = unpackAssetsData;
            info.Param = netparam;
            info.Callback = LoadPanelAssetDone;
            info.IsSaveFile = isSaveFile;
            info.NeedDecode = needDecode;
            info.ManageTag = manageTag;
            info.InsertQueue = true;
            // Returns Load's result as is. Unlike LoadGameAsset, it does not hand an immediate
            // result to loadCompleted itself; loadCompleted is reached only through
            // LoadPanelAssetDone.
            return Loader.Instance.Load(info);
        }

        /// <summary>
        /// Completion for LoadPanelAsset. Non-null results go to the caller's callback and then to
        /// the cache step; exceptions are logged and swallowed.
        /// </summary>
        private void LoadPanelAssetDone(object retValue, object param)
        {
            NetloadParam netparam = (NetloadParam)param;
            if (retValue != null)
            {
                try
                {
                    CheckFuncHelper.SafeCallBack(netparam.loadcb, retValue, netparam.param);
                    SetLocalCache(netparam);
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("!!! LoadPanelAssetDone e.Message: " + e.Message + "    StackTrace:" + e.StackTrace);
                }
            }
        }

        /// <summary>
        /// Counts panel opens in Global.uiMsgReceive and frees memory in batches. Each call adds
        /// one to openTimes and records the url in panelDic the first time it is seen.
        /// </summary>
        private void UnloadUnusedAssets(string url)
        {
            if (Global.uiMsgReceive)
            {
                Global.uiMsgReceive.openTimes = Global.uiMsgReceive.openTimes + 1;
                int tempIndex;
                // TryGetValue serves only as a membership test. A url already present keeps its
                // stored 1, so panelDic.Count counts distinct urls.
                if (!Global.uiMsgReceive.panelDic.TryGetValue(url, out tempIndex))
                {
                    Global.uiMsgReceive.panelDic.Add(url, 1);
                }

                // Example: after a reset, the 51st call makes openTimes 51 and triggers the
                // unload, and a 21st distinct url triggers it too. Both counters are then reset,
                // so the next batch starts from zero.
                if (Global.uiMsgReceive.panelDic.Count > 20 || Global.uiMsgReceive.openTimes > 50)
                {
                    Resources.UnloadUnusedAssets();
                    Global.uiMsgReceive.panelDic.Clear();
                    Global.uiMsgReceive.openTimes = 0;
                }
            }
            return;
        }

        private bool UseInsideUI(string url, LoadCallback loadCompleted, object param)
        {
            return false;
        }
        /// <summary>
        /// Always false, so LoadGameAsset and LoadGameAudioAsset always continue past this check.
        /// </summary>
        private bool UseInsideGameAsset(string url, LoadCallback loadCompleted, object param)
        {
            return false;
        }
        /// <summary>
        /// Loads a map item under the MapAsset loader type with decoding on. The result reaches
        /// setMapItem only through LoadMapItemDone, and this method returns nothing.
        /// </summary>
        public void LoadMapItem(string mapFile, LoadCallback setMapItem, object param)
        {
            string finalPath;
            bool isSaveFile = false;

            UnpackAssetsData unpackAssetsData = AssetsManager._instance.CheckAssetUrl(mapFile, out finalPath, out isSaveFile);
            LoadInfo info = new LoadInfo(finalPath, WWWEnum.MAIN_ASSET, (int)StaticData.SourceLoderType.MapAsset);
            NetloadParam netparam = new NetloadParam();
            netparam.loadcb = setMapItem;
            netparam.param = param;
            netparam.isSave = isSaveFile;
            netparam.unpackAssetsData = unpackAssetsData;
            info.Param = netparam;
            info.Callback = LoadMapItemDone;
            info.IsSaveFile = isSaveFile;
            info.NeedDecode = true;
            Loader.Instance.Load(info);
        }

        /// <summary>
        /// Completion for LoadMapItem. It matches LoadGameAssetDone except that the error log
        /// carries no path.
        /// </summary>
        private void LoadMapItemDone(object retValue, object param)
        {
            NetloadParam netparam = (NetloadParam)param;
            if (retValue != null)
            {
                try
                {
                    CheckFuncHelper.SafeCallBack(netparam.loadcb, retValue, netparam.param);
                    SetLocalCache(netparam);
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("!!! LoadMapItemDone e.Message: " + e.Message + "    StackTrace:" + e.StackTrace);
                }
            }
        }
        /// <summary>
        /// Looks url up under the AssetsManager.data_vdm prefix and loads it as TEXT with loader
        /// type 0 and DownloadNow set. An empty resolved path is only logged, and loadCompleted is
        /// not called.
        /// </summary>
        public void LoadMapVdm(string url, LoadCallback loadCompleted, object param)
        {
            string finalPath;
            bool isSaveFile = false;

            UnpackAssetsData unpackAssetsData = AssetsManager._instance.CheckAssetUrl(AssetsManager.data_vdm + url, out finalPath, out isSaveFile);
            if (!string.IsNullOrEmpty(finalPath))
            {
                LoadInfo info = new LoadInfo(finalPath, WWWEnum.TEXT, 0);
                NetloadParam netparam = new NetloadParam();
                netparam.loadcb = loadCompleted;
                netparam.param = param;
                netparam.isSave = isSaveFile;
                netparam.unpackAssetsData = unpackAssetsData;
                info.Param = netparam;
                info.DownloadNow = true;
                info.Callback = LoadVdmDone;
                info.IsSaveFile = isSaveFile;
                Loader.Instance.Load(info);
            }
            else
            {
                LoggerHelper.Error("LoadMapVdm--->null!");
            }
        }

        /// <summary>
        /// Completion for LoadMapVdm: non-null text goes to the caller, then the cache step runs.
        /// </summary>
        private void LoadVdmDone(object retValue, object param)
        {
            NetloadParam netparam = (NetloadParam)param;
            if (retValue != null)
            {
                try
                {
                    CheckFuncHelper.SafeCallBack(netparam.loadcb, retValue, netparam.param);
                    SetLocalCache(netparam);
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("!!! LoadVdmDone e.Message: " + e.Message + "    StackTrace:" + e.StackTrace);
                }
            }
        }


        /// <summary>
        /// Loads a texture from url exactly as given, with no ".bytes" suffix and no AssetsManager
        /// lookup. With no UnpackAssetsData and saving off, LoadTextureDone neither renames the
        /// texture nor records a cache entry.
        /// </summary>
        public void LoadTextureNoBytes(string url, LoadCallback loadCompleted, object param = null)
        {
            LoggerHelper.Debug("LoadTextureNoBytes--->path:" + url);
            if (!string.IsNullOrEmpty(url))
            {
                LoadInfo info = new LoadInfo(url, WWWEnum.TEXTURE, 8);
                NetloadParam netparam = new NetloadParam();
                netparam.loadcb = loadCompleted;
                netparam.param = param;
                netparam.isSave = false;
                netparam.manageTag = null;
                info.Callback = LoadTextureDone;
                info.Param = netparam;
                info.IsSaveFile = false;
                info.NeedDecode = false;
                info.ManageTag = netparam.manageTag;
                ParseTextureFormat(info);
                object result = Loader.Instance.Load(info);
                if (result != null)
                {
                    try
                    {
                        loadCompleted(result, param);
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Error("!!! LoadTextureNoBytes e.Message: " + e.Message + "    StackTrace:" + e.StackTrace);
                    }
                }
            }
            else
            {
                LoggerHelper.Error("找不到资源:" + url);
            }
        }

        /// <summary>
        /// Appends ".bytes" and resolves through ForceParsePathIngoreServer instead of
        /// CheckAssetUrl, so no UnpackAssetsData is produced; otherwise it matches
        /// LoadTextureNoBytes. An empty path is logged with the original url.
        /// </summary>
        public void LoadTextureNow(string url, LoadCallback loadCompleted, object param)
        {
            string path = url + ".bytes";
            string finalPath = "";
            finalPath = AssetsManager._instance.ForceParsePathIngoreServer(path);
            LoggerHelper.Debug("LoadTextureNow--->path:" + finalPath);
            if (!string.IsNullOrEmpty(finalPath))
            {
                LoadInfo info = new LoadInfo(finalPath, WWWEnum.TEXTURE, 8);
                NetloadParam netparam = new NetloadParam();
                netparam.loadcb = loadCompleted;
                netparam.param = param;
                netparam.isSave = false;
                netparam.manageTag = null;
                info.Callback = LoadTextureDone;
                info.Param = netparam;
                info.IsSaveFile = false;
                info.NeedDecode = false;
                info.ManageTag = netparam.manageTag;
                ParseTextureFormat(info);
                object result = Loader.Instance.Load(info);
                if (result != null)
                {
                    try
                    {
                        loadCompleted(result, param);
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Error("!!! LoadTextureNow e.Message: " + e.Message + "    StackTrace:" + e.StackTrace);
                    }
                }
            }
            else
            {
                LoggerHelper.Error("找不到资源:" + url);
            }
        }
        /// <summary>
        /// True only for the exact AssetsManager.data_GoodIconPath string. LoadTexture then skips
        /// the request silently, while LoadIconTexture reports null.
        /// </summary>
        private bool FilterNullTex(string url)
        {
            if (AssetsManager.data_GoodIconPath == url)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Resolves url + ".bytes" and picks the loader type from the path: any url containing
        /// "/i/", such as "ui/i/sword", loads as SAMLLTEXTURE, and every other url as BIGTEXTURE.
        /// An empty resolved path ends the call without calling loadCompleted.
        /// </summary>
        public void LoadTexture(string url, LoadCallback loadCompleted, object param = null, string manageTag = null)
        {
            if (FilterNullTex(url))
                return;
            string path = url + ".bytes";
            string finalPath = "";
            bool isSaveFile = false;

            UnpackAssetsData unpackAssetsData = AssetsManager._instance.CheckAssetUrl(path, out finalPath, out isSaveFile);
            if (!string.IsNullOrEmpty(finalPath))
            {
                StaticData.SourceLoderType sourceLoderType = StaticData.SourceLoderType.BIGTEXTURE;
                if (url.Contains("/i/"))
                {
                    sourceLoderType = StaticData.SourceLoderType.SAMLLTEXTURE;
                }
                LoadInfo info = new LoadInfo(finalPath, WWWEnum.TEXTURE, (int)sourceLoderType);
                NetloadParam netparam = new NetloadParam();
                netparam.loadcb = loadCompleted;
                netparam.param = param;
                netparam.isSave = isSaveFile;
                netparam.manageTag = manageTag;
                netparam.unpackAssetsData = unpackAssetsData;
                info.Callback = LoadTextureDone;
                info.Param = netparam;
                info.IsSaveFile = isSaveFile;
                info.NeedDecode = false;
                info.ManageTag = netparam.manageTag;
                ParseTextureFormat(info);
                object result = Loader.Instance.Load(info);
                if (result != null)
                {
                    try
                    {
                        loadCompleted(result, param);
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Error("!!! LoadTexture e.Message: " + e.Message + "    StackTrace:" + e.StackTrace);
                    }
                }
            }
        }

        /// <summary>
        /// Shared completion for LoadTexture, LoadTextureNow and LoadTextureNoBytes. A null result
        /// is only logged, with the record's p value when a record exists, and the caller's
        /// callback is not called.
        /// </summary>
        private void LoadTextureDone(object retValue, object param)
        {
            NetloadParam netparam = (NetloadParam)param;

            if (retValue != null)
            {
                // Renaming happens only in demo mode and only when a record exists, so loads
                // without an UnpackAssetsData keep their name.
                if (GameConfigManager.IS_AF_DEMO() && netparam.unpackAssetsData != null)
                {
                    (retValue as Texture).name = "[TEX] " + netparam.unpackAssetsData.n;
                }
                try
                {
                    CheckFuncHelper.SafeCallBack(netparam.loadcb, retValue, netparam.param);
                    SetLocalCache(netparam);
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("!!! LoadTextureDone e.Message: " + e.Message + "    StackTrace:" + e.StackTrace + "    StackTrace:" + e.StackTrace);
                }
            }
            else
            {
                if (netparam != null && netparam.unpackAssetsData != null)
                {
                    LoggerHelper.Error("!!! LoadTextureDone e.Message: retValue is null！" + netparam.unpackAssetsData.p);
                }
                else
                {
                    LoggerHelper.Error("!!! LoadTextureDone e.Message: retValue is null！");
                }
            }
        }

        /// <summary>
        /// Same flow as LoadGameAsset, but STREAM is the default loader type and
        /// CheckAudioUseUnloadFalse is applied to the request before it is issued.
        /// </summary>
        public object LoadGameAudioAsset(string url, LoadCallback loadCompleted, object param, string manageTag = "", bool DontDestroy = false, bool needDecode = true, StaticData.SourceLoderType sourceLoderType = StaticData.SourceLoderType.STREAM)
        {
            if (UseInsideGameAsset(url, loadCompleted, param))
                return null;
            if (string.IsNullOrEmpty(url))
                return null;

            string tempUrl = AssetsManager.ab_dir + url + ".assetbundle";
            bool isSaveFile = false;
            string finalPath;
            UnpackAssetsData unpackAssetsData = AssetsManager._instance.CheckAssetUrl(tempUrl, out finalPath, out isSaveFile);
            if (string.IsNullOrEmpty(finalPath))
                return null;
            LoadInfo info = new LoadInfo(finalPath, WWWEnum.MAIN_ASSET, (int)sourceLoderType);
            NetloadParam netparam = new NetloadParam();
            netparam.loadcb = loadCompleted;
            netparam.param = param;
            netparam.isSave = isSaveFile;
            netparam.unpackAssetsData = unpackAssetsData;
            info.Param = netparam;
            info.Callback = LoadGameAudioAssetDone;
            info.IsSaveFile = isSaveFile;
            info.NeedDecode = needDecode;
            info.ManageTag = manageTag;
            info.DontDestroy = DontDestroy;
            // Runs before Load, so the request already carries the AssetBundleUnloadFalse choice
            // when it is handed over.
            CheckAudioUseUnloadFalse(info);
            object result = Loader.Instance.Load(info);
            if (result != null)
            {
                if (loadCompleted != null)
                {
                    try
                    {
                        loadCompleted(result, param);
                    }
                    catch (Exception e)
                    {
                        LoggerHelper.Error("!!! LoadGameAsset e.Message: " + e.Message + "  path:" + finalPath + "    StackTrace:" + e.StackTrace);
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// Completion for audio loads. It is identical to LoadGameAssetDone, including the p value
        /// in the error log.
        /// </summary>
        private void LoadGameAudioAssetDone(object retValue, object param)
        {
            NetloadParam netparam = (NetloadParam)param;

            if (retValue != null)
            {
                try
                {
                    CheckFuncHelper.SafeCallBack(netparam.loadcb, retValue, netparam.param);
                    SetLocalCache(netparam);
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("!!! LoadGameAssetDone e.Message: " + e.Message + "  " + netparam.unpackAssetsData.p + "    StackTrace:" + e.StackTrace);
                }
            }
        }
        /// <summary>
        /// When GameConfigManager.AudioAssetBundleUseUnloadFalse is true, the request is left as
        /// built; otherwise AssetBundleUnloadFalse is set to false.
        /// </summary>
        public void CheckAudioUseUnloadFalse(LoadInfo loadInfo)
        {
            if (GameConfigManager.AudioAssetBundleUseUnloadFalse)
            {
                return;
            }
            loadInfo.AssetBundleUnloadFalse = false;
        }
        /// <summary>
        /// Does nothing unless GameConfigManager.UsePlatformTextureFormat is on. Then iOS and
        /// Android players get format 51, the Windows player and editor get 12, and every other
        /// platform gets 4.
        /// </summary>
        public void ParseTextureFormat(LoadInfo loadInfo)
        {
            if (!GameConfigManager.UsePlatformTextureFormat)
            {
                return;
            }
            RuntimePlatform platform = Application.platform;
            if (platform == RuntimePlatform.IPhonePlayer || platform == RuntimePlatform.Android)
            {
                loadInfo.TextureFormat = 51;
            }
            else if (platform == RuntimePlatform.WindowsPlayer || platform == RuntimePlatform.WindowsEditor)
            {
                loadInfo.TextureFormat = 12;
            }
            else
            {
                loadInfo.TextureFormat = 4;
            }
        }
        /// <summary>
        /// Writes the record back through AssetsManager only when the request asked to save and a
        /// record exists. Requests built without CheckAssetUrl never reach that call.
        /// </summary>
        private void SetLocalCache(NetloadParam netparam)
        {
            if (netparam != null && netparam.isSave && netparam.unpackAssetsData != null)
            {
                AssetsManager._instance.SetLocalUnpackAssetsData(netparam.unpackAssetsData);
            }
        }
        /// <summary>
        /// This is loaded as BYTES under the NETWORKDATA loader type. Unlike LoadUrl, it defaults to
        /// saving the file.
        /// </summary>
        public object LoadNetworkData(string url, LoadCallback loadCompleted, object param, bool isSaveFile = true, bool DownloadNow = false)
        {
            LoadInfo info = new LoadInfo(url, WWWEnum.BYTES, (int)StaticData.SourceLoderType.NETWORKDATA);
            info.Callback = loadCompleted;
            info.DownloadNow = DownloadNow;
            info.IsSaveFile = isSaveFile;
            info.Param = param;
            return Loader.Instance.Load(info);
        }
        /// <summary>
        /// Text request under the MP3DATA loader type, saved by default like LoadNetworkData. The
        /// caller's callback and param go to the loader unwrapped.
        /// </summary>
        public object LoadMP3Data(string url, LoadCallback loadCompleted, object param, bool isSaveFile = true, bool DownloadNow = false)
        {
            LoadInfo info = new LoadInfo(url, WWWEnum.TEXT, (int)StaticData.SourceLoderType.MP3DATA);
            info.Callback = loadCompleted;
            info.DownloadNow = DownloadNow;
            info.IsSaveFile = isSaveFile;
            info.Param = param;
            return Loader.Instance.Load(info);
        }
        /// <summary>
        /// loadCompleted gets null when the url is filtered or the path is empty, and gets the
        /// result when Load returns one at once. For later completions, LoadIconTextureDone calls
        /// it even with a null result.
        /// </summary>
        public void LoadIconTexture(string url, LoadCallback loadCompleted, object param, string manageTag = null)
        {
            if (FilterNullTex(url))
            {
                loadCompleted(null, param);
                return;
            }

            string path = url + ".bytes";
            string finalPath = "";
            bool isSaveFile = false;

            UnpackAssetsData unpackAssetsData;
            // The test branch makes a fresh record with n set to url. isSaveFile stays false, so
            // the cache step never records it.
            if (dynamicTest)
            {
                finalPath = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + path;
                unpackAssetsData = new UnpackAssetsData();
                unpackAssetsData.n = url;
            }
            else
            {
                unpackAssetsData = AssetsManager._instance.CheckAssetUrl(path, out finalPath, out isSaveFile);
            }

            if (!string.IsNullOrEmpty(finalPath))
            {
                StaticData.SourceLoderType sourceLoderType = StaticData.SourceLoderType.BIGTEXTURE;
                if (url.Contains("/i/"))
                {
                    sourceLoderType = StaticData.SourceLoderType.SAMLLTEXTURE;
                }
                LoadInfo info = new LoadInfo(finalPath, WWWEnum.TEXTURE, (int)sourceLoderType);
                NetloadParam netparam = new NetloadParam();
                netparam.loadcb = loadCompleted;
                netparam.param = param;
                netparam.isSave = isSaveFile;
                netparam.manageTag = manageTag;
                netparam.unpackAssetsData = unpackAssetsData;
                info.Callback = LoadIconTextureDone;
                info.Param = netparam;
                info.IsSaveFile = isSaveFile;
                info.NeedDecode = false;
                info.ManageTag = netparam.manageTag;
                ParseTextureFormat(info);
                object result = Loader.Instance.Load(info);
                if (result != null)
                {
                    try
                    {
                        loadCompleted(result, param);
                    }
                    catch (Exception e)
                    {
                        // If the callback throws on the result, it is called again with null, so a
                        // caller may see two calls for one request.
                        loadCompleted(null, param);
                        LoggerHelper.Error("!!! LoadTexture e.Message: " + e.Message + "    StackTrace:" + e.StackTrace);
                    }
                }
            }
            else
            {
                loadCompleted(null, param);
            }
        }
        /// <summary>
        /// Unlike LoadTextureDone, this calls the caller's callback directly, without SafeCallBack.
        /// It passes the texture on success, null after an exception, and the null result after
        /// logging.
        /// </summary>
        private void LoadIconTextureDone(object retValue, object param)
        {
            NetloadParam netparam = (NetloadParam)param;

            if (retValue != null)
            {
                if (GameConfigManager.IS_AF_DEMO() && netparam.unpackAssetsData != null)
                {
                    (retValue as Texture).name = "[TEX] " + netparam.unpackAssetsData.n;
                }
                try
                {
                    netparam.loadcb(retValue, netparam.param);
                    SetLocalCache(netparam);
                }
                catch (Exception e)
                {
                    LoggerHelper.Error("!!! LoadTextureDone e.Message: " + e.Message + "    StackTrace:" + e.StackTrace + "    StackTrace:" + e.StackTrace);
                    netparam.loadcb(null, netparam.param);
                }
            }
            else
            {
                if (netparam != null && netparam.unpackAssetsData != null)
                {
                    LoggerHelper.Error("!!! LoadTextureDone e.Message: retValue is null！" + netparam.unpackAssetsData.p);
                    netparam.loadcb(retValue, netparam.param);
                }
                else
                {
                    LoggerHelper.Error("!!! LoadTextureDone e.Message: retValue is null！???");
                    netparam.loadcb(retValue, netparam.param);
                }
            }
        }
    }
}
