/*
 * Serializes WWW downloads into per-category queues, each drained one request at a time by its own
 * RoutineUpdate coroutine, while each DownloadNow request runs in a separate coroutine of its own.
 * Load, usable only after Init, collapses doubled slashes, then routes a request to the queue
 * already holding its URL, to a cached file, or to the shadow category -(c+1), and merges same-URL
 * requests through RestLoadInfo. Downloaded bytes may be saved under SavePath, decrypted in place
 * and loaded as asset bundles before InvokeAll serves every waiting callback. Results with a
 * ManageTag are kept in mManageDict and reused until cleared by tag.
 */
using System.Collections.Generic;
using System.Collections;
using System.IO;
using System.Text;
using System;
using UnityEngine;

namespace AllaNor
{
    /// <summary>
    /// 自定义的Loader，解决WWW加载过多引擎crash问题。 <br/>
    /// 1、支持6个类别的加载队列（其实可以支持任意多个类型的队列），每个队列有一个协程来负责加载，<br/>
    /// 所以同时处理的WWW个数在1到6之间；<br/>
    /// 2、队列分为普通队列和插级队列，插级队列的加载优先级最高，也可以用来作为正在加载资源的cancel，<br/>
    /// 比如用户刚刚取消了某个需要加载的资源，这个时候先取消Queue中保存的正在加载的资源，紧接着<br/>
    /// 加载队列插入一个参数Info为none的资源加载，来重启WWW对象，达到cancel的效果；<br/>
    /// </summary>
    public class Loader : MonoBehaviour
    {
        /// <summary>
        /// Reference header for IsBytesValid, which accepts downloaded bundle bytes whose first
        /// five bytes equal these shifted by one common offset.
        /// </summary>
        public static readonly byte[] AssetBundleOriginBytes = { 0x55, 0x6E, 0x69, 0x74, 0x79 };

        /// <summary>
        /// 获取Loader实例对象; <br/>
        /// </summary>
        /// <value>The instance.</value>
        static public Loader Instance
        {
            // Created lazily on first access: Engine is initialized if IsInitialed is false, then
            // the component is added to Engine's GameObject, so all queue coroutines run on that
            // object.
            get
            {
                if (the_instance == null)
                {
                    if (!Engine.Instance.IsInitialed)
                    {
                        Engine.Instance.Init();
                    }
                    //The instance add to MonoBehaivourEngine
                    the_instance = Engine.Instance.GetGameObject().AddComponent<Loader>();
                }

                return the_instance;
            }
        }

        /// <summary>
        /// @brief 获取保存路径;
        /// </summary>
        /// <value>game save path</value>
        public string SavePath
        {
            get { return mSavePath; }
        }

        /// <summary>
        /// 初始化，需要外部调用传入设备可以保存文件的目录
        /// </summary>
        /// <returns><c>true</c>, if initercial was inited, <c>false</c> otherwise.</returns>
        /// <param name="savePath">Save path.</param>
        /// <param name="isWebGL"> is WebGL </param>
        public bool Init(string savePath, bool isWebGL = false)
        {
            // Only the first call takes effect, so mSavePath and mIsWebGL stay fixed for requests
            // already queued.
            if (mInitialed)
            {
                LoggerHelper2.Error("!!! Loader Init can Only be called once");
                return false;
            }

            // The trailing slash lets UrlToCachePath append relative paths directly and guarantees
            // SaveFile finds a '/' to split off the directory; for example "C:/save" becomes
            // "C:/save/".
            if (savePath.EndsWith("/"))
            {
                mSavePath = savePath;
            }
            else
            {
                mSavePath = savePath + "/";
            }

            mIsWebGL = isWebGL;
            mInitialed = true;

            return true;
        }

        /// <summary>
        /// Reports whether the URL is already waiting or downloading in the given category's queue,
        /// and writes that category to the_category on a hit. A null or empty URL counts as handled
        /// without touching the_category, which keeps ProcessLocalExist from rewriting it.
        /// </summary>
        private bool IsUrlHandled(string url, int category, ref int the_category)
        {
            if (string.IsNullOrEmpty(url))
                return true;
            if (mLoadQueues.ContainsKey(category))
            {
                if (mLoadQueues[category].Contains(url))
                {
                    the_category = category;
                    return true;
                }
                else return false;
            }
            return false;
        }

        /// <summary>
        /// DownloadNow path. A managed result of the same type is delivered synchronously;
        /// otherwise a separate coroutine runs that no queue pause, cancel or RestLoadInfo merge
        /// affects.
        /// </summary>
        private void ProcessImmediateWWW(LoadInfo info)
        {
            string url = info.Url;

            ManageInfo ou;
            if (mManageDict.TryGetValue(url, out ou))
            {
                LoadCallback callback = info.Callback;
                if (ou.type == info.Type && callback != null)
                {
                    //This is very important, for we perhaps use the cached asset (texture) after scene switch;
                    InvokeCallback(callback, ou.data, info.Param);
                }
            }
            else
            {
                StartCoroutine(DoProcessImmediateWWW(info));
            }
        }

