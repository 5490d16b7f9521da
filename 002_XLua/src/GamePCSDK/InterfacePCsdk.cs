using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace GamePCSDK
{
    /// <summary>
    /// The desktop client's entry to its channel SDK: PCSdkType names the channel this build runs
    /// for, and each call is handed to that channel's class (Interface2144sdk, Interface360sdk,
    /// Interface9151sdk). Without a channel (None, Loacl) sign-in is a plain stand-in for the channel's
    /// sign-in service that signs in this device's account, so the game's own login can run; there is
    /// no payment: payment answers unpaid.
    /// </summary>
    public class InterfacePCsdk
    {
        public enum PCSdkTypeEnum
        {
            None = 0,
            Loacl,
            Pc2144SDk,
            Pc360SDk,
            Pc9151SDk,
            Other,
        }

        /// <summary>
        /// The channel of this build; None unless the build (or a test) sets another.
        /// </summary>
        public static PCSdkTypeEnum PCSdkType = PCSdkTypeEnum.None;

        /// <summary>
        /// Set by the channel's init once it has read what it needs.
        /// </summary>
        public static bool sdkInitSucceed;

        /// <summary>
        /// The 360 launch parameters (--key=value on the command line).
        /// </summary>
        private static Dictionary<string, string> arguments360Dic = new Dictionary<string, string>();

        public static void InitSDK()
        {
            switch (PCSdkType)
            {
                case PCSdkTypeEnum.Pc2144SDk:
                    Interface2144sdk.InitSDK(GetProcessWnd());
                    break;
                case PCSdkTypeEnum.Pc360SDk:
                    arguments360Dic.Clear();
                    foreach (string it in Environment.GetCommandLineArgs())
                    {
                        string[] paramsStr = it.Split(new char[] { '=' }, 2);
                        if (paramsStr.Length > 1)
                        {
                            arguments360Dic[paramsStr[0].Replace("--", "")] = paramsStr[1];
                        }
                    }
                    sdkInitSucceed = true;
                    break;
            }
        }

        /// <summary>
        /// Only the 2144 channel has a sign-in of its own; without a channel the device's account is
        /// signed in at once (true), and the other channels answer at once with false (not signed in).
        /// </summary>
        public static void OpenLogin(Action<bool> loginCallback)
        {
            if (PCSdkType == PCSdkTypeEnum.Pc2144SDk)
            {
                Interface2144sdk.OpenLogin(loginCallback);
                return;
            }
            if (loginCallback != null)
            {
                loginCallback(PCSdkType == PCSdkTypeEnum.None || PCSdkType == PCSdkTypeEnum.Loacl);
            }
        }

        /// <summary>
        /// Tells the channel the game is closing; 0 when there is no channel to tell.
        /// </summary>
        public static int ReleaseSDK()
        {
            if (PCSdkType == PCSdkTypeEnum.Pc2144SDk)
            {
                return Interface2144sdk.ReleaseSDK();
            }
            return 0;
        }

        /// <summary>
        /// The game's main window, IntPtr.Zero when the process has none.
        /// </summary>
        public static IntPtr GetProcessWnd()
        {
            using (Process process = Process.GetCurrentProcess())
            {
                return process.MainWindowHandle;
            }
        }

        public static string GetSDKUserID()
        {
            switch (PCSdkType)
            {
                case PCSdkTypeEnum.Pc2144SDk:
                    return Interface2144sdk.GetUserID();
                case PCSdkTypeEnum.Pc9151SDk:
                    return Interface9151sdk.GetGameParamByKey("uid");
                case PCSdkTypeEnum.None:
                case PCSdkTypeEnum.Loacl:
                    return UnityEngine.SystemInfo.deviceUniqueIdentifier;
            }
            return "";
        }

        public static string GetSDKServerID()
        {
            if (PCSdkType == PCSdkTypeEnum.Pc2144SDk)
            {
                return Interface2144sdk.GetWebGameParamByKey("server_id").ToString();
            }
            return "";
        }

        /// <summary>
        /// A 360 launch parameter; "" when it is missing or the channel is not 360.
        /// </summary>
        public static string Get360GameParamByKey(string chKey)
        {
            string strRet = "";
            if (PCSdkType == PCSdkTypeEnum.Pc360SDk && arguments360Dic.TryGetValue(chKey, out strRet))
            {
                return strRet;
            }
            return "";
        }

        /// <summary>
        /// Starts a payment through the channel. The answer is never "paid": the 2144 payment page
        /// reports through the server, and without a channel there is no payment at all.
        /// </summary>
        public static bool PcSdkCallPay(string chUserID, string chSkey, string chAmount, string chRid, string chPid, string strExtscp, string ProductName, string ProductDesc)
        {
            if (PCSdkType == PCSdkTypeEnum.Pc2144SDk)
            {
                return Interface2144sdk.Call2144Pay(chUserID, chSkey, chAmount, chRid, chPid, strExtscp, ProductName, ProductDesc);
            }
            return false;
        }

        /// <summary>
        /// Reports a log event to the channel; only 9151 takes them.
        /// </summary>
        public static void PcSendSDKLogDot(int dotType, Dictionary<string, string> paramsDic)
        {
            if (PCSdkType == PCSdkTypeEnum.Pc9151SDk)
            {
                GamePC9151SDkHttpReportedManager._instance.Send9151LogDot(dotType, paramsDic);
            }
        }
    }
}
