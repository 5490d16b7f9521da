/*
 * Connects the game to the 2144 channel on Windows. Launch arguments are parsed into a string
 * dictionary. A token-login request built from them fills a second dictionary with account data,
 * and payment calls later read that data. InitSDK must run before OpenLogin, because the login
 * query is made from the parsed arguments, and a successful login must come before Call2144Pay,
 * which reads uid and callback_info from the login result. Payment is two requests chained through
 * callbacks: Call2144Pay asks a sign service for a signature, and its callback opens an in-game
 * browser on the pay page. All state is static and shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using AllaNor;
using SimpleWebBrowser;
using XLua;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Security.Cryptography;
using LitJson;

namespace GamePCSDK
{
    /// <summary>
    /// 2144渠道SDK接入管理类.
    /// </summary>
    [Hotfix]
    public class Interface2144sdk
    {
        /// <summary>
        /// Runs a command line through the Win32 WinExec call; the second argument is the window
        /// show mode, and ReleaseSDK uses it to start an outside program.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "WinExec")]
        public static extern int WinExec(string exeName, int operType);
        /// <summary>
        /// 启动参数字典;
        /// </summary>
        private static Dictionary<string, object> webargumentsDic = new Dictionary<string, object>();
        /// <summary>
        /// 启动参数字典;
        /// </summary>
        private static Dictionary<string, string> argumentsDic = new Dictionary<string, string>();
        /// <summary>
        /// Holds the winid launch argument after InitSDK, or an empty string when that argument was
        /// not given.
        /// </summary>
        private static string winid;
        // 登录接口地址
        private static string loginUrl = "https://game.flash.cn/client/fc-token-login?";
        // 支付接口地址
        private static string payUrl = "https://game.flash.cn/order/qrcode?";
        // 生成支付签名地址
        private static string getPaySignUrl = "http://pay.example/ah3/get_pay_sign.php?";
        /// <summary>
        /// Sent as gkey in the login, pay and sign requests.
        /// </summary>
        private static string gkey = "YOUR_GAME_KEY";
        private static string strPayKey = "YOUR_PAY_KEY";
        #region 属性和变量

        /// <summary>
        /// Stored by OpenLogin and invoked once the login response is handled: true on status 200,
        /// false on any other status or an empty response. A later OpenLogin call replaces it.
        /// </summary>
        private static Action<bool> mLoginCallback;

        /// <summary>
        /// 打开支付界面;
        /// </summary>
        private static GameObject mOpenPayPanel;
        /// <summary>
        /// 支付界面浏览器面板;
        /// </summary>
        private static WebBrowser mOpenPayWebBrowser;

        #endregion

        #region 打开登录界面
        /// <summary>
        /// 打开2144渠道SDK接入登入界面;
        /// </summary>
        public static void OpenLogin(Action<bool> loginCallback)
        {
            mLoginCallback = loginCallback;
            // The query is gkey followed by every launch argument as '&key=value', unescaped and
            // in dictionary order; for example the launch argument --token=abc adds '&token=abc'.
            string url = string.Format("{0}gkey={1}", loginUrl, gkey);
            foreach (KeyValuePair<string, string> it in argumentsDic)
            {
                url += "&" + it.Key + "=" + it.Value;
            }
            LoggerHelper.Debug("OpenLoginPanel---> url=" + url);
            // The response goes to http_get_login_call_back; the URL is passed as the callback
            // parameter, but that callback does not read it.
            Global.netload.LoadUrl(url, http_get_login_call_back, url);
        }
        private static void http_get_login_call_back(object retValue, object param)
        {
            // A null or non-string response becomes null here and takes the empty-response branch
            // below.
            string jsonStr = retValue as string;
            LoggerHelper.Debug("OpenLoginPanel---> http_get_login_call_back jsonStr===========" + jsonStr);
            if (!string.IsNullOrEmpty(jsonStr))
            {
                JsonData jsonData = JsonMapper.ToObject(jsonStr);
                int status = AFJsonUtil.GetIntSafe(jsonData, "status");
                string message = AFJsonUtil.GetStringSafe(jsonData, "message", "");
                JsonData jsonDataData = jsonData["data"];
                LoggerHelper.Error("OpenLoginPanel---> http_get_login_call_back--->status=" + status + "<---->msg=" + message + "<---->data=" + jsonData["data"]);

                // Only status 200 counts as a successful login.
                if (status == 200)
                {
                    // 登录成功
                    webargumentsDic["uid"] = AFJsonUtil.GetIntSafe(jsonDataData, "uid");
                    // uid, server_id, is_adult and vip_level are stored as ints and the others as
                    // strings, so readers such as GetUserID turn them back into text with
                    // ToString.
                    webargumentsDic["platform"] = AFJsonUtil.GetStringSafe(jsonDataData, "platform", "");
                    webargumentsDic["gkey"] = AFJsonUtil.GetStringSafe(jsonDataData, "gkey", "");
                    webargumentsDic["server_id"] = AFJsonUtil.GetIntSafe(jsonDataData, "server_id");
                    webargumentsDic["is_adult"] = AFJsonUtil.GetIntSafe(jsonDataData, "is_adult");
                    webargumentsDic["vip_level"] = AFJsonUtil.GetIntSafe(jsonDataData, "vip_level");
                    // callback_info is kept for Call2144Pay, which forwards it with the payment.
                    webargumentsDic["callback_info"] = AFJsonUtil.GetStringSafe(jsonDataData, "callback_info", "");
                    PrintWebTestValue();
                    if (mLoginCallback != null)
                    {
                        mLoginCallback(true);
                    }
                }
                else
                {
                    // 登录失败
                    TipParam tipP = new TipParam();
                    tipP.isSystemTip = true;
                    tipP.Width = 640;
                    tipP.Height = 360;
                    // The failure tip shows the numeric status as its title and the server message
                    // as its text; its single OK button quits the application.
                    tipP.Title = status.ToString();
                    tipP.Text = message;
                    tipP.TextPivot = UIWidget.Pivot.Center;
                    tipP.isOneButton = true;
                    tipP.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Sure");
                    tipP.MCallBack = LoginFailExitGame;
                    MsgDispatch.SendMsg((int)EM_UI_ID.UI_COMM_TIP, tipP);
                    if (mLoginCallback != null)
                    {
                        // The callback gets false right after the tip is dispatched, not when the
                        // player presses OK.
                        mLoginCallback(false);
                    }
                }
            }
            else
            {
                // 登录失败
                TipParam tipP = new TipParam();
                tipP.isSystemTip = true;
                tipP.Width = 640;
                tipP.Height = 360;
                // With no response body there is no server message, so the title and text come
                // from preloaded config strings.
                tipP.Title = AssetsManager._instance.GetPreLoadConfigConfig("Title_Tip");
                tipP.Text = AssetsManager._instance.GetPreLoadConfigConfig("Exit_Game");
                tipP.TextPivot = UIWidget.Pivot.Center;
                tipP.isOneButton = true;
                tipP.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Sure");
                tipP.MCallBack = LoginFailExitGame;
                MsgDispatch.SendMsg((int)EM_UI_ID.UI_COMM_TIP, tipP);
                if (mLoginCallback != null)
                {
                    mLoginCallback(false);
                }
            }
        }
        /// <summary>
        /// 登录失败 点确定 退出游戏.
        /// </summary>
        private static void LoginFailExitGame()
        {
            LoggerHelper.Debug("登录失败 点确定 退出游戏");
            // In a player build this ends the application; in the Unity editor it has no effect.
            Application.Quit();
        }
        public static void CloseLoginPanel()
        {

        }
        #region 打开支付界面
        /// <summary>
        /// 打开支付界面.
        /// </summary>
        /// <param name="info">info.</param>
        public static void OpenPayPanel(Web2144PayInfo info)
        {
            ClosePayPanel();
            string uid = info.uid;
            string sid = info.serverid;
            string callback_info = info.callback_info;
            // money must be an integer string: int.Parse throws FormatException for a value such
            // as '6.00' and OverflowException beyond int range; the parsed number is written back
            // into the URL, so '60' stays '60'.
            int cost = int.Parse(info.money);
            string device = info.product_name;
            string extra = info.ext;
            string sign = info.sign;
            // Values are inserted unescaped; sign is the value from the sign service, and
            // product_name comes from the ProductName argument of Call2144Pay.
            string url = string.Format("{0}gkey={1}&server_id={2}&uid={3}&money={4}&product_name={5}&ext={6}&callback_info={7}&sign={8}", payUrl, gkey, sid, uid, cost, device, extra, callback_info, sign);
            Debug.LogError("OpenPayPanel--->" + url);

            // Unity's bool conversion is false when the browser was never created or has been
            // destroyed, in which case a fresh prefab is loaded instead of reusing the old one.
            if (mOpenPayWebBrowser)
            {
                mOpenPayWebBrowser.gameObject.SetActive(true);
                // An existing browser is reactivated and sent to the new URL, so one browser
                // instance serves every later payment.
                mOpenPayWebBrowser.SendNavigateEvent(url);
            }
            else
            {
                // Loads the InworldBrowser prefab from a Resources folder; the cast gives null if
                // the asset is missing or is not a GameObject.
                mOpenPayPanel = UnityEngine.Object.Instantiate(Resources.Load("InworldBrowser")) as GameObject;

                mOpenPayWebBrowser = mOpenPayPanel.GetComponent<WebBrowser>();

                mOpenPayWebBrowser.Init(url);
            }
        }
        #endregion
        /// <summary>
        /// 关闭登录支付界面.
        /// </summary>
        public static void ClosePayPanel()
        {

        }

        #endregion
        #region 设置窗体前置
        /// <summary>
        /// Brings the game window to the front using the handle from InterfacePCsdk.GetProcessWnd;
        /// InitSDK calls it last.
        /// </summary>
        public static void SetWindowForward()
        {
            IntPtr hWnd = InterfacePCsdk.GetProcessWnd();
            Debug.LogError("SetWindowForward--->" + curMainwin + "<SetWindowForward>" + hWnd);
            SetForegroundWindow(hWnd);
        }
        #endregion
        /// <summary>
        /// Set from InitSDK's argument and, in this class, only read for logging.
        /// </summary>
        private static IntPtr curMainwin;
        /// <summary>
        /// User32 SetForegroundWindow, used by SetWindowForward.
        /// </summary>
        [DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
        //设置此窗体为活动窗体
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        #region 初始化SDK
        /// <summary>
        /// 初始化SDK;
        /// </summary>
        /// <param name="mainwin">游戏主窗体句柄</param>
        public static void InitSDK(IntPtr mainwin)
        {
            Debug.LogError(NetworkHelper.GetPlayerIp());
            string curStr = Environment.CommandLine;
            // Each argument is split at its first '=' only; arguments without '=' are skipped by
            // the length check.
            string[] argsStr = Environment.GetCommandLineArgs();
            curMainwin = mainwin;
            Debug.LogError("curMainwin--->" + curMainwin + "<mainwin>" + mainwin + "<-->" + curStr + "<-->" + argsStr.Length + "<-->" + IntPtr.Size);
            foreach (string it in argsStr)
            {
                // A limit of two parts keeps any later '=' in the value: --fcext=a=b gives key
                // fcext and value a=b.
                string[] paramsStr = it.Split(new char[] { '=' }, 2);
                if (paramsStr.Length > 1)
                {
                    // Replace removes every '--' in the key, not only the leading one.
                    string itKey = paramsStr[0].Replace("--", "");
                    string itValue = paramsStr[1];
                    // Dictionary.Add throws ArgumentException for a key already present, so a
                    // repeated argument or a second InitSDK call stops InitSDK here, before
                    // sdkInitSucceed is set.
                    argumentsDic.Add(itKey, itValue);
                }
            }
            winid = GetGameParamByKey("winid");

            PrintTestValue();
            // GamePC9151SDkHttpReportedManager checks this flag before sending any report.
            InterfacePCsdk.sdkInitSucceed = true;
            SetWindowForward();
        }
        #endregion
        #region 设置web页面传过来的参数
        /// <summary>
        /// 设置web页面传过来的参数.
        /// </summary>
        /// <param name="funs">funs.</param>
        public static bool SetWebParams(string[] funs)
        {
            return false;
        }
        #endregion
        #region 通过KEY获取某个参数值;可用于获取任意参数;
        /// <summary>
        /// 通过KEY获取某个参数值;可用于获取任意参数;
        /// </summary>
        /// <returns>The game parameter by key.</returns>
        /// <param name="chKey">Ch key.</param>
        public static object GetWebGameParamByKey(string chKey)
        {
            // The empty-string default lets callers call ToString without a null check; stored
            // values keep their own type, such as int for uid.
            object strRet = "";
            if (webargumentsDic.ContainsKey(chKey))
            {
                strRet = webargumentsDic[chKey];
                return strRet;
            }
            return strRet;
        }
        /// <summary>
        /// 通过KEY获取某个参数值;可用于获取任意参数;
        /// </summary>
        /// <returns>The game parameter by key.</returns>
        /// <param name="chKey">Ch key.</param>
        public static string GetGameParamByKey(string chKey)
        {
            // A missing key gives an empty string, never null.
            string strRet = "";
            if (argumentsDic.ContainsKey(chKey))
            {
                strRet = argumentsDic[chKey];
                return strRet;
            }
            return strRet;
        }
        #endregion


        #region 获取用户ID

        ///<summary>
        ///获取用户ID;
        ///</summary>
        public static string GetUserID()
        {
            // Before a successful login this returns an empty string.
            return GetWebGameParamByKey("uid").ToString();
        }

        #endregion

        #region 游戏退出告诉SDK
        ///通知SDK,游戏退出;
        public static int ReleaseSDK()
        {
            // The command line is the base directory, a backslash, the executable name and a JSON
            // argument whose quotes are backslash-escaped, so the launched program's argument
            // parsing receives {"type":1}.
            string appPath = AppDomain.CurrentDomain.BaseDirectory + @"\" + "dtxl_main.exe {\\\"type\\\":1}";
            Debug.LogError("ReleaseSDK=" + appPath);
            // Show mode 1 opens the program's window normally; ReleaseSDK returns 1 whatever
            // WinExec returns.
            WinExec(appPath, 1);
            return 1;
        }
        #endregion

        #region 测试用，打印从启动参数获取的各种值
        public static void PrintTestGetGameParam()
        {
        }

        public static void PrintTestValue()
        {
            foreach (KeyValuePair<string, string> it in argumentsDic)
            {
                Debug.Log("PrintTestValue--->key=" + it.Key + "<--->value=" + it.Value);
            }
        }

        private static void PrintWebTestValue ()
        {
            foreach (KeyValuePair<string, object> it in webargumentsDic)
            {
                Debug.Log("PrintWebTestValue--->key=" + it.Key + "<--->value=" + it.Value);
            }
        }
        #endregion

        #region 调起SDK支付;
        /// <summary>
        /// 调起SDK支付
        /// </summary>
        /// <param name="chUserID">用户ID</param>
        /// <param name="chSkey">用户名</param>
        /// <param name="chAmount">代币数</param>
        /// <param name="chRid">充值规则</param>
        /// <param name="chPid">产品Id</param>
        /// <param name="strExtscp">扩展数据</param>
        /// <param name="ProductName">游戏传全部父游戏名称;(用于报表统计)</param>
        /// <param name="ProductDesc">游戏传子游戏名称;(用于报表统计)</param>
        public static bool Call2144Pay(string chUserID, string chSkey, string chAmount, string chRid, string chPid, string strExtscp, string ProductName, string ProductDesc)
        {
            Debug.LogError("Call2144Pay---> chUserID=" + chUserID + "<--->chSkey=" + chSkey + "<--->chAmount=" + chAmount + "<--->chRid=" + chRid + "<--->strExtscp=" + strExtscp);
            string token = GetGameParamByKey("token");
            string source = GetGameParamByKey("source");
            string fcext = GetGameParamByKey("fcext");
            string fileparam = GetGameParamByKey("fileparam");
            // uid and callback_info come from the login result, so a successful OpenLogin must
            // come first; without it both are empty strings.
            string uid = GetWebGameParamByKey("uid").ToString();
            string serverid = config.serverThisID.ToString();
            string callback_info = GetWebGameParamByKey("callback_info").ToString();
            // The signature is the MD5 hex of serverid, uid, amount and a fixed salt, joined with
            // no separator; for server 3, uid 1001 and amount 60 the hashed text begins 3100160.
            string signStr = FileHelper.GetMD5HashHex(serverid + uid + chAmount + "YOUR_SIGN_SALT");
            // chSkey, chRid, chPid and ProductDesc are not sent in this request; ProductName only
            // travels in info to the pay URL.
            string url = string.Format("{0}gkey={1}&server_id={2}&uid={3}&money={4}&ext={5}&sign={6}", getPaySignUrl, gkey, serverid, uid, chAmount, strExtscp, signStr);

            LoggerHelper.Error("Call2144Pay--->url=" + url);

            // info carries the pay values across the asynchronous request; the sign callback adds
            // the returned sign and hands info to OpenPayPanel.
            Web2144PayInfo info = new Web2144PayInfo();
            info.getPaySignUrl = url;
            info.money = chAmount;
            info.product_name = ProductName;
            info.ext = strExtscp;
            info.uid = uid;
            info.serverid = serverid;
            info.callback_info = callback_info;
            
            Global.netload.LoadUrl(url, http_get_pay_sign_call_back, info);
            // Returns false in every case; the outcome appears later as the pay page or a failure
            // tip.
            return false;
        }
        private static void http_get_pay_sign_call_back(object retValue, object param)
        {
            string jsonStr = retValue as string;
            LoggerHelper.Error("Call2144Pay---> http_get_pay_sign_call_back jsonStr===========" + jsonStr);
            // An empty or non-string response ends with the log line only, and no tip is shown.
            if (!string.IsNullOrEmpty(jsonStr))
            {
                JsonData jsonData = JsonMapper.ToObject(jsonStr);
                // Success here is code 0, unlike the login response, which uses status 200.
                int code = AFJsonUtil.GetIntSafe(jsonData, "code");
                string msg = AFJsonUtil.GetStringSafe(jsonData, "msg", "");
                string sign = AFJsonUtil.GetStringSafe(jsonData, "sign", "");
                LoggerHelper.Error("Call2144Pay---> http_get_pay_sign_call_back--->code=" + code + "<---->msg=" + msg + "<---->sign=" + sign);
                if (code == 0)
                {
                    // 成功
                    Web2144PayInfo info = (Web2144PayInfo)param;
                    // param is the Web2144PayInfo that Call2144Pay passed to LoadUrl, so the cast
                    // matches.
                    info.sign = sign;
                    OpenPayPanel(info);
                }
                else
                {
                    TipParam tipP = new TipParam();
                    tipP.isSystemTip = true;
                    tipP.Width = 640;
                    tipP.Height = 360;
                    // The service message is used as both the title and the text of the tip.
                    tipP.Title = (msg).ToString();
                    tipP.Text = msg;
                    tipP.TextPivot = UIWidget.Pivot.Center;
                    tipP.isOneButton = true;
                    tipP.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Sure");
                    tipP.MCallBack = CallPayFail;
                    MsgDispatch.SendMsg((int)EM_UI_ID.UI_COMM_TIP, tipP);
                }
            }
        }
        private static void CallPayFail ()
        {

        }
        #endregion
    }
}