        /// <summary>
        /// Unlike RoutineUpdate, this coroutine yields on the WWW itself and calls only this
        /// request's callback. It still saves, decrypts and caches through the same helpers.
        /// </summary>
        IEnumerator DoProcessImmediateWWW(LoadInfo info)
        {
            string url = info.Url;

            bool needWWW = true;
            object result = null;

            byte[] theBytes = null;

            // On WebGL, a URL not starting with "http" is read from the file system synchronously
            // and no WWW is created. A TEXTURE request only logs an error at this step.
            if (mIsWebGL && url.IndexOf("http", StringComparison.Ordinal) != 0)
            {
                byte[] bytes = File.ReadAllBytes(url);
                // Raw bytes are kept only when they will be saved, decrypted or returned as BYTES.
                if (info.IsSaveFile || info.NeedDecode || info.Type == WWWEnum.BYTES)
                {
                    theBytes = bytes;
                }
                if (info.Type == WWWEnum.TEXT)
                {
                    result = Encoding.UTF8.GetString(bytes);
                }
                else if (info.Type == WWWEnum.BYTES)
                {
                    if (!info.NeedDecode)
                    {
                        result = bytes;
                    }
                }
                else if (info.Type == WWWEnum.TEXTURE)
                {
                    LoggerHelper2.Error("!!! Loader Unspoort load not encrypt local file TEXTURE: " + info.Url);
                }
                else if (info.Type == WWWEnum.ASSETBUNDLE)
                {
                    if (!info.NeedDecode)
                    {
                        result = AssetBundle.LoadFromMemory(bytes);
                    }
                }
                else if (info.Type == WWWEnum.MAIN_ASSET)
                {
                    if (!info.NeedDecode)
                    {
                        AssetBundle tempAssetBundle = AssetBundle.LoadFromMemory(bytes);
                        // MAIN_ASSET yields only the first asset the bundle names. Unload(false)
                        // then frees the bundle while keeping that loaded asset.
                        string[] assetNames = tempAssetBundle.GetAllAssetNames();
                        if (assetNames != null && assetNames.Length > 0)
                        {
                            AssetBundleRequest request = tempAssetBundle.LoadAssetAsync(assetNames[0]);
                            yield return request;
                            result = request.asset;
                        }
                        if (info.AssetBundleUnloadFalse)
                        {
                            tempAssetBundle.Unload(false);
                        }
                    }
                }
                needWWW = false;
            }

            if (needWWW)
            {
                WWW www = null;
                if (info.Form != null)
                {
                    www = new WWW(url, info.Form);
                }
                else
                {
                    www = new WWW(url);
                }

                yield return www;

                if (!string.IsNullOrEmpty(www.error) || Is3GLoadFail(www, info, ref theBytes))
                {
                    www.Dispose();
                    InvokeCallback(info.Callback, null, info.Param);
                    yield break;
                }

                if (info.IsSaveFile || info.NeedDecode || info.Type == WWWEnum.BYTES)
                {
                    if (theBytes == null)
                    {
                        theBytes = www.bytes;
                    }
                }

                if (info.Type == WWWEnum.TEXT)
                {
                    result = www.text;
                }
                else if (info.Type == WWWEnum.BYTES)
                {
                    if (!info.NeedDecode)
                    {
                        result = theBytes;
                    }
                }
                else if (info.Type == WWWEnum.TEXTURE)
                {
                    if (!info.NeedDecode)
                    {
                        // A TextureFormat of 0 takes WWW's default texture. Any other value is
                        // cast to TextureFormat, and LoadImageIntoTexture resizes the 4x4 texture
                        // to the image.
                        if (info.TextureFormat == 0)
                        {
                            result = www.texture;
                        }
                        else
                        {
                            Texture2D texture = new Texture2D(4, 4, (TextureFormat)info.TextureFormat, false);
                            www.LoadImageIntoTexture(texture);
                            result = texture;
                        }
                    }
                }
                else if (info.Type == WWWEnum.ASSETBUNDLE)
                {
                    if (!info.NeedDecode)
                    {
                        result = www.assetBundle;
                    }
                }
                else if (info.Type == WWWEnum.MAIN_ASSET)
                {
                    if (!info.NeedDecode)
                    {
                        AssetBundle tempAssetBundle = www.assetBundle;
                        string[] assetNames = tempAssetBundle != null ? tempAssetBundle.GetAllAssetNames() : null;
                        if (assetNames != null && assetNames.Length > 0)
                        {
                            AssetBundleRequest request = tempAssetBundle.LoadAssetAsync(assetNames[0]);
                            yield return request;
                            result = request.asset;
                        }
                        if (tempAssetBundle != null && info.AssetBundleUnloadFalse)
                        {
                            tempAssetBundle.Unload(false);
                        }
                    }
                }
                www.Dispose();
                www = null;
            }

            if (info.IsSaveFile)
            {
                SaveFile(url, theBytes);
            }

            // NeedDecode results are built only now. TEXT passes through undecrypted and BYTES are
            // decrypted in place. ASSETBUNDLE, MAIN_ASSET and TEXTURE are decrypted and loaded as
            // a bundle from memory, and the last two yield the bundle's first asset.
            if (!info.NeedDecode)
            {
                InvokeCallback(info.Callback, result, info.Param);
            }
            else if (info.Type == WWWEnum.TEXT)
            {
                InvokeCallback(info.Callback, result, info.Param);
            }
            else if (info.Type == WWWEnum.BYTES)
            {
                DecryptDataNoAlloc(theBytes);
                result = theBytes;
                InvokeCallback(info.Callback, result, info.Param);
            }
            else if (info.Type == WWWEnum.ASSETBUNDLE || info.Type == WWWEnum.MAIN_ASSET || info.Type == WWWEnum.TEXTURE)
            {
                DecryptDataNoAlloc(theBytes);
                var request = AssetBundle.LoadFromMemoryAsync(theBytes);
                yield return request;
                AssetBundle tempAssetBundle = request.assetBundle;
                request = null;
                // A failed bundle load is only logged; the callback then receives null for every
                // type.
                if (tempAssetBundle == null)
                {
                    LoggerHelper2.Error("!!! assetBundle error: " + info.Url);
                }

                if (info.Type == WWWEnum.ASSETBUNDLE)
                {
                    result = tempAssetBundle;
                    InvokeCallback(info.Callback, result, info.Param);
                }
                else
                {
                    if (tempAssetBundle != null)
                    {
                        // This decode path takes element 0 of LoadAllAssetsAsync, not the first
                        // name from GetAllAssetNames as the plain MAIN_ASSET branch above does.
                        var reqs = tempAssetBundle.LoadAllAssetsAsync();
                        yield return reqs;
                        var allRes = reqs.allAssets;
                        reqs = null;
                        if (allRes != null && allRes.Length > 0)
                        {
                            result = allRes[0];
                        }
                        else
                        {
                            UnityEngine.Debug.LogErrorFormat("assetBundle {0} has NO asset", info.Url);
                        }
                    }
                    InvokeCallback(info.Callback, result, info.Param);
                    if (tempAssetBundle != null && info.AssetBundleUnloadFalse)
                    {
                        tempAssetBundle.Unload(false);
                    }
                }
            }

            // Runs after the callback, so a managed result is cached only once it has been
            // delivered; null results are never cached.
            ProcessManagerTag(info, result);
        }

