/*
 * Collects log text from worker threads into three lists and, once per frame on Unity's main
 * thread, replays it through LoggerHelper so the console calls happen on the main thread. Writers
 * and the Update flush take the same lock, so each message is flushed either this frame or the
 * next. The component lives on a GameObject named ThreadLogger that is set up before the first
 * scene loads. Once that component is destroyed, later messages are ignored.
 */
using UnityEngine;
using System.Collections.Generic;

public class ThreadLogger:MonoBehaviour
{
    private static ThreadLogger instance = null;//设置为单利，防止创建过多DEBUG窗口
    public static ThreadLogger Instance
    {
        get
        {
            if (instance == null)
            {
                // An existing ThreadLogger object is reused; only a newly created one is marked
                // DontDestroyOnLoad.
                var go = GameObject.Find("ThreadLogger");
                if (go == null)
                {
                    go = new GameObject("ThreadLogger");//创建挂载的控件
                    DontDestroyOnLoad(go);
                }
                instance = go.GetComponent<ThreadLogger>();//获取类
                if (instance == null)
                {
                    instance = go.AddComponent<ThreadLogger>();//挂载组件
                }
            }
            return instance;
        }
    }
    // Creates the logger on the main thread at startup, before worker threads can log.
    [RuntimeInitializeOnLoadMethod(RuntimeInitializeLoadType.BeforeSceneLoad)]
    private static void CreateOnMainThread()
    {
        _ = Instance;
    }
    /// <summary>
    /// Each list is created on its first message and replaced with a new empty list after each
    /// flush.
    /// </summary>
    List<string> debugList;
    List<string> warnList;
    List<string> errorList;
    void Update()
    {
        // The lock is held for the whole flush, so worker threads wait rather than adding to a
        // list while it is being iterated or swapped.
        lock (lockobj)
        {
            CheckLogger();
        }
            
    }
    void OnDestroy()
    {
        // isDisposed is static and nothing in this class resets it, so once the component is
        // destroyed, every later static call drops its message.
        isDisposed = true;
        instance = null;
    }

    static bool isDisposed = false;

    static object lockobj = new object();

    public static void Debug(string content)
    {
        if (!isDisposed)
        {
            Instance.DebugFun(content);
        }
    }

    public static void Warn(string content)
    {
        if (!isDisposed)
        {
            Instance.WarnFun(content);
        }
    }
    public static void Error(string content)
    {
        if (!isDisposed)
        {
            Instance.ErrorFun(content);
        }
    }


    public void DebugFun(string content)
    {
        lock (lockobj)
        {
            Add2DebugList(content);
        }
    }
    public void WarnFun(string content)
    {
        lock (lockobj)
        {
            Add2WarnList(content);
        }
    }
    public void ErrorFun(string content)
    {
        lock (lockobj)
        {
            Add2ErrorList(content);
        }
    }
    private void Add2DebugList(string content)
    {
        if (debugList == null)
        {
            debugList = new List<string>();
        }
        debugList.Add(content);
    }
    private void Add2WarnList(string content)
    {
        if (warnList == null)
        {
            warnList = new List<string>();
        }
        warnList.Add(content);
    }
    private void Add2ErrorList(string content)
    {
        if (errorList == null)
        {
            errorList = new List<string>();
        }
        errorList.Add(content);
    }


    /// <summary>
    /// Lists are flushed by category: all debug messages, then warnings, then errors. The relative
    /// order of messages from different categories is therefore not kept. Each message meets
    /// LoggerHelper's level mask here, and because this runs on the main thread it is logged
    /// directly rather than queued again.
    /// </summary>
    private void CheckLogger()
    {
        if (debugList != null&&debugList.Count>0)
        {
            for (int i = 0; i < debugList.Count; i++)
            {
                LoggerHelper.Debug("ThreadDebug:"+debugList[i]);
            }
            debugList = new List<string>();
        }
        if ( warnList != null && warnList.Count > 0)
        {
            for (int i = 0; i < warnList.Count; i++)
            {
                LoggerHelper.Warning("ThreadWarn:" + warnList[i]);
            }
            warnList = new List<string>();
        }
        if ( errorList != null && errorList.Count > 0)
        {
            for (int i = 0; i < errorList.Count; i++)
            {
                LoggerHelper.Error("ThreadError:" + errorList[i]);
            }
            errorList = new List<string>();
        }
    }
}
