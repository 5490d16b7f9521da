/*
 * Downloads an APK from a URL passed to Init into persistent storage, shows progress, and installs
 * it once the download is complete. Init reads the URL and version, builds savePath, and starts
 * the download through BeginClick. BeginClick pauses a running download, installs a finished one,
 * or otherwise starts the LoadPackage coroutine. LoadPackage asks for the size with a HEAD
 * request, then sends a GET with a Range header that starts at the current file length and appends
 * to the file, so a paused download resumes. The flags, webRequest and downloadCor are shared by
 * the coroutine, the click handler and OnDestroy.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Networking;
using XLua;
using AllaNor;
using Zenvetec;
using UnityEngine.UI;

[Hotfix]
public class DownloadPackagePanelView : CustomBehavior
{
    public GameObject begin_go;
    public UILabel begin_lbl;
    public UILabel title_lbl;

    public UILabel progress_lbl;
    public UISprite progress_spr;

    private string packagePath;
    /// <summary>
    /// When one request has fetched this many bytes, the loop aborts it and restarts LoadPackage,
    /// which resumes from the grown file length.
    /// </summary>
    private double loadedBytes = 1e9;

    private Coroutine downloadCor;//开启的协程

    private bool isDownloading = false;

    private UnityWebRequest webRequest;

    private bool isDownloadDone = false;

    private string savePath = "";

    /// <summary>
    /// 添加监听
    /// </summary>
    void AddUIListeners()
    {
        UIEventListener.Get(begin_go).onClick = BeginClick;
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
        // The progress bar starts empty until LoadPackage reports a ratio.
        progress_spr.fillAmount = 0;        
    }
    /// <summary>
    /// 释放函数
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
        // Stops the coroutine and aborts the request so that no download keeps writing to savePath
        // after the panel is gone.
        if (downloadCor != null)
        {
            StopCoroutine(downloadCor);
        }

        if (webRequest != null)
        {
            webRequest.Abort();
            webRequest.Dispose();
        }
    }

    public override void Init(object param)
    {
        if(param == null)
        {
            return;
        }

        // Both keys are optional, and the version defaults to "101".
        Dictionary<string, string> dic = param as Dictionary<string, string>;

        if(dic.ContainsKey("url"))
        {
            packagePath = dic["url"];
        }

        string versionStr = "101";
        if(dic.ContainsKey("version"))
        {
            versionStr = dic["version"];
        }

        LoggerHelper.Error("packagePath====" + packagePath, null, false);

        // For example, version "101" gives persistentDataPath + "/ymfyl-101.apk". The version in
        // the name keeps one version's partial file from being resumed for another.
        savePath = Application.persistentDataPath + "/ymfyl-" + versionStr + ".apk";

        if (!string.IsNullOrEmpty(packagePath))
        {
            // Both flags are still false here, so BeginClick takes its start branch and launches
            // LoadPackage.
            BeginClick(null);
        }
        else
        {
            progress_lbl.text = AssetsManager._instance.GetPreLoadConfigConfig("Config_Error");
            progress_spr.fillAmount = 0;
        }

        title_lbl.text = AssetsManager._instance.GetPreLoadConfigConfig("DownloadPanel_Title");
    }

    IEnumerator LoadPackage()
    {
        // Yields once before any network work starts.
        yield return 1;

        if (!string.IsNullOrEmpty(packagePath))
        {
            var response = UnityWebRequest.Head(packagePath);

            yield return response.SendWebRequest();

            if (!string.IsNullOrEmpty(response.error))
            {
                Debug.LogError("获取不到资源文件");
                yield break;
            }

            isDownloading = true;

            // The total size comes from the HEAD response and is the denominator of the progress
            // ratio.
            ulong fileSize = ulong.Parse(response.GetResponseHeader("Content-Length"));
            Debug.Log("获取大小" + fileSize);
            response.Dispose();

            string progressFont = AssetsManager._instance.GetPreLoadConfigConfig("DownloadPanel_Progress");

            webRequest = UnityWebRequest.Get(packagePath);
            /// 指定下载器的存储文件
            webRequest.downloadHandler = new DownloadHandlerFile(savePath, true);

            var fileInfo = new FileInfo(savePath);
            ulong localSize = (ulong)fileInfo.Length;

            // If 400 bytes are already on disk, this sends "bytes=400-", and the handler appends
            // the rest to the existing file.
            webRequest.SetRequestHeader("Range", "bytes=" + localSize + "-");

            // If the file already has the full size, no GET is sent, and control goes straight to
            // the result checks below.
            if(localSize < fileSize)
            {
                webRequest.SendWebRequest();

                while (!webRequest.isDone)
                {
                    /// 下载进度 = (已缓存文件大小 + 现在下载的大小) / 文件总大小
                    double progress = (webRequest.downloadedBytes + localSize) / (double)fileSize;
                    progress_spr.fillAmount = (float)progress;
                    progress_lbl.text = progressFont + (progress * 100 + 0.01f).ToString("f1") + "%";

                    if (webRequest.downloadedBytes >= loadedBytes)
                    {
                        /// 暂停下载
                        StopCoroutine("BreakpointResume");
                        webRequest.Abort();
                        if(!string.IsNullOrEmpty(webRequest.error))
                        {
                            Debug.LogError("下载失败" + webRequest.error);
                        }
                        // The current coroutine waits for the restarted LoadPackage, which sends a
                        // fresh Range request from the new file length.
                        yield return StartCoroutine(LoadPackage());
                    }
                    else
                    {
                        yield return null;
                    }
                }
            }

            if(!string.IsNullOrEmpty(webRequest.error))
            {
                Debug.LogError("下载失败" + webRequest.error);

                TipParam tip = new TipParam();
                tip.Title = Global.GetTip("Version_Update");
                tip.Text = AssetsManager._instance.GetPreLoadConfigConfig("Download_Packge_Failed");
                tip.LButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Download_Failed_Left");
                tip.RButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Download_Failed_Right");
                // The left button retries the download, and the right button quits the app.
                tip.LCallBack = () =>
                {
                    StartCoroutine(LoadPackage());
                };
                tip.RCallBack = () =>
                {
                    DeviceTool.Quit();
                };
                MsgDispatch.SendMsg((int)EEvents.ShowCommTip, tip);
            }

            if (string.IsNullOrEmpty(webRequest.error))
            {
                LoggerHelper.Debug("下载成功" + savePath);
                progress_spr.fillAmount = 1;
                progress_lbl.text = progressFont + "100%";
                begin_lbl.text = AssetsManager._instance.GetPreLoadConfigConfig("Download_Install");
                // isDownloadDone makes any later BeginClick install the file instead of
                // downloading again.
                isDownloadDone = true;
                isDownloading = false;

                // The pause before installing lets the 100% state stay visible.
                yield return WaitForSecondsCache.WaitForSeconds_3;

                DeviceTool.InstallApk(savePath);
            }
            webRequest.Dispose();
        }

        // Also reached when packagePath is empty or the request fails, so the next click starts a
        // new download.
        isDownloading = false;
    }
    private void LoadPackageComplete(object retValue)
    {
        
    }

    public void BeginClick(GameObject go)
    {
        // Pause branch. The partial file stays on disk, so the next click resumes it through the
        // Range header.
        if (isDownloading)
        {
            isDownloading = false;
            if (downloadCor != null)
            {
                StopCoroutine(downloadCor);
            }

            begin_lbl.text = AssetsManager._instance.GetPreLoadConfigConfig("Download_Continue");

            if (webRequest != null)
            {
                webRequest.Abort();
                webRequest.Dispose();
            }
        }
        else
        {
            // Once the download is finished, a click only installs the saved APK.
            if(isDownloadDone)
            {
                if (downloadCor != null)
                {
                    StopCoroutine(downloadCor);
                }

                DeviceTool.InstallApk(savePath);
            }
            else
            {
                downloadCor = StartCoroutine(LoadPackage());
                begin_lbl.text = AssetsManager._instance.GetPreLoadConfigConfig("Download_Pause");
            }
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