        /// <summary>
        /// Load the specified info. <br/>
        /// param Info: WWW info, aggregate URL and some params, The Param filed passed to Callback<br/>
        /// return: WWW invoke result, maybe contains the recently WWW loaded resource<br/>
        /// </summary>
        /// <param name="info">Info.</param>
        public object Load(LoadInfo info)
        {
            if (!mInitialed)
            {
                LoggerHelper2.Error("!!! Loader Init is Not be called");
                return null;
            }
            if (info.Category < 0)
            {
                LoggerHelper2.Error("!!! Category must >= 0");
                return null;
            }

            string url = info.Url;
            if (url.IndexOf("http", StringComparison.Ordinal) == 0)
            {
                // 防止一个额外的//插入在url的路径里
                int hostEndIndex = url.IndexOf("//", StringComparison.Ordinal);
                if (hostEndIndex > 0)
                {
                    string host = url.Substring(0, hostEndIndex + "//".Length);
                    string path = url.Substring(hostEndIndex + "//".Length);
                    path = path.Replace("//", "/");
                    info.Url = host + path;
                }
            }

            // Unless ForceLoadOriginURL is set, a URL already pending in the category or its
            // shadow -(c+1) is routed to that queue so the duplicate merges; category 2, for
            // example, checks 2 and then -3. Otherwise ProcessLocalExist may redirect the request
            // to a cached file or to the shadow category.
            if (!info.ForceLoadOriginURL)
            {
                int the_category = info.Category;
                bool isHandled = IsUrlHandled(info.Url, info.Category, ref the_category) || IsUrlHandled(info.Url, -(info.Category + 1), ref the_category);
                ProcessLocalExist(info, isHandled, the_category);
            }

            // DownloadNow skips queue creation and duplicate merging entirely and returns null;
            // the result arrives only through the callback.
            if (info.DownloadNow)
            {
                ProcessImmediateWWW(info);
                return null;
            }

            int category = info.Category;

            // Each category's queue and coroutine are created on first use, so a shadow category
            // gets its own coroutine the first time a request is moved there.
            if (!mLoadQueues.ContainsKey(category))
            {
                if (!SpawnCoroutine(category))
                {
                    return null;
                }
            }

            //If the Managed contains
            ManageInfo managed;
            // This is the only non-null return. The callback is not invoked in this case, so a
            // caller must use the returned data.
            if (mManageDict.TryGetValue(info.Url, out managed))
            {
                return managed.data;
            }

            LoadInfoQueue queue = mLoadQueues[category];

            LoadInfo checkExist;
            // The duplicate search checks the target queue first, then every queue, because the
            // same URL may be pending under another category after ProcessLocalExist rerouting.
            bool isContains = queue.Contains(info.Url, out checkExist);
            if (!isContains)
            {
                foreach (KeyValuePair<int, LoadInfoQueue> item in mLoadQueues)
                {
                    queue = item.Value;
                    checkExist = null;
                    isContains = queue.Contains(info.Url, out checkExist);
                    if (isContains)
                    {
                        break;
                    }
                }
            }
            if (!isContains)
            {
                // The foreach leaves queue pointing at the last queue it visited, so on a miss it
                // is reset to the request's own category.
                queue = mLoadQueues[category];
            }

