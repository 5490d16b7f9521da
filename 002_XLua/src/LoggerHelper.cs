/*
 * Formats log messages with a level tag, a timestamp and optional caller or stack text, then sends
 * them to the Unity console through the private Log method, which picks Debug.Log, LogWarning or
 * LogError. Each public method first tests its own bit in CurrentLogLevels, a flag mask whose
 * default of 63 enables all six levels. Debug, Error and Warning hand messages raised off the main
 * thread to ThreadLogger, which queues them and replays them here from the main thread. Critical,
 * Except and Info have no such check. OnLogMessageReceived takes Unity-style log callbacks and
 * appends them to the file at outpath rather than the console.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using System.IO;

public class LoggerHelper{
    /// <summary>
    /// 打印的类型分六种，调试，错误，异常，信息，警告，致命错误
    /// </summary>
    public enum ELogLevel
    {
        NONE = 0,
        DEBUG = 1,
        INFO = 2,
        WARNING = 4,
        ERROR = 8,
        EXCEPT = 16,
        CRITICAL = 32
    }

    private static string outpath;

    /// <summary>
    /// A scratch buffer shared by every logging method and overwritten on each call, so its value
    /// only holds until the next call.
    /// </summary>
    private static string tempMsg = "";
    /// <summary>
    /// The bit mask of enabled levels, tested by each public method. Example: with 14 (INFO 2 +
    /// WARNING 4 + ERROR 8), Debug, Except and Critical return without logging.
    /// </summary>
    public static LoggerHelper.ELogLevel CurrentLogLevels = (LoggerHelper.ELogLevel)63;
    /// <summary>
    /// Counts the Debug messages that are emitted and is appended to each as " Index = N", so the
    /// order of debug lines can be followed. It only increases.
    /// </summary>
    private static ulong index = 0uL;
    /// <summary>
    /// This is captured when the type is initialized, so it records whichever thread first uses
    /// LoggerHelper. That first use must happen on Unity's main thread for IsMainThread to mean the
    /// main thread.
    /// </summary>
    public static int mainThreadId = Thread.CurrentThread.ManagedThreadId;
    public static bool IsMainThread { get { return Thread.CurrentThread.ManagedThreadId == mainThreadId; } }

    static LoggerHelper()
    {
        GameConfigManager.IS_AF_DEMO();
    }

    private static void Log(string message, LoggerHelper.ELogLevel level, UnityEngine.Object context = null, bool writeEditorLog = true)
    {
        // Every line gets the "[LoggerHelper]" prefix and a millisecond timestamp ahead of the
        // level tag that the caller built.
        LoggerHelper.tempMsg = "[LoggerHelper]" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff") + message;
        // Only WARNING and ERROR get their own Unity calls. DEBUG, INFO, EXCEPT and CRITICAL all
        // go to Debug.Log. When a context object is given, it is passed along with the message.
        if (level != LoggerHelper.ELogLevel.WARNING)
        {
            if (level != LoggerHelper.ELogLevel.ERROR)
            {
                if (context == null)
                {
                    UnityEngine.Debug.Log(LoggerHelper.tempMsg);
                }
                else
                {
                    UnityEngine.Debug.Log(LoggerHelper.tempMsg, context);
                }
            }
            else
            {
                if (context == null)
                {
                    UnityEngine.Debug.LogError(LoggerHelper.tempMsg);
                }
                else
                {
                    UnityEngine.Debug.LogError(LoggerHelper.tempMsg, context);
                }
            }
        }
        else
        {
            if (context == null)
            {
                UnityEngine.Debug.LogWarning(LoggerHelper.tempMsg);
            }
            else
            {
                UnityEngine.Debug.LogWarning(LoggerHelper.tempMsg, context);
            }
        }
    }

    /// <summary>
    /// 致命的错误信息
    /// </summary>
    public static void Critical(object message, UnityEngine.Object context = null, bool isShowStack = false)
    {
        // The AND keeps only the CRITICAL bit, so the test passes only when that bit is set. With
        // the default mask, 63 & 32 = 32.
        if (32 == (int)(LoggerHelper.CurrentLogLevels & LoggerHelper.ELogLevel.CRITICAL))
        {
            // The full stack from GetStacksInfo is added after the newline only when isShowStack
            // is true. Otherwise an empty string leaves just the tag and the message.
            LoggerHelper.tempMsg = StringHelper.BuildString(new object[]
            {
                " [CRITICAL]: ",
                message,
                '\n',
                isShowStack ? LoggerHelper.GetStacksInfo() : ""
            });
            LoggerHelper.Log(LoggerHelper.tempMsg, LoggerHelper.ELogLevel.CRITICAL, context, true);
        }
    }
    /// <summary>
    /// 调试信息
    /// </summary>
    public static void Debug(object message, UnityEngine.Object context = null, bool isShowStack = false)
    {
        // Off the main thread, the message is queued in ThreadLogger as plain text and logged
        // again later from the main thread. The context and stack options are dropped on that
        // path, and the level mask is tested only when the message is replayed.
        if (!IsMainThread)
        {
            ThreadLogger.Debug(message.ToString());
            return;
        }
        if (1 == (int)(LoggerHelper.CurrentLogLevels & LoggerHelper.ELogLevel.DEBUG))
        {
            var objArry = new object[5];
            objArry[0] = " [DEBUG]: ";
            // Here the caller name comes before the message, whereas Critical and Error add stack
            // text after it.
            objArry[1] = isShowStack ? LoggerHelper.GetStackInfo() : "";
            objArry[2] = message;
            objArry[3] = " Index = ";
            // The counter is incremented before it is stored, so the first debug line shows Index
            // = 1.
            LoggerHelper.index ++;
            objArry[4] = LoggerHelper.index;

            LoggerHelper.Log(StringHelper.BuildString(objArry), LoggerHelper.ELogLevel.DEBUG, context, true);
        }
    }
    /// <summary>
    /// Debug message with the stack choice but no context object.
    /// </summary>
    public static void Debug(object message, bool isShowStack)
    {
        Debug(message, null, isShowStack);
    }
    /// <summary>
    /// 错误信息
    /// </summary>
    public static void Error(object message, UnityEngine.Object context = null, bool isShowStack = false)
    {
        // Off the main thread, the message is handed to ThreadLogger the same way as in Debug.
        if (!IsMainThread)
        {
            ThreadLogger.Error(message.ToString());
            return;
        }
        if (8 == (int)(LoggerHelper.CurrentLogLevels & LoggerHelper.ELogLevel.ERROR))
        {
            LoggerHelper.tempMsg = StringHelper.BuildString(new object[]
            {
                " [ERROR]: ",
                message,
                '\n',
                isShowStack ? LoggerHelper.GetStacksInfo() : ""
            });
            LoggerHelper.Log(LoggerHelper.tempMsg, LoggerHelper.ELogLevel.ERROR, context, true);
        }
    }
    /// <summary>
    /// 异常信息
    /// </summary>
    public static void Except(Exception ex, object message, UnityEngine.Object context = null)
    {
        if (16 == (int)(LoggerHelper.CurrentLogLevels & LoggerHelper.ELogLevel.EXCEPT))
        {
            // Walks down to the innermost exception so the reported stack trace is the one nearest
            // the original failure. The message text still comes from the outermost ex. Example: a
            // wrapper around a file error prints the wrapper's Message with the file error's
            // StackTrace.
            var innerestEx = ex;
            while (innerestEx.InnerException != null)
            {
                innerestEx = innerestEx.InnerException;
            }
            // This is logged with the CRITICAL level, so it reaches the console through Debug.Log
            // rather than LogError. A null message adds no blank line; any other message is
            // followed by a newline.
            LoggerHelper.Log(StringHelper.BuildString(new object[]
            {
                " [EXCEPT]: ",
                message == null ? "" : message + "\n",
                ex.Message,
                innerestEx.StackTrace
            }), LoggerHelper.ELogLevel.CRITICAL, context, true);
        }
    }
    /// <summary>
    /// 信息
    /// </summary>
    public static void Info(object message, UnityEngine.Object context = null, bool isShowStack = true)
    {
        // isShowStack defaults to true here, so each line names its caller unless the caller opts
        // out. There is no main-thread check.
        if (2 == (int)(LoggerHelper.CurrentLogLevels & LoggerHelper.ELogLevel.INFO))
        {
            LoggerHelper.Log(StringHelper.BuildString(new object[]
            {
                " [INFO]: ",
                isShowStack ? LoggerHelper.GetStackInfo() : "",
                message
            }), LoggerHelper.ELogLevel.INFO, context, true);
        }
    }
    /// <summary>
    /// 警告
    /// </summary>
    public static void Warning(object message, UnityEngine.Object context = null, bool isShowStack = true)
    {
        // Off the main thread, the message goes to ThreadLogger's warning queue, and the stack
        // lookup is skipped.
        if (!IsMainThread) { ThreadLogger.Warn(message.ToString());return; }
        if (4 == (int)(LoggerHelper.CurrentLogLevels & LoggerHelper.ELogLevel.WARNING))
        {
            LoggerHelper.Log(StringHelper.BuildString(new object[]
            {
                " [WARNING]: ",
                isShowStack ? LoggerHelper.GetStackInfo() : "",
                message
            }), LoggerHelper.ELogLevel.WARNING, context, true);
        }
    }
    /// <summary>
    /// Returns "file.Method(): " for the frame at frameidx, where this method is frame 0. An index
    /// past the end of the stack yields an empty string.
    /// </summary>
    private static string GetStackInfo(int frameidx)
    {
        var st = new System.Diagnostics.StackTrace(true);
        var sf = st.GetFrame(frameidx);
        if (sf == null)
        {
            return string.Empty;
        }
        var sfTmp = sf;
        var method = sfTmp.GetMethod();
        var fileName = sfTmp.GetFileName();
        return string.Format("{0}.{1}(): ", fileName, method.Name);
    }
    private static string GetStackInfo()
    {
        var st = new System.Diagnostics.StackTrace(true);
        // Frame 0 is this method and frame 1 is Debug, Info or Warning. When the stack has fewer
        // than three frames, the caller name is left out.
        var sf = st.GetFrame(2);
        if (sf == null)
        {
            return string.Empty;
        }
        // 上两级才是真实调用者
        var sfTmp = sf;
        var method = sfTmp.GetMethod();
        var fileName = sfTmp.GetFileName();
        // Uses the declaring type rather than the file name, unlike the overload above.
        return string.Format("{0}.{1}(): ", method.DeclaringType.ToString(), method.Name);
    }

    private static string GetStacksInfo()
    {
        var sb = new StringBuilder();
        var st = new StackTrace(true);
        StackFrame[] stArr = st.GetFrames();
        // Starts at 2 to skip this method and the public logging method, so the dump begins at the
        // code that asked for the log, with one frame per line.
        for (var i = 2; i < stArr.Length; i++)
        {
            sb.AppendLine(stArr[i].ToString());
        }
        return sb.ToString();
    }

    private static void OnLogMessageReceived(string message, string stackTrace, LogType type)
    {
        // LogType.Log, Assert and any type not listed are all treated as DEBUG.
        ELogLevel logLevel = ELogLevel.DEBUG;

        switch (type)
        {
            case LogType.Error:
                logLevel = ELogLevel.ERROR;
                break;
            case LogType.Log:
                logLevel = ELogLevel.DEBUG;
                break;
            case LogType.Warning:
                logLevel = ELogLevel.WARNING;
                break;
            case LogType.Assert:
                logLevel = ELogLevel.DEBUG;
                break;
            case LogType.Exception:
                logLevel = ELogLevel.EXCEPT;
                break;
        }
        // Passes only when the mapped level's bit is set. Example: with a mask of 55 (63 minus
        // ERROR 8), an Error is not written.
        if (logLevel == (CurrentLogLevels & logLevel))
        {
            tempMsg = StringHelper.BuildString(new object[]
            {
                " [SYS_", logLevel, "]: ",
                message,
                '\n',
                stackTrace
            });
            // The file is opened in append mode and closed again for every message, so earlier
            // content is kept and each line is written out before the call returns.
            using (StreamWriter outfile = new StreamWriter(outpath, true, Encoding.UTF8))
            {
                outfile.WriteLine(tempMsg);
            }
        }
    }
}