            if (isContains)
            {
                // A front-inserting duplicate moves the pending request to the front and passes on
                // DontDestroy and ManageTag; these are only ever set here, never cleared. This
                // step is skipped while the URL is mid-download, because checkExist is then null.
                if (info.InsertQueue && checkExist != null)
                {
                    if (info.DontDestroy)
                    {
                        checkExist.DontDestroy = true;
                    }
                    if (!string.IsNullOrEmpty(info.ManageTag))
                    {
                        checkExist.ManageTag = info.ManageTag;
                    }
                    queue.Remove(checkExist);
                    queue.Insert(checkExist);
                }
                List<LoadInfo> items = null;
                // The new request waits in the found queue's RestLoadInfo, and earlier waiters
                // also take on its DontDestroy and ManageTag. InvokeAll later gives all of them
                // the one result.
                if (queue.RestLoadInfo.TryGetValue(info.Url, out items))
                {
                    if (info.DontDestroy)
                    {
                        for (int i = 0; i < items.Count; ++i)
                        {
                            items[i].DontDestroy = true;
                        }
                    }
                    if (!string.IsNullOrEmpty(info.ManageTag))
                    {
                        for (int i = 0; i < items.Count; ++i)
                        {
                            items[i].ManageTag = info.ManageTag;
                        }
                    }
                    items.Add(info);
                }
                else
                {
                    items = new List<LoadInfo>();
                    items.Add(info);
                    queue.RestLoadInfo.Add(info.Url, items);
                }
                return null;
            }

            // InsertQueue puts the request at the front, so the category coroutine serves it next.
            if (info.InsertQueue)
            {
                queue.Insert(info);
            }
            else
            {
                queue.Enqueue(info);
            }

            return null;
        }


        /// <summary>
        /// Clear the load queue with specified Category, maybe you crancel the user's action, like change the map to download, must call this;
        /// </summary>
        /// <param name="category">Category.</param>
        public void ClearQueue(int category)
        {
            // Clears the category and its shadow -(category+1). Requests merged into RestLoadInfo
            // are filtered like queued ones, keeping only those with ClearStillCallback.
            LoadInfoQueue queue = null;
            if (mLoadQueues.TryGetValue(category, out queue))
            {
                queue.Clear();
                ClearRestLoadInfo(queue.RestLoadInfo);
            }

            int other_category = -(category + 1);
            if (mLoadQueues.TryGetValue(other_category, out queue))
            {
                queue.Clear();
                ClearRestLoadInfo(queue.RestLoadInfo);
            }
        }

        private void ClearRestLoadInfo(Dictionary<string, List<LoadInfo>> dicts)
        {
            // Matching entries are collected first and removed afterwards. The URL key stays even
            // when its list ends up empty.
            foreach (var infos in dicts.Values)
            {
                List<LoadInfo> willRemove = new List<LoadInfo>();

                for (int j = 0; j < infos.Count; ++j)
                {
                    if (!infos[j].ClearStillCallback)
                    {
                        willRemove.Add(infos[j]);
                    }
                }
                for (int j = 0; j < willRemove.Count; ++j)
                {
                    infos.Remove(willRemove[j]);
                }
            }
        }

        /// <summary>
        /// 清除所有的queue
        /// </summary>
        public void ClearAllQueues()
        {
            // Clears every queue, shadow categories included, under the same ClearStillCallback
            // rule as ClearQueue.
            foreach (var queue in mLoadQueues.Values)
            {
                queue.Clear();
                ClearRestLoadInfo(queue.RestLoadInfo);
            }
        }

        /// <summary>
        /// 渐进的加载后，如果有标记资源释放的时候用，当SetAssetManaged后，会默认调用次函数，
        /// 比如我在一个关卡中，进入游戏会检测需要的资源有没有加载好，没有则加载，离开
        /// 时不会释放这些资源（这些资源如果都被释放，那内存需求肯定比只加载当前关卡资源多），<br/>
        /// 所以外部用户需要在适当的时候主动调用一次谈话来释放不需要的资源；
        /// </summary>
        /// <param name="tag">Tag.</param> tag为设置的资源时候的标记，注意通常来讲需要具有唯一性
        /// <param name="isCleanDontDestroy"> 是不是清理BDontDestroy为true的，这些是项目之初预先下载的</param>
        public void ClearManagedByTag(string tag, bool isCleanDontDestroy = false)
        {

            // Keys are collected first because removing from a Dictionary while enumerating it
            // throws. Only the dictionary entries are dropped; no Unload or Destroy is called
            // here, and dontDestroy entries survive unless isCleanDontDestroy is true.
            List<string> removedUrls = new List<string>();
            foreach (var kvp in mManageDict)
            {
                ManageInfo info = kvp.Value;
                if (isCleanDontDestroy)
                {
                    if (info.manageTag == tag)
                    {
                        removedUrls.Add(kvp.Key);
                    }
                }
                else
                {
                    if (info.manageTag == tag && !info.dontDestroy)
                    {
                        removedUrls.Add(kvp.Key);
                    }
                }
            }
            for (int i = 0; i < removedUrls.Count; ++i)
            {
                mManageDict.Remove(removedUrls[i]);
            }
        }

        /// <summary>
        /// Follows the same rule as ClearManagedByTag, without the tag filter.
        /// </summary>
        public void ClearAllManaged(bool isCleanDontDestroy = false)
        {
            if (isCleanDontDestroy)
            {
                mManageDict.Clear();
            }
            else
            {
                List<string> removedUrls = new List<string>();
                foreach (var kvp in mManageDict)
                {
                    if (!kvp.Value.dontDestroy)
                    {
                        removedUrls.Add(kvp.Key);
                    }
                }
                for (int i = 0; i < removedUrls.Count; ++i)
                {
                    mManageDict.Remove(removedUrls[i]);
                }
            }

        }

        /// <summary>
        /// 设置Queue的暂停和继续
        /// </summary>
        /// <param name="category">Category.</param>
        /// <param name="isPause">If set to <c>true</c> is pause.</param>
        public void SetQueuePauseState(int category, bool isPause)
        {
            LoadInfoQueue queue = null;
            if (mLoadQueues.TryGetValue(category, out queue))
            {
                queue.IsPausing = isPause;
            }

            int other_category = -(category + 1);
            if (mLoadQueues.TryGetValue(other_category, out queue))
            {
                queue.IsPausing = isPause;
            }
        }

        /// <summary>
        /// 协程的具体实现喽！ <br/>
        /// </summary>
        /// <returns>The update.</returns>
        /// <param name="category">Category.</param>
        IEnumerator RoutineUpdate(int category)
        {
            // Runs for the component's lifetime and serves one request at a time, idling a frame
            // whenever the queue is empty or paused, so each category has at most one queued WWW
            // at once.
            LoadInfoQueue queue;
            if (!mLoadQueues.TryGetValue(category, out queue))
            {
                LoggerHelper2.Error("!!! RoutineUpdate Error category = " + category);
                yield break;
            }

            while (true)
            {
                if (queue.Count() > 0 && !queue.IsPausing)
                {
                    LoadInfo info = queue.Dequeue();

                    string url = info.Url;

                    //If the Managed contains
                    ManageInfo managed;
                    // Another request may have cached this URL since this one was queued; when the
                    // type matches, the cached data is delivered without downloading.
                    if (mManageDict.TryGetValue(url, out managed))
                    {
                        LoadCallback callback = info.Callback;
                        if (managed.type == info.Type && callback != null)
                        {
                            //This is very important, for we perhaps use the cached asset (texture) after scene switch;
                            InvokeCallback(callback, managed.data, info.Param);
                        }
                    }
                    else
                    {
                        bool bNeedWWWLoad = true;
                        object result = null;
                        byte[] theBytes = null;

                        if (bNeedWWWLoad)
                        {
                            // AssetBundleFromLocalFile skips WWW entirely; the bundle is opened
                            // from disk further down.
                            if (!info.AssetBundleFromLocalFile)
                            {
                                // IsCancelled is reset for each download, so a Clear during an
                                // earlier download doesn't drop this one. CurrentWWWUrl makes the
                                // URL visible to Contains while it is in flight.
                                queue.IsCancelled = false;
                                queue.CurrentWWWUrl = url;

                                WWW www = null;
                                if (info.Form != null)
                                {
                                    www = new WWW(url, info.Form);
                                }
                                else
                                {
                                    www = new WWW(url);
                                }

                                // Polls each frame instead of yielding the WWW, so a pause can
                                // dispose the download midway. The dequeued request is not put
                                // back, so its callback does not run.
                                while (!www.isDone)
                                {
                                    if (queue.IsPausing)
                                    {
                                        www.Dispose();
                                        break;
                                    }
                                    yield return null;
                                }

                                queue.CurrentWWWUrl = null;
                                if (queue.IsPausing)
                                {
                                    continue;
                                }

                                // A Clear during the download drops the result without any
                                // callback unless this request has ClearStillCallback.
                                if (queue.IsCancelled && !info.ClearStillCallback)
                                {
                                    www.Dispose();
                                    continue;
                                }

                                // Failures reach both the request and every waiter merged under
                                // its URL, each with null.
                                if (!string.IsNullOrEmpty(www.error) || Is3GLoadFail(www, info, ref theBytes))
                                {
                                    www.Dispose();
                                    InvokeAll(queue, info, null);
                                    continue;
                                }

                                // Bytes are copied only when they will be saved, decrypted or
                                // returned as BYTES, and not when Is3GLoadFail already read them.
                                if (info.IsSaveFile || info.NeedDecode || info.Type == WWWEnum.BYTES)
                                {
                                    if (theBytes == null)
                                    {
                                        theBytes = www.bytes;
                                    }
                                }

                                if (info.Type == WWWEnum.TEXT)
                                {
                                    result = www.text;
                                }
                                else if (info.Type == WWWEnum.BYTES)
                                {
                                    if (!info.NeedDecode)
                                    {
                                        result = theBytes;
                                    }
                                }
                                else if (info.Type == WWWEnum.TEXTURE)
                                {
                                    if (!info.NeedDecode)
                                    {
                                        if (info.TextureFormat == 0)
                                        {
                                            result = www.texture;
                                        }
                                        else
                                        {
                                            Texture2D texture = new Texture2D(4, 4, (TextureFormat)info.TextureFormat, false);
                                            www.LoadImageIntoTexture(texture);
                                            result = texture;
                                        }
                                    }
                                }
                                else if (info.Type == WWWEnum.ASSETBUNDLE)
                                {
                                    if (!info.NeedDecode)
                                    {
                                        result = www.assetBundle;
                                    }
                                }
                                else if (info.Type == WWWEnum.MAIN_ASSET)
                                {
                                    if (!info.NeedDecode)
                                    {
                                        AssetBundle tempAssetBundle = www.assetBundle;
                                        if (tempAssetBundle != null)
                                        {
                                            string[] assetNames = tempAssetBundle.GetAllAssetNames();
                                            if (assetNames != null && assetNames.Length > 0)
                                            {
                                                AssetBundleRequest request = tempAssetBundle.LoadAssetAsync(assetNames[0]);
                                                yield return request;
                                                result = request.asset;
                                            }
                                            if (info.AssetBundleUnloadFalse)
                                            {
                                                tempAssetBundle.Unload(false);
                                            }
                                        }
                                        else
                                        {
                                            LoggerHelper2.Error("www.assetBundle is null! " + info.Url);
                                        }
                                    }
                                }
                                www.Dispose();
                                www = null;
                            }
                        }

                        if (info.IsSaveFile)
                        {
                            SaveFile(url, theBytes);
                        }

                        // Requests that are neither NeedDecode nor local-file bundles already have
                        // their result. Otherwise TEXT passes through unchanged, BYTES are
                        // decrypted in place, and bundle-like types are either decrypted and
                        // loaded from memory or opened from disk.
                        if (!info.NeedDecode && !info.AssetBundleFromLocalFile)
                        {
                            InvokeAll(queue, info, result);
                        }
                        else if (info.Type == WWWEnum.TEXT)
                        {
                            InvokeAll(queue, info, result);
                        }
                        else if (info.Type == WWWEnum.BYTES)
                        {
                            DecryptDataNoAlloc(theBytes);
                            result = theBytes;
                            InvokeAll(queue, info, result);
                        }
                        else if (info.Type == WWWEnum.ASSETBUNDLE || info.Type == WWWEnum.MAIN_ASSET || info.Type == WWWEnum.TEXTURE)
                        {
                            if (!info.AssetBundleFromLocalFile)
                            {
                                DecryptDataNoAlloc(theBytes);
                            }
                            else
                            {
                                if (Application.platform == RuntimePlatform.IPhonePlayer)
                                {
                                    if (url.IndexOf("file://", StringComparison.Ordinal) == 0)
                                    {
                                        url = url.Substring("file://".Length);
                                    }
                                }
                                else
                                {
                                    if (url.IndexOf("file:///", StringComparison.Ordinal) == 0)
                                    {
                                        url = url.Substring("file:///".Length);
                                    }
                                }
                            }

                            AssetBundleCreateRequest request = null;
                            if (info.AssetBundleFromLocalFile)
                            {
                                request = AssetBundle.LoadFromFileAsync(url);
                            }
                            else
                            {
                                request = AssetBundle.LoadFromMemoryAsync(theBytes);
                            }
                            yield return request;
                            AssetBundle tempAssetBundle = request.assetBundle;
                            request = null;
                            if (tempAssetBundle == null)
                            {
                                LoggerHelper2.Error("!!! assetBundle error: " + info.Url);
                            }

                            if (info.Type == WWWEnum.ASSETBUNDLE)
                            {
                                result = tempAssetBundle;
                                InvokeAll(queue, info, result);
                            }
                            else
                            {
                                if (tempAssetBundle != null)
                                {
                                    var reqs = tempAssetBundle.LoadAllAssetsAsync();
                                    yield return reqs;
                                    var allRes = reqs.allAssets;
                                    reqs = null;
                                    if (allRes != null && allRes.Length > 0)
                                    {
                                        result = allRes[0];
                                    }
                                    else
                                    {
                                        UnityEngine.Debug.LogErrorFormat("assetBundle {0} has NO asset", info.Url);
                                    }
                                }
                                InvokeAll(queue, info, result);
                                if (tempAssetBundle != null && info.AssetBundleUnloadFalse)
                                {
                                    tempAssetBundle.Unload(false);
                                }
                            }
                        }

                        // Caching happens after InvokeAll, so later requests for this URL,
                        // including ones still queued, get the cached data without downloading.
                        ProcessManagerTag(info, result);
                        result = null;
                        theBytes = null;
                    }
                }
                else
                {
                    yield return null;
                }
            }
        }

        /// <summary>
        /// Caches non-null results that carry a ManageTag, replacing any earlier entry under the
        /// same key.
        /// </summary>
        void ProcessManagerTag(LoadInfo info, object result)
        {
            if (!string.IsNullOrEmpty(info.ManageTag) && result != null)
            {
                ManageInfo managed = new ManageInfo();
                managed.manageTag = info.ManageTag;
                managed.data = result;
                managed.type = info.Type;
                managed.dontDestroy = info.DontDestroy;

                string key = info.Url;
                // A saved HTTP download is keyed by its cache-file URL, the same form
                // ProcessLocalExist rewrites later requests to, so the next Load of that HTTP URL
                // finds this entry. On WebGL the bare path is used there too.
                if (info.IsSaveFile && key.IndexOf("http", StringComparison.Ordinal) == 0)
                {
                    if (Application.platform == RuntimePlatform.IPhonePlayer)
                    {
                        key = mIsWebGL ? UrlToCachePath(key) : "file://" + UrlToCachePath(key);
                    }
                    else
                    {
                        key = mIsWebGL ? UrlToCachePath(key) : "file:///" + UrlToCachePath(key);
                    }
                }

                //从本地缓存加载过来的资源需要再处理一次
                if (key.Contains("?"))
                {
                    key = key.Substring(0, key.LastIndexOf("?"));
                }

                mManageDict[key] = managed;
            }
        }

        /// <summary>
        /// Delivers one result to the queued request, then to every request merged under the same
        /// URL in this queue's RestLoadInfo, and removes the entry so later requests start fresh.
        /// </summary>
        void InvokeAll(LoadInfoQueue queue, LoadInfo info, object result)
        {
            InvokeCallback(info.Callback, result, info.Param);
            string url = info.Url;
            List<LoadInfo> otherInfos = null;
            if (queue.RestLoadInfo.TryGetValue(url, out otherInfos))
            {
                foreach (LoadInfo item in otherInfos)
                {
                    InvokeCallback(item.Callback, result, item.Param);
                }
                otherInfos.Clear();
                queue.RestLoadInfo.Remove(url);
            }
        }

        bool SpawnCoroutine(int category)
        {
            try
            {
                LoadInfoQueue queue = new LoadInfoQueue();
                // The queue is registered before StartCoroutine because RoutineUpdate looks it up
                // in mLoadQueues during its first, synchronous step.
                mLoadQueues[category] = queue;
                //调用RoutineUpdate的时候相关协程函数会挂起
                StartCoroutine(RoutineUpdate(category));
                return true;
            }
            catch (Exception)
            {

            }
            return false;
        }

        /// <summary>
        /// Exceptions from a callback are logged and swallowed, so one failing callback doesn't end
        /// the RoutineUpdate coroutine or skip the remaining waiters in InvokeAll. Callbacks whose
        /// target or param is a destroyed Unity object are skipped.
        /// </summary>
        void InvokeCallback(LoadCallback callback, object obj, object param)
        {
            try
            {
                if (callback != null && ShouldCallbackBeCalled(callback) && ShouldParamNotBeDestroyed(param))
                {
                    callback(obj, param);
                }
            }
            catch (Exception e)
            {
                LoggerHelper2.Error("!!! InvokeCallback " + e.Message);
            }
        }

        /// <summary>
        /// Decides where a request is served. An already pending URL adopts the pending category.
        /// An HTTP URL with a cached file is rewritten to that file with saving turned off. An
        /// uncached one moves to -(c+1) when IsChangeCategory is set, for example from 0 to -1.
        /// </summary>
        void ProcessLocalExist(LoadInfo info, bool isHandled, int containCategory)
        {
            if (isHandled)
            {
                info.Category = containCategory;
            }
            else
            {
                string url = info.Url;
                if (url.IndexOf("http", StringComparison.Ordinal) == 0)
                {
                    string cachePath = UrlToCachePath(url);
                    if (File.Exists(cachePath))
                    {
                        if (Application.platform == RuntimePlatform.IPhonePlayer)
                        {
                            info.Url = mIsWebGL ? cachePath : "file://" + cachePath;
                            info.IsSaveFile = false;
                        }
                        else
                        {
                            info.Url = mIsWebGL ? cachePath : "file:///" + cachePath;
                            info.IsSaveFile = false;
                        }
                    }
                    else
                    {
                        if (info.IsChangeCategory)
                        {
                            info.Category = -(info.Category + 1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Exposes the same mapping SaveFile and ProcessLocalExist use, so callers can locate a
        /// cached file.
        /// </summary>
        public string GetLocalPathFromUrl(string url)
        {
            return UrlToCachePath(url);
        }

        /// <summary>
        /// Both prefixes are removed from HTTP URLs by UrlToCachePath, and gp2 is applied only when
        /// gp is non-empty.
        /// </summary>
        public void SetServerPath(string gp, string gp2)
        {
            serverPath = gp;
            serverPath2 = gp2;
        }

        string UrlToCachePath(string url)
        {
            if (url.IndexOf("http", StringComparison.Ordinal) != 0)
            {
                return mSavePath + url.GetHashCode().ToString();
            }

            try
            {
                string ret = url;
                if (!string.IsNullOrEmpty(serverPath))
                {
                    ret = ret.Replace(serverPath, "");
                    if (!string.IsNullOrEmpty(serverPath2))
                    {
                        ret = ret.Replace(serverPath2, "");
                    }

                    return mSavePath + ret;
                }
            }
            catch
            {

            }

            return mSavePath + url.GetHashCode().ToString();
        }

        /// <summary>
        /// True only when compareBytes is a non-empty prefix of originBytes; {1,2,3} with {1,2}
        /// gives true, and with {1,2,3,4} gives false.
        /// </summary>
        bool IsByteStartWith(byte[] originBytes, byte[] compareBytes)
        {
            if (originBytes == null || compareBytes == null)
            {
                return false;
            }
            int originLength = originBytes.Length;
            int compareLength = compareBytes.Length;
            if (originLength == 0 || compareLength == 0)
            {
                return false;
            }

            if (compareLength <= originLength)
            {
                bool bIsMatch = true;
                for (int i = 0; i < compareLength; ++i)
                {
                    if (originBytes[i] != compareBytes[i])
                    {
                        bIsMatch = false;
                        break;
                    }
                }

                return bIsMatch;
            }
            else
            {
                return false;
            }
        }


        bool Is3GLoadFail(WWW www, LoadInfo info, ref byte[] theBytes)
        {
            if (Application.internetReachability != NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return false;
            }
            if (info.Type == WWWEnum.ASSETBUNDLE || info.Type == WWWEnum.MAIN_ASSET)
            {
                if (theBytes == null)
                {
                    theBytes = www.bytes;
                }
                if (!IsBytesValid(theBytes))
                {
                    return true;
                }
            }
            return false;
        }

        //魅族Note2，有时候下载资源的时候外部添加了流量包，会出现操作系统统计在线状态Is3G，但是其实仍然在wifi环境下的时候
        //WWW出问题，这个时候下载的文件是有问题的，会导致客户端假死，先作此改动，不过，如有反复，建议重构Loader。
        bool IsBytesValid(byte[] theBytes)
        {
            // Accepts a header whose bytes all differ from AssetBundleOriginBytes by the same int
            // offset; data one greater at every position gives a gap of 1 each time. Data shorter
            // than the reference fails.
            int bytesCount = AssetBundleOriginBytes.Length;
            if (theBytes.Length < bytesCount)
            {
                return false;
            }
            int gap = theBytes[0] - AssetBundleOriginBytes[0];
            for (int i = 1; i < bytesCount; i++)
            {
                if (theBytes[i] - AssetBundleOriginBytes[i] != gap)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes to the cache path, creating its directory first, and cuts any query after "?"
        /// from the file name. On WebGL it then calls the page's JavaScript function SyncFiles
        /// through Application.ExternalCall.
        /// </summary>
        void SaveFile(string url, byte[] bytes)
        {
            string path = UrlToCachePath(url);

            string dir = path.Substring(0, path.LastIndexOf('/'));
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            var lastPathIndex = path.LastIndexOf("?");
            if (lastPathIndex > 0)
            {
                path = path.Remove(lastPathIndex, path.Length - lastPathIndex);
            }

            File.WriteAllBytes(path, bytes);
            if (mIsWebGL)
            {
                Application.ExternalCall("SyncFiles");
            }
        }

        /// <summary>
        /// Static methods pass. Instance callbacks need a live target, and Equals(null) also
        /// catches a destroyed UnityEngine.Object whose C# reference is still set.
        /// </summary>
        bool ShouldCallbackBeCalled(LoadCallback callback)
        {
            if (callback.Method.IsStatic || (callback.Target != null && !callback.Target.Equals(null)))
            {
                return true;
            }
            return false;
        }


        //if the param passedin UnityEngine.Object, so we use Equal to make sure it's not Destroyed
        bool ShouldParamNotBeDestroyed(object param)
        {
            if (param is UnityEngine.Object)
            {
                if ((param as UnityEngine.Object).Equals(null))
                {
                    return false;
                }
            }
            return true;
        }


        string mSavePath;
        bool mIsWebGL;
        bool mInitialed;

        /// <summary>
        /// Maps a URL (or cache-file URL) to its cached result. ProcessManagerTag fills it, Load,
        /// ProcessImmediateWWW and RoutineUpdate read it, and the Clear*Managed methods empty it.
        /// </summary>
        Dictionary<string, ManageInfo> mManageDict = new Dictionary<string, ManageInfo>();
        /// <summary>
        /// Maps each category to its queue. Negative keys are shadow categories -(c+1), and each
        /// key gets exactly one RoutineUpdate coroutine from SpawnCoroutine.
        /// </summary>
        Dictionary<int, LoadInfoQueue> mLoadQueues = new Dictionary<int, LoadInfoQueue>();

        string serverPath = "";   // develop domain path
        string serverPath2 = "";  // product domain path

        /// <summary>
        /// ProcessImmediateWWW and RoutineUpdate reuse data only when type matches the request's
        /// Type; Load returns data without that check.
        /// </summary>
        class ManageInfo
        {
            public string manageTag;
            public object data;
            public WWWEnum type;
            public bool dontDestroy; //if true, means that the information need not be destroied at any time 
        };

        static Loader the_instance = null;

        /// /** Asset Decrypt   **/
        /// /** 4K bytes to Decrypt for now**/
        public static void DecryptDataNoAlloc(byte[] input)
        {
            // Works in place on the first min(length, 4096) bytes, so callers pass the same array
            // on to LoadFromMemoryAsync. key2 is read from input[4] before the loop changes that
            // byte, so the input needs at least five bytes.
            byte key = 0x79;
            int key2 = (int)input[4] - key;
            for (int i = Mathf.Min(input.Length, 4096) - 1; i >= 0; --i)
            {
                // The subtracted amount grows by one every 512 bytes on top of key2: i = 1000
                // gives 1000 >> 9 = 1, and i = 4095 gives 7. The byte cast wraps modulo 256.
                int z = (i >> 9) + key2;
                input[i] -= (byte)z;
            }
        }
    }
}
