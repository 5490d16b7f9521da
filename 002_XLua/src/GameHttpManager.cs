/*
 * Runs client start-up. It reads the version, the asset lists, the channel settings and the
 * preload texts that ship with the app. It then asks the init endpoint for URLs, switches, package
 * data and server lists, downloads each changed asset file, applies a Lua patch and loads the
 * config database. Each step is a load whose callback starts the next step, so the local chain
 * (Init to InitCallback) and the update chain (Get_Http_InitInfo, parse, update list, downloads,
 * UpdateFinish, patch, config) must run in that order. State is shared through the global config
 * object, the AssetsManager dictionaries and this singleton's parsed JSON fields. Login opens only
 * after the dependency-bundle message arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AllaNor;
using static AllaNor.Loader;
using System;
using System.IO;
using GarteRel;
using System.Text;
using LitJson;


/// <summary>
///  http初始化，获取信息
///  1.maintain服务器的参数(除了在游戏里面切换会再使用)
///  2.MD5，暂时没有在使用
///  3.最新版本的资源列表byte数据
///  4.客户端接口URL和端口
///  5.公告信息数据(现在VX代表使用)
/// </summary>

public class GameHttpManager : MonoBehaviour
{
    /// <summary>
    /// ParseServerListInfo replaces this list as a whole on every parse of server_info, and it
    /// becomes null when parsing fails. It is static, so every caller sees the same list, and
    /// FindServer and FindRecommendServer read it.
    /// </summary>
    public static List<ServerInfo> ServerInfoList = new List<ServerInfo>();
    public List<int> roleServerIdList = new List<int>();
    /// <summary>
    /// Backing field for _instance. Awake does not assign it, so only the getter stores a component
    /// here.
    /// </summary>
    private static GameHttpManager instance = null;

    /// <summary>
    /// Init sets this, and it is invoked at the end of the local-file chain in
    /// Init_Local_Streaming_PreLoadConfig_File_Callback. Starting that chain without Init leaves it
    /// unset.
    /// </summary>
    private System.Action InitCallback;

    //init更新的一些变量申明
    private string default_url = "";//默认状态下访问的网址
    /// <summary>
    /// The endpoint that is actually queried: the first comma-separated part of the channel agent's
    /// init URL, or default_url when there is none. Every call to GetInitHttpUrl rewrites it.
    /// </summary>
    private string init_url = "";

    /// <summary>
    /// 当前服务器统计列表地址
    /// </summary>
    public string server_record_url = "";

    /// <summary>
    /// Json解析，先拆分成内层次的，要用的最后都保存到JsonData里面
    /// 这个相当于进来得到全部的Json
    /// </summary>
    public JsonData serverAllJson;

    /// <summary>
    /// Json解析后得到配置信息参数
    /// 保存到数据库表里
    /// </summary>
    public JsonData param_listJson;

    /// <summary>
    /// Json解析后得到客户端开关控制信息
    /// 要做成数据库表，方便服务器维护
    /// </summary>
    public JsonData switch_listJson;

    /// <summary>
    /// Json解析后得到服务器列表信息
    /// 保存到数据库表里
    /// </summary>
    public JsonData server_infoJson;

    /// <summary>
    /// Json解析后得到最新版本
    /// 保存到数据库表里
    /// </summary>
    public JsonData version_infoJson;

    /// <summary>
    /// Json解析后得到客户端安装包信息
    /// 保存到数据库表里
    /// </summary>
    public JsonData package_infoJson;

    /// <summary>
    /// Json解析后得到当前客户端最新的版本信息
    /// 先待定，保存在数据库表，还是Json文件里
    /// </summary>
    public JsonData assets_infoJson;

    /// <summary>
    /// Json解析后得到充值信息
    /// 保存到数据库表里
    /// </summary>
    public JsonData pay_infoJson;

    /// <summary>
    /// Set from the ToString of the top-level merge_spid node. It keeps its previous value when a
    /// response lacks that key.
    /// </summary>
    public string merge_spid;

    /// <summary>
    /// The raw page_server_info array. serverPageDic is its parsed form, and ParseServerArea fills
    /// that form with servers.
    /// </summary>
    public JsonData page_server_infoJson;

    /// <summary>
    /// The server-side asset version chosen by CheckAssetsVersionUpdate. It picks the update list
    /// URL and becomes config.assetsVersion in UpdateFinish.
    /// </summary>
    private string phpAssetsVersion = "";

    /// <summary>
    /// A byte count summed by AssetsManager over needDown. It is shown in MB in the confirm dialog
    /// and, with CurrentUpdateSize, in the progress text.
    /// </summary>
    public long TotalUpdateSize = 0;// 要更新的总大小
    /// <summary>
    /// Grows by each saved file's size s, and only after that file's hash check has passed.
    /// </summary>
    public long CurrentUpdateSize = 0;// 当前的进度大小

    /// <summary>
    /// A first-in, first-out queue. CheckAssetsUpdate fills it and NetLoadAsset removes the head
    /// entry each time it starts a new file, so files download one after another.
    /// </summary>
    private List<UnpackAssetsData> needDown = new List<UnpackAssetsData>();//需要下载的文件
    /// <summary>
    /// Counts consecutive failed attempts of the current file. Its parity picks the base URL in
    /// NetLoadAsset, and it is compared with update_retry_times_max before the user is asked.
    /// </summary>
    private int update_retry_times = 0;
    /// <summary>
    /// With 4, failures 1 to 4 of one file retry on their own; the fifth (5 &gt; 4) opens the retry
    /// dialog instead.
    /// </summary>
    private int update_retry_times_max = 4;
    /// <summary>
    /// Built by ParsePackageInfo from version_info.package_info. It is null when parsing threw.
    /// </summary>
    public GamePackageInfo packageInfo;

    /// <summary>
    /// Maps page name to page. It is cleared and rebuilt on every ParseHttpInitJson before servers
    /// are assigned, so each page holds only servers from the latest response.
    /// </summary>
    public Dictionary<string, ServerPageData> serverPageDic = new Dictionary<string, ServerPageData>();

    //很重要，用于正确复制资源，在子线程的回调中也要保存此变量，回调后再Save
    private string assetsUnpack = "";

    /// <summary>
    /// Counts saved files. AssetsUpdateComplete ends the update when this count reaches
    /// maxAssetsCount.
    /// </summary>
    private int curerntUpdateAssetsCount = 0;//当前更新资源块数(一个资源块计数一次)
    /// <summary>
    /// The number of files queued by the latest CheckAssetsUpdate.
    /// </summary>
    private int maxAssetsCount = 0;//资源块最大值

    /// <summary>
    /// Init Instance
    /// </summary>
    public static GameHttpManager _instance
    {
        get
        {
            // Lazy creation. The first access makes a GameObject named GameHttpManager with this
            // component, so Awake runs and registers the dependency listener at that moment.
            if (null == instance)
            {
                LoggerHelper.Debug("GameHttpManager Instance", null, false);
                GameObject go = new GameObject("GameHttpManager");
                instance = go.AddComponent<GameHttpManager>();
            }
            return instance;
        }
    }

    //Awake方法是在脚本实例化的时候调用
    void Awake()
    {
        LoggerHelper.Debug("GameTimeWatchLog-->GameHttpManager Awake!");
        GameTimeWatchLog.GameUpdateLoadWatchStart();

        // This listener is the only entry into LoadDepeAbCallback and so into OpenLogin. OnDestroy
        // removes it so a destroyed component is never called back.
        MsgDispatch.AddListener(LocalMsgType.UPDATE_LOAD_DEP_COMPLETE, LoadDepeAbCallback);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(LocalMsgType.UPDATE_LOAD_DEP_COMPLETE, LoadDepeAbCallback);
    }
    #region 旧资源的1个方法 已废弃
    public void Init(System.Action initCallback)
    {
        // Stored before any load starts, so the last callback of the chain can reach it.
        InitCallback = initCallback;
        //1先从小包streamingassets 取到版本信息
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法Init0 开始");
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法Init1 Init_Local_Version");
        // Starts the callback chain: version file, then streaming list, then the optional OBB
        // list, channel config and preload config, and finally InitCallback.
        Init_Local_Version();
        //2读取本地缓存保存在沙盒的资源信息
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法Init2 GetAssetsLocalCacheFile");
        // Reads the sandbox cache list by direct file read rather than a callback, so it does not
        // wait for the chain started above.
        GetAssetsLocalCacheFile();//读取资源文件

        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法Init3 结束");
    }
    #endregion
    private string GetInitHttpUrl()
    {
        // Fallback URL built from GetDomainName and the channel. GetDomainName may set
        // config.useHttps, which is set again below from init_url.
        default_url = StringHelper.BuildStringFormat(
    "http://cls.{0}/{1}/query.php",
    GameHttpManager.GetDomainName(),
    GameSdkManager._instance.GetChannel());

        // Demo builds use a fixed URL instead. The demo flag is set in the channel config
        // callback, so the local-file chain has to finish first for this choice to reflect the
        // bundled settings.
        if (GameConfigManager.IS_AF_DEMO())
        {
            default_url = "http://192.168.0.2/serverList-k7.php";
        }
        // The channel setting may hold two parts, "X,Y". X is the init endpoint used here, and Y
        // is the domain read by GetDomainName.
        string url = Zenvetec.ChannelAgent.GetInitUrl();
        if (string.IsNullOrEmpty(url))
        {
            url = "";
            init_url = default_url;
            url = "";
            LoggerHelper.Warning("使用默认HTTP地址-->" + default_url);
        }

        // When the split yields no parts the default URL is used; otherwise the first part is
        // taken as it stands.
        string[] datas = StringHelper.SplitString(url, ',');
        if (datas.Length == 0)
        {
            init_url = default_url;
        }
        else
        {
            init_url = datas[0];
        }
        // The scheme is detected by substring: any init_url containing "https" turns
        // config.useHttps on.
        if (init_url.Contains("https"))
        {
            config.useHttps = true;
        }
        else
        {
            config.useHttps = false;
        }

        // Copies the current asset version into baseAssetsVersion before a later UpdateFinish
        // replaces config.assetsVersion.
        config.baseAssetsVersion = config.assetsVersion;
        string channel = GameSdkManager._instance.GetChannel();
        string version = Zenvetec.DeviceTool.GetVersion();
        string assetsVersion = config.assetsVersion;
        string uuid = Zenvetec.DeviceTool.GetDeviceID();

        string os = GameConfigManager.GetOs();

        // The query carries channel, app version, current asset version, device id and OS, all
        // inserted by string.Format.
        string requestUrl = string.Format("{0}?plat={1}&pkg={2}&asset={3}&device={4}&os={5}", init_url, channel, version, assetsVersion, uuid, os);
        LoggerHelper.Debug("http初始化地址-->" + requestUrl);

        return requestUrl;
    }
    public static string GetDomainName()
    {
        // A non-empty stored domain is returned at once. An empty one is worked out again on every
        // call.
        if (string.IsNullOrEmpty(config.configDomainName))
        {
            //配置里面如果有域名就用域名.
            string[] datas = StringHelper.SplitString(Zenvetec.ChannelAgent.GetInitUrl(), ',');
            // Only a second comma-separated part counts as a domain. With a single part the domain
            // becomes empty.
            if (datas.Length > 1)
            {
                config.configDomainName = datas[1];
                if (datas[0].Contains("https"))
                {
                    config.useHttps = true;
                }
                else
                {
                    config.useHttps = false;
                }
                Debug.Log("当前使用配置的域名！");
            }
            else
            {
                config.configDomainName = "";
                Debug.Log("当前使用默认的域名！");
            }
        }
        return config.configDomainName;
    }
    #region 读取本地小包资源文件streamingassets_version_json.txt
    private void Init_Local_Version()
    {
        // The version file ships with the app. Its URL is also passed as the callback parameter.
        string assetsVersionPath = AssetsManager._instance.GetVersionLocalUrl();
        LoggerHelper.Debug("本地资源版本号地址:" + assetsVersionPath);
        Global.netload.LoadUrl(assetsVersionPath, Init_Local_Version_Callback, assetsVersionPath);
    }
    void Init_Local_Version_Callback(object retValue, object param)
    {
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法Init_Local_Version_Callback (Init_Local_Version完成回调)");
        string content = retValue as string;
        string assetsVersionPath = param as string;
        // An empty or failed read keeps the existing config.assetsVersion and only logs. The chain
        // continues either way.
        if (!string.IsNullOrEmpty(content))
        {
            if (!string.IsNullOrEmpty(assetsVersionPath))
            {
                LoggerHelper.Debug("本地资源版本号内容----------->>:" + content);
                config.assetsVersion = content;
            }
            LoggerHelper.Debug("本地资源版本号:" + config.assetsVersion);
        }
        else
        {
            LoggerHelper.Error("Local_Version_File is null!");
        }

        // The next link of the local chain, reached whether or not the version file was read.
        GetAssetsStreamingLocalFile();
    }
    #endregion
    #region UI打开控制条件
    //是否强制打开网络监测提示
    public bool CheckIsOpenLoadingProgress()
    {
        // Returns true only when update_assets is on and hide_loading is off. Before init data is
        // parsed, both read false, so the result is false.
        if (!GetPHPSwitchListState("update_assets"))
        {
            return false;
        }
        if (GetPHPSwitchListState("hide_loading"))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// 是否正在审核
    /// </summary>
    public bool CheckIsIosAuditing()
    {
        // Reads the audit_version switch, which is false until init data has been parsed.
        return GetPHPSwitchListState("audit_version");
    }

    public bool CheckIosAuditShowConfirm()
    {
        // The confirm and percent sub-switches count only while audit_version is on.
        if (!CheckIsIosAuditing())
        {
            return false;
        }
        return GetPHPSwitchListState("audit_version_confirm");
    }

    public bool CheckIosAuditShowPercent()
    {
        if (!CheckIsIosAuditing())
        {
            return false;
        }
        return GetPHPSwitchListState("audit_version_percent");
    }
    #endregion
    /// <summary>
    /// 根据init_url发送Post请求，获取php初始化数据：maintain, 客户端控制开关, 资源版本, 服务器列表信息, 安装包信息, 云充值信息, 更新地址, 客户端端口
    /// </summary>
    public void Get_Http_InitInfo()
    {
        LoggerHelper.Debug("Get_Http_InitInfo 发送PHP初始化消息！");

        // The report is paired: ReportedFirstPHPLogEnd is sent only after a successful parse in
        // the callback.
        GameHttpReportedManager._instance.ReportedFirstPHPLogBegin();

        string requestUrl = GetInitHttpUrl();
        Global.netload.LoadUrl(requestUrl, Http_InitInfo_Callback, null);
    }

    void Http_InitInfo_Callback(object retValue, object param)
    {

        string jsonStr = retValue as string;
        // A body starting with "HttpError:" is handled inside CheckPHPIsFaile with a retry dialog,
        // and processing stops here.
        if (CheckPHPIsFaile(jsonStr))
        {
            return;
        }
        if (!string.IsNullOrEmpty(jsonStr))
        {
            // A parse failure and an empty body both show a retry dialog that reruns this whole
            // request, building the URL afresh.
            if (ParseHttpInitJson(jsonStr))
            {
                GameHttpReportedManager._instance.ReportedFirstPHPLogEnd();
                // Goes on to the package and asset version checks and the update list.
                HttpInitSucceed();
            }
            else
            {
                LoggerHelper.Error("Http_InitInfo_Callback retValue parse failed!   jsonStr: " + jsonStr);
                TipParam param1 = new TipParam();
                param1.isSystemTip = true;
                param1.Width = 640;
                param1.Height = 360;
                param1.Title = AssetsManager._instance.GetPreLoadConfigConfig("Network_Error");
                param1.Text = AssetsManager._instance.GetPreLoadConfigConfig("Server_List_Data_Format_Error");
                param1.TextPivot = UIWidget.Pivot.Center;
                param1.isOneButton = true;
                param1.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Retry");
                param1.MCallBack = R_Get_Http_InitInfo;
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param1, false);
            }
        }
        else
        {
            LoggerHelper.Error("Http_InitInfo_Callback retValue is null!");
            TipParam param1 = new TipParam();
            param1.isSystemTip = true;
            param1.Width = 640;
            param1.Height = 360;
            param1.Title = AssetsManager._instance.GetPreLoadConfigConfig("Network_Error");
            param1.Text = AssetsManager._instance.GetPreLoadConfigConfig("Failed_To_Get_Server_List");
            param1.TextPivot = UIWidget.Pivot.Center;
            param1.isOneButton = true;
            param1.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Retry");
            param1.MCallBack = R_Get_Http_InitInfo;
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param1, false);
        }
    }
    void R_Get_Http_InitInfo()
    {
        Get_Http_InitInfo();
    }

    /// <summary>
    /// 解析php初始化数据，把数据保存在相应类参数里
    /// </summary>
    bool ParseHttpInitJson(string jsonStr)
    {
        try
        {
            // Every section is cleared first, so a key missing from this response reads as null
            // instead of keeping an earlier value.
            serverAllJson = null;
            param_listJson = null;
            switch_listJson = null;
            server_infoJson = null;
            version_infoJson = null;
            package_infoJson = null;
            assets_infoJson = null;
            pay_infoJson = null;
            page_server_infoJson = null;

            // LitJson parses the text; malformed input throws into the catch, which logs and
            // returns false.
            serverAllJson = JsonMapper.ToObject(jsonStr);
            if (serverAllJson != null)
            {
                if (JsonCastHelper.JsonDataContainsKey(serverAllJson, "param_list"))
                {
                    param_listJson = serverAllJson["param_list"];
                    // update_url is the download base used by NetLoadAsset. update_url2 is the
                    // alternate base used on odd retry counts.
                    config.assetsURL = JsonCastHelper.JsonDataGetString(param_listJson, "update_url");
                    if (GameConfigManager.IS_AF_DEMO())
                    {
                        string preDomainPath = AssetsManager._instance.GetPreLoadConfigConfig("assetsURL");
                        if (!string.IsNullOrEmpty(preDomainPath))
                        {
                            // In demo builds, the "/v1/" segment of the update URL is replaced by
                            // the preload assetsURL value when that value is non-empty.
                            config.assetsURL = config.assetsURL.Replace("/v1/", preDomainPath);
                        }
                    }
                    config.assetsURL2 = JsonCastHelper.JsonDataGetString(param_listJson, "update_url2");
                    config.serverVerify = JsonCastHelper.JsonDataGetString(param_listJson, "verify_url");
                    config.giftFetchUrl = JsonCastHelper.JsonDataGetString(param_listJson, "gift_fetch_url");
                    config.logReportUrl = JsonCastHelper.JsonDataGetString(param_listJson, "report_url");
                    config.event_url = JsonCastHelper.JsonDataGetString(param_listJson, "event_url");
                    config.webPay_Url = JsonCastHelper.JsonDataGetString(param_listJson, "webpay_url");
                    config.noticeQueryUrl = JsonCastHelper.JsonDataGetString(param_listJson, "notice_query_url");
                    config.gmReportUrl = JsonCastHelper.JsonDataGetString(param_listJson, "gm_report_url");
                    config.gmActUrl = JsonCastHelper.JsonDataGetString(param_listJson, "gm_issue_url");
                    config.uploadUrl = JsonCastHelper.JsonDataGetString(param_listJson, "upload_url");
                    config.rank_info_url = JsonCastHelper.JsonDataGetString(param_listJson, "rank_info_url");
                    // Runs after all param_list URLs have been stored in config.
                    GameConfigManager.SetServerPath();
                    if (!string.IsNullOrEmpty(config.gmActUrl))
                    {
                        // The three GM URLs are built by plain concatenation of gm_issue_url and a
                        // suffix.
                        config.gmActIssueUrl = config.gmActUrl + "gm_issue";
                        config.gmActIssueDelUrl = config.gmActUrl + "gm_issue_del";
                        config.gmActIssueLinkUrl = config.gmActUrl + "gm_link";
                    }
                    // switch_list sits inside param_list. Without it, switch_listJson stays null
                    // and every switch reads false.
                    if (JsonCastHelper.JsonDataContainsKey(param_listJson, "switch_list"))
                    {
                        switch_listJson = param_listJson["switch_list"];
                    }
                }

                // Pages must be parsed before server_info, because ParseServerArea adds each
                // server to the page whose id range contains it.
                serverPageDic.Clear();
                if (JsonCastHelper.JsonDataContainsKey(serverAllJson, "page_server_info"))
                {
                    page_server_infoJson = serverAllJson["page_server_info"];
                    for (int i = 0; i < page_server_infoJson.Count; i++)
                    {
                        JsonData item = page_server_infoJson[i];
                        string pageName = AFJsonUtil.GetStringSafe(item, "page_name");
                        int startId = AFJsonUtil.GetIntSafe(item, "start_id");
                        int endId = AFJsonUtil.GetIntSafe(item, "end_id");
                        ServerPageData pageData = new ServerPageData();
                        pageData.pageName = pageName;
                        pageData.startId = startId;
                        pageData.endId = endId;
                        // When page names repeat, the first page is kept.
                        if (!serverPageDic.ContainsKey(pageName))
                        {
                            serverPageDic.Add(pageName, pageData);
                        }
                    }
                }

                // pay_info and server_record_url are read from param_list, not from the top level.
                if (JsonCastHelper.JsonDataContainsKey(param_listJson, "pay_info"))
                {
                    pay_infoJson = param_listJson["pay_info"];
                }

                if (JsonCastHelper.JsonDataContainsKey(param_listJson, "server_record_url"))
                {
                    server_record_url = AFJsonUtil.GetStringSafe(param_listJson, "server_record_url");
                }

                if (JsonCastHelper.JsonDataContainsKey(serverAllJson, "server_info"))
                {
                    server_infoJson = serverAllJson["server_info"];
                    // A server_info key that fails to parse fails the whole init parse; a missing
                    // key does not.
                    if (server_infoJson == null || ParseServerListInfo() == false)
                    {
                        return false;
                    }
                }
                if (JsonCastHelper.JsonDataContainsKey(serverAllJson, "version_info"))
                {
                    version_infoJson = serverAllJson["version_info"];
                    if (JsonCastHelper.JsonDataContainsKey(version_infoJson, "assets_info"))
                    {
                        assets_infoJson = version_infoJson["assets_info"];
                        string version = JsonCastHelper.JsonDataGetString(assets_infoJson, "version");
                        // The server's asset version chooses the cache directory before any
                        // download starts.
                        AssetsManager._instance.SetAssetsCacheDir(version);
                    }
                    if (JsonCastHelper.JsonDataContainsKey(version_infoJson, "package_info"))
                    {
                        package_infoJson = version_infoJson["package_info"];
                        // As with server_info, a package_info that fails to parse fails the whole
                        // parse.
                        if (package_infoJson == null || ParsePackageInfoInfo() == false)
                        {
                            return false;
                        }
                    }
                }
                if (JsonCastHelper.JsonDataContainsKey(serverAllJson, "merge_spid"))
                {
                    merge_spid = serverAllJson["merge_spid"].ToString();
                }

                // Reached only after every present section has parsed. An exception earlier goes
                // to the catch and leaves the sections partly set.
                GameConfigManager.SaveLoaderPath();

                return true;
            }
            else
            {
                LoggerHelper.Error("serverAllJson is null!    \n" + jsonStr);
                return false;
            }

        }
        catch (Exception ex)
        {
            LoggerHelper.Error(ex.Message + "\n" + jsonStr);
            return false;
        }

    }

    /// <summary>
    /// Returns true when the body was a server error message and a dialog has been shown. Null,
    /// empty and normal bodies return false, so the caller handles them.
    /// </summary>
    public bool CheckPHPIsFaile(string jsonStr)
    {
        if (!string.IsNullOrEmpty(jsonStr))
        {
            LoggerHelper.Debug(jsonStr);
            if (jsonStr.StartsWith("HttpError:"))
            {
                TipParam param1 = new TipParam();
                param1.isSystemTip = true;
                param1.Width = 640;
                param1.Height = 360;
                param1.Title = AssetsManager._instance.GetPreLoadConfigConfig("Title_Tip");
                // The prefix is stripped and the rest is shown as the message. The button reruns
                // Get_Http_InitInfo.
                param1.Text = jsonStr.Replace("HttpError:", "");
                param1.TextPivot = UIWidget.Pivot.Center;
                param1.TextFontSize = 36;
                param1.isOneButton = true;
                param1.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Retry");
                param1.MCallBack = R_Get_Http_InitInfo;
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param1, false);

                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A missing switch list and a missing key both give false, so an absent switch means off.
    /// </summary>
    public bool GetPHPSwitchListState(string key)
    {
        if (switch_listJson != null)
        {
            if (JsonCastHelper.JsonDataContainsKey(switch_listJson, key))
            {
                return JsonCastHelper.JsonDataGetBool(switch_listJson, key);
            }
        }
        return false;
    }
    /// <summary>
    /// 判断游戏包的最新版本，之后提示玩家有新版本更新
    /// </summary>
    public bool CheckVersion(string currentVersion, string serverVersion)
    {
        Debug.Log("Check---->CheckVersion-->currentVersion:" + currentVersion + "    serverVersion:" + serverVersion);
        // Text that is not a number parses to 0. The method returns true only when the server
        // number is strictly greater: 123 vs 124 gives true, 124 vs 124 gives false.
        int currentV = 0;
        int.TryParse(currentVersion, out currentV);
        int serverV = 0;
        int.TryParse(serverVersion, out serverV);

        if (currentV > serverV)
        {
            Debug.Log("Check---->版本1高于版本2");
            return false;
        }
        else if (currentV < serverV)
        {
            Debug.Log("Check---->版本1低于版本2");
            return true;
        }
        else
        {
            Debug.Log("Check---->版本1等于版本2");
            return false;
        }
    }

    /// <summary>
    /// 比较当前资源版本与服务器上资源版本
    /// </summary>
    /// <param name="currentVersion"></param>
    /// <param name="serverVersion"></param>
    /// <returns>true为不一样, 需要更新; false为一样, 不需要更新</returns>
    public bool CheckAssetsVersion(string currentVersion, string serverVersion)
    {
        // Any difference counts, including a server version lower than the local one: "105" vs
        // "104" still returns true.
        string current = currentVersion.ToString();
        string server = serverVersion.ToString();
        Debug.Log("Check---->CheckAssetsVersion -->currentVersion:" + current + "<-->serverVersion:" + server + "<-->");
        if (current != server)
        {
            Debug.Log("Check---->需要更新游戏资源!");
            return true;
        }
        return false;
    }

    /// <summary>
    /// 比较当前资源版本与服务器上资源版本 通过verify返回的版本号
    /// </summary>
    public bool CheckResVersionUpdateByVerifyLogin(string _serverVersion)
    {
        if (switch_listJson != null)
        {
            // The check and the dialog run only when the switch list exists and update_assets is
            // on.
            Debug.Log(string.Format("Check---->CheckResVersionUpdate:{0}-->{1}", GetPHPSwitchListState("update_assets"), _serverVersion));

            if (GetPHPSwitchListState("update_assets"))
            {
                if (!String.IsNullOrEmpty(_serverVersion))
                {
                    if (CheckAssetsVersion(config.assetsVersion, _serverVersion))
                    {
                        string message_res = AssetsManager._instance.GetPreLoadConfigConfig("Download_Res");
                        TipParam param = new TipParam();
                        param.isSystemTip = true;
                        param.Width = 640;
                        param.Height = 360;
                        param.Title = AssetsManager._instance.GetPreLoadConfigConfig("Version_Update");
                        param.Text = message_res;
                        param.TextPivot = UIWidget.Pivot.Center;
                        param.isOneButton = true;
                        param.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Sure");
                        // The dialog's only button quits the app. The caller receives true so it
                        // can stop its own flow.
                        param.MCallBack = delegate ()
                        {
                            Application.Quit();
                        };
                        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public bool CheckApkVersionUpdateByVerifyLogin(string _serverVersion)
    {
        string GameVersion = Zenvetec.DeviceTool.GetVersion();

        if (switch_listJson != null)
        {
            Debug.Log("Check---->CheckApkVersionUpdate" + GetPHPSwitchListState("update_package"));
            if (GetPHPSwitchListState("update_package"))
            {
                // An empty server version becomes "0". A local version that parses to 0 or more is
                // never older than that, so no dialog is shown.
                if (_serverVersion == "")
                {
                    _serverVersion = "0";
                }
                Debug.Log("Check---->CheckApkVersionUpdate 111111111111111111");
                {
                    // Dots are removed before comparing, so "1.2.3" becomes 123 and "1.2.4"
                    // becomes 124, and the dialog shows.
                    string localVersion = GameVersion.Replace(".", "");
                    string serverVer = _serverVersion.Replace(".", "");
                    if (CheckVersion(localVersion, serverVer))
                    {
                        Debug.Log("Check---->CheckApkVersionUpdate 22222222222222222222222");

                        string message_loder = AssetsManager._instance.GetPreLoadConfigConfig("Download_Game");
                        TipParam param = new TipParam();
                        param.isSystemTip = true;
                        param.Width = 640;
                        param.Height = 360;
                        param.Title = AssetsManager._instance.GetPreLoadConfigConfig("Version_Update");
                        param.Text = message_loder;
                        param.TextPivot = UIWidget.Pivot.Center;
                        param.isOneButton = true;
                        // Both branches set the Download label and open packageInfo.url when
                        // clicked.
                        if (GetPHPSwitchListState("update_package_external"))
                        {
                            param.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Download");
                            param.MCallBack = delegate ()
                            {
                                Application.OpenURL(packageInfo.url);
                            };
                        }
                        else
                        {
                            param.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Download");
                            param.MCallBack = delegate ()
                            {
                                Application.OpenURL(packageInfo.url);
                            };

                        }
                        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
                        return true;
                    }
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Reads packageInfo from the init response, so ParseHttpInitJson must have succeeded first.
    /// The dialog text is the server's msg field.
    /// </summary>
    private bool CheckApkVersionUpdate()
    {
        string GameVersion = Zenvetec.DeviceTool.GetVersion();

        if (switch_listJson != null)
        {
            if (GetPHPSwitchListState("update_package"))
            {
                string serverVersion = packageInfo.version;
                // updateUrl is captured when the check runs. The non-external button opens this
                // copy, while the external button reads packageInfo.url when clicked.
                string updateUrl = packageInfo.url;
                {
                    string localVersion = GameVersion.Replace(".", "");
                    string serverVer = serverVersion.Replace(".", "");
                    if (CheckVersion(localVersion, serverVer))
                    {
                        string message_loder = packageInfo.msg;
                        TipParam param = new TipParam();
                        param.isSystemTip = true;
                        param.Width = 640;
                        param.Height = 360;
                        param.Title = AssetsManager._instance.GetPreLoadConfigConfig("Version_Update");
                        param.Text = message_loder;
                        param.TextPivot = UIWidget.Pivot.Center;
                        param.isOneButton = true;

                        if (GetPHPSwitchListState("update_package_external"))
                        {
                            param.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Download");
                            param.MCallBack = delegate ()
                            {
                                Application.OpenURL(packageInfo.url);
                            };
                        }
                        else
                        {

                            param.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Download");
                            param.MCallBack = delegate ()
                            {
                                Application.OpenURL(updateUrl);
                            };

                        }
                        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
                        return true;
                    }
                }
            }
        }
        return false;
    }

    private bool CheckAssetsVersionUpdate()
    {

        // Without a switch list the method returns false and leaves phpAssetsVersion unchanged.
        if (switch_listJson != null)
        {
            MsgDispatch.SendMsg(LocalMsgType.UPDATE_LOADING_TIP, AssetsManager._instance.GetPreLoadConfigConfig("Check_Local_Res_Ing"), false);
            bool result = false;
            result = GetPHPSwitchListState("update_assets");
            //服务器最新的资源地址
            string serverAssetsUrl = config.assetsURL;
            // Falls back to the local version when the response has no assets_info, so
            // UpdateFinish later writes the same version back.
            phpAssetsVersion = config.assetsVersion;
            if (assets_infoJson != null)
            {
                phpAssetsVersion = JsonCastHelper.JsonDataGetString(assets_infoJson, "version");
            }
            if (result)
            {
                Debug.Log(string.Format("Check---->CheckAssetsVersionUpdate:{0}-->{1}", result, phpAssetsVersion));
                // True needs three things: updates on, differing versions and a non-empty update
                // URL. HttpInitSucceed fetches the list in either case, so this result only
                // changes its logging.
                if (CheckAssetsVersion(config.assetsVersion, phpAssetsVersion))
                {
                    if (!string.IsNullOrEmpty(serverAssetsUrl))
                    {
                        LoggerHelper.Debug("需要更新资源! update_assets is true! url=" + serverAssetsUrl);
                        return true;
                    }
                    else
                    {
                        LoggerHelper.Debug("不用更新资源! update_url is null!");
                        return false;
                    }
                }
                else
                {
                    LoggerHelper.Debug("不用更新资源! 是最新版本!" + config.assetsVersion + "   " + phpAssetsVersion);

                    return false;
                }
            }
            else
            {
                LoggerHelper.Debug("不用更新资源! update_assets is false!");
                return false;
            }
        }
        else
        {
            LoggerHelper.Debug("不用更新资源! switch_listJson is null!");
            return false;
        }
    }
    void Get_Http_AssetsUpdateFile()
    {
        // The list URL depends on phpAssetsVersion, so CheckAssetsVersionUpdate must run before
        // this.
        string server_assetsJsonurl = AssetsManager._instance.GetAssetsUpdateUrl(phpAssetsVersion);
        LoggerHelper.Debug("去服务器获取最新的资源更新列表! 服务器资源版本地址:" + server_assetsJsonurl);
        Global.netload.LoadUrl(server_assetsJsonurl, Http_AssetsUpdateFile_Callback);
    }
    void Http_AssetsUpdateFile_Callback(object retValue, object param)
    {
        // The raw list text is kept so UpdateFinish can save it exactly as received.
        assetsUnpack = retValue as string;
        // The server dictionary is cleared before filling, so a failed parse leaves it empty and
        // the retry dialog below appears.
        AssetsManager._instance.ClearServerUnpackAssetsDic();
        if (!string.IsNullOrEmpty(assetsUnpack))
        {
            UnpackAssetsData[] datas = this.ParseAssetsUpdateFileJson(assetsUnpack);
            AssetsManager._instance.AddServerUnpackAssetsDic(datas);
            // Goes on only with a parsed, non-empty list. Both failure paths offer a retry of this
            // request.
            if (datas != null && AssetsManager._instance.ServerUnpackAssetsDataDic.Count > 0)
            {
                this.CheckAssetsUpdate();
            }
            else
            {
                LoggerHelper.Warning("Http_AssetsUpdateFile_Callback retValue is null! 服务器找不到文件，或者返还的数据是错误的！");
                TipParam param1 = new TipParam();
                param1.isSystemTip = true;
                param1.Width = 640;
                param1.Height = 360;
                param1.Title = AssetsManager._instance.GetPreLoadConfigConfig("Network_Error");
                param1.Text = AssetsManager._instance.GetPreLoadConfigConfig("Resource_File_Update_Failed");
                param1.TextPivot = UIWidget.Pivot.Center;
                param1.isOneButton = true;
                param1.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Retry");
                param1.MCallBack = R_Get_Http_AssetsUpdateFile;
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param1, false);
            }

        }
        else
        {
            LoggerHelper.Warning("Http_AssetsUpdateFile_Callback retValue is null! 服务器找不到文件，或者返还的数据是错误的！");
            TipParam param1 = new TipParam();
            param1.isSystemTip = true;
            param1.Width = 640;
            param1.Height = 360;
            param1.Title = AssetsManager._instance.GetPreLoadConfigConfig("Network_Error");
            param1.Text = AssetsManager._instance.GetPreLoadConfigConfig("Resource_File_Update_Failed");
            param1.TextPivot = UIWidget.Pivot.Center;
            param1.isOneButton = true;
            param1.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Retry");
            param1.MCallBack = R_Get_Http_AssetsUpdateFile;
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param1, false);
        }
    }
    /// <summary>
    /// Round-trips the string through UTF-8. Well-formed text comes back equal, while unpaired
    /// surrogates become U+FFFD under the encoder's default replacement.
    /// </summary>
    public static string get_uft8(string unicodeString)
    {
        System.Text.UTF8Encoding utf8 = new System.Text.UTF8Encoding();
        Byte[] encodedBytes = utf8.GetBytes(unicodeString);
        return utf8.GetString(encodedBytes);
    }
    void R_Get_Http_AssetsUpdateFile()
    {
        Get_Http_AssetsUpdateFile();
    }
    #region 读取本地资源，沙盒里的资源文件，更新后把最新的资源写进来
    private void GetAssetsLocalCacheFile()
    {

        try
        {
            //读取本地缓存的最新资源版本信息
            string local_assetsJsonFile = AssetsManager._instance.GetAssetsLocalCacheUrl();
            LoggerHelper.Debug("本地缓存资源信息地址:" + local_assetsJsonFile);
            // Cleared first, so a missing, empty or unreadable cache leaves the local dictionary
            // empty and CheckAssetsUpdate falls back to the streaming and OBB lists.
            AssetsManager._instance.ClearLocalUnpackAssetsDic();
            if (!string.IsNullOrEmpty(local_assetsJsonFile))
            {
                // A read or parse error goes to the catch, which logs it, and the method returns
                // normally.
                string jsonStr = FileHelper.GetFileText(local_assetsJsonFile);
                if (!string.IsNullOrEmpty(jsonStr))
                {
                    UnpackAssetsData[] datas = this.ParseAssetsUpdateFileJson(jsonStr);
                    AssetsManager._instance.AddLocalUnpackAssetsDic(datas);
                    LoggerHelper.Debug("本地缓存资源版本信息获取成功！");
                }
                else
                {
                    LoggerHelper.Warning("本地缓存资源版本信息是空！");
                }
            }
            else
            {
                LoggerHelper.Warning("本地缓存资源版本信息(文件不存在)！");
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.Error("本地缓存资源版本信息获取失败--->>" + ex.Message);
        }
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法GetAssetsLocalCacheFile(GetAssetsLocalCacheFile完成调用)");
    }
    #endregion
    #region 读取小包里streaming_assets_file.txt完整资源列表，且是小包最新的，解包到沙盒
    private void GetAssetsStreamingLocalFile()
    {
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法GetAssetsStreamingLocalFile");
        string local_assetsJsonUrl = AssetsManager._instance.GetAssetsStreamingLocalUrl();

        LoggerHelper.Debug("本地Streaming资源版本信息地址:" + local_assetsJsonUrl);
        // The path is also passed as the callback parameter, which the callback does not read.
        Global.netload.LoadUrl(local_assetsJsonUrl, Init_Local_Streaming_Assets_File_Callback, local_assetsJsonUrl);
    }
    void Init_Local_Streaming_Assets_File_Callback(object retValue, object param)
    {
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法Init_Local_Streaming_Assets_File_Callback(GetAssetsStreamingLocalFile回调)");
        string jsonStr = retValue as string;
        // Cleared before parsing. A failed read leaves the streaming dictionary empty, and the
        // chain still goes on.
        AssetsManager._instance.ClearStreamingUnpackAssetsDic();
        if (!string.IsNullOrEmpty(jsonStr))
        {
            if (!string.IsNullOrEmpty(jsonStr))
            {
                UnpackAssetsData[] datas = this.ParseAssetsUpdateFileJson(jsonStr);
                AssetsManager._instance.AddStreamingAssetsUnpackAssetsDic(datas);
                LoggerHelper.Debug("本地Streaming资源版本信息获取成功！");
            }
            else
            {
                LoggerHelper.Warning("本地Streaming资源版本信息是空！");
            }
        }
        else
        {
            LoggerHelper.Error("本地Streaming资源版本信息获取失败");
        }
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法Init_Local_Streaming_Assets_File_Callback(GetAssetsStreamingLocalFile回调 解析json完成)");
        // The OBB list is read only in OBB mode. Both branches end in
        // GetChannelAssetsConfigLocalFile.
        if (GameConfigManager.isUseObb)
        {
            Debug.Log("obb模式,需要读取本地缓存的obb资源信息！");
            GetAssetsStreamingObbLocalFile();
        }
        else
        {
            Debug.Log("(不是obb模式)不需要读取本地缓存的obb资源信息！");
            GetChannelAssetsConfigLocalFile();
        }

    }
    #endregion
    #region 读取小包里面的OBB资源文件
    void GetAssetsStreamingObbLocalFile()
    {
        string local_assetsJsonUrl = AssetsManager._instance.GetAssetsObbLocalUrl();
        LoggerHelper.Debug("本地obb资源版本信息地址:" + local_assetsJsonUrl);
        Global.netload.LoadUrl(local_assetsJsonUrl, Init_Local_Obb_Assets_File_Callback, local_assetsJsonUrl);
    }
    void Init_Local_Obb_Assets_File_Callback(object retValue, object param)
    {
        string content = retValue as string;

        AssetsManager._instance.ClearObbUnpackAssetsDic();
        if (!string.IsNullOrEmpty(content))
        {
            UnpackAssetsData[] datas = this.ParseAssetsUpdateFileJson(content);
            AssetsManager._instance.AddObbUnpackAssetsDic(datas);

            LoggerHelper.Debug("本地缓存的obb资源版本信息获取成功！" + content);
        }
        else
        {
            LoggerHelper.Warning("本地缓存的obb资源版本信息是空的！" + AssetsManager._instance.Save_Obb_Assets_Name);
        }
        // The chain continues even when the OBB list is empty.
        GetChannelAssetsConfigLocalFile();
    }
    #endregion
    #region 获取HD渠道相关的参数
    void GetChannelAssetsConfigLocalFile()
    {
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法GetChannelAssetsConfigLocalFile");
        string local_pathUrl = AssetsManager._instance.GetChannelAssetsStreamingLocalUrl();

        LoggerHelper.Debug("本地ChannelStreaming资源版本信息地址:" + local_pathUrl);
        Global.netload.LoadUrl(local_pathUrl, Init_Local_Streaming_ChannelAssets_File_Callback, local_pathUrl);
    }
    void Init_Local_Streaming_ChannelAssets_File_Callback(object retValue, object param)
    {
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法Init_Local_Streaming_ChannelAssets_File_Callback(GetChannelAssetsConfigLocalFile回调)");
        string jsonStr = retValue as string;
        AssetsManager._instance.ClearChannelStreamingAssetsDic();
        if (!string.IsNullOrEmpty(jsonStr))
        {
            if (!string.IsNullOrEmpty(jsonStr))
            {
                ChannelAssetsConfigData[] datas = this.ParseChannelAssetsUpdateFileJson(jsonStr);
                AssetsManager._instance.AddChannelStreamingAssetsDic(datas);
                LoggerHelper.Debug("本地ChannelStreaming资源版本信息获取成功！");
            }
            else
            {
                LoggerHelper.Warning("本地ChannelStreaming资源版本信息是空！");
            }
        }
        else
        {
            LoggerHelper.Error("本地ChannelStreaming资源版本信息获取失败");
        }
        // Both flags are reset first, so a missing entry means off and only a path of exactly "1"
        // turns a flag on. GetInitHttpUrl and ParseHttpInitJson read the demo flag later.
        GameConfigManager.SET_AF_DEMO(false);
        GameConfigManager.SET_Intranet(false);
        var data01 = AssetsManager._instance.GetChannelAssetsConfig("AF_DEMO");
        if (data01 != null)
        {
            if (data01.path == "1")
            {
                GameConfigManager.SET_AF_DEMO(true);
            }
            else
            {
                GameConfigManager.SET_AF_DEMO(false);
            }
        }
        var data02 = AssetsManager._instance.GetChannelAssetsConfig("Intranet");
        if (data02 != null)
        {
            if (data02.path == "1")
            {
                GameConfigManager.SET_Intranet(true);
            }
            else
            {
                GameConfigManager.SET_Intranet(false);
            }
        }
        var data03 = AssetsManager._instance.GetChannelAssetsConfig("ChannelInfo");
        if (data03 != null)
        {
            // ChannelInfo carries the channel id in path and the init URL list in effect. They are
            // stored in mPcChannelID and mPcInitUrl, which GetInitUrl may then return.
            Zenvetec.ChannelAgent.mPcChannelID = data03.path;
            Zenvetec.ChannelAgent.mPcInitUrl = data03.effect;
        }
        var data04 = AssetsManager._instance.GetChannelAssetsConfig("gamereporturl");
        if (data04 != null)
        {
            Zenvetec.ChannelAgent.mPcReportUrl = data04.effect;
        }
        // The last local file; its callback ends the chain.
        GetPreLoadConfigLocalFile();
    }
    /// <summary>
    /// Logs and returns null on any parse error.
    /// </summary>
    ChannelAssetsConfigData[] ParseChannelAssetsUpdateFileJson(string jsonStr)
    {
        try
        {
            JsonParse parse = new JsonParse();
            return parse.Parse<ChannelAssetsConfigData[]>(jsonStr);
        }
        catch (Exception ex)
        {
            LoggerHelper.Error("ParseChannelAssetsUpdateFileJson(解析文件失败)--->" + ex.Message);
            return null;
        }
    }
    #endregion
    #region 读取配置关键字的配置文件
    void GetPreLoadConfigLocalFile()
    {
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法GetPreLoadConfigLocalFile");
        string local_pathUrl = AssetsManager._instance.GetPreLoadConfigLocalUrl();

        LoggerHelper.Debug("本地PreLoadConfig资源版本信息地址:" + local_pathUrl);
        Global.netload.LoadUrl(local_pathUrl, Init_Local_Streaming_PreLoadConfig_File_Callback, local_pathUrl);
    }
    void Init_Local_Streaming_PreLoadConfig_File_Callback(object retValue, object param)
    {
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法GetPreLoadConfigLocalFile(Init_Local_Streaming_PreLoadConfig_File_Callback回调)");
        string jsonStr = retValue as string;
        // Cleared first. On failure the dictionary stays empty, but InitCallback is still called.
        AssetsManager._instance.ClearPreLoadConfigAssetsDic();
        if (!string.IsNullOrEmpty(jsonStr))
        {
            if (!string.IsNullOrEmpty(jsonStr))
            {
                Dictionary<string, string> ddd = this.ParsePreLoadConfigFileJson(jsonStr);
                AssetsManager._instance.AddPreLoadConfigAssetsDic(ddd);
                LoggerHelper.Debug("本地PreLoadConfig资源版本信息获取成功！");
            }
            else
            {
                LoggerHelper.Warning("本地PreLoadConfig资源版本信息是空！");
            }
        }
        else
        {
            LoggerHelper.Error("本地PreLoadConfig资源版本信息获取失败");
        }

        LoggerHelper.Debug("本地资源文件加载完成，回调成功方法！");
        // Requires that Init set a non-null callback. This is the end of the local-file chain.
        InitCallback();    //完成了，调用初始化的回调方法
    }
    /// <summary>
    /// Expects a JSON object whose values are objects with a "content" field, so
    /// {"Retry":{"content":"R"}} maps Retry to R. A value that is not an object, or that lacks
    /// content, throws and the whole result becomes null.
    /// </summary>
    Dictionary<string, string> ParsePreLoadConfigFileJson(string jsonStr)
    {
        try
        {
            System.Collections.IDictionary json = fastJSON.JSON.Parse(jsonStr) as System.Collections.IDictionary;
            Dictionary<string, string> ddd = new Dictionary<string, string>(json.Count);
            foreach (System.Collections.DictionaryEntry de in json)
            {
                System.Collections.Generic.IDictionary<string, object> val = de.Value as System.Collections.Generic.IDictionary<string, object>;
                ddd.Add(de.Key.ToString(), val["content"].ToString());
            }
            return ddd;
        }
        catch (Exception ex)
        {
            LoggerHelper.Error("ParsePreLoadConfigFileJson(解析文件失败)--->" + ex.Message);
            return null;
        }
    }
    #endregion
    #region 读取本地保护的服务器文件
    /// <summary>
    /// Loads the saved copy of the last server update list into the server dictionary. Empty files
    /// and errors are handled as in GetAssetsLocalCacheFile.
    /// </summary>
    void GetAssetsLocalServerFile()
    {
        try
        {
            //读取本地缓存的最新资源版本信息
            string local_assetsJsonFile = AssetsManager._instance.GetAssetsLocalServerUrl();
            LoggerHelper.Debug("本地缓存的服务器资源版本信息地址:" + local_assetsJsonFile);
            AssetsManager._instance.ClearServerUnpackAssetsDic();
            if (!string.IsNullOrEmpty(local_assetsJsonFile))
            {
                string jsonStr = FileHelper.GetFileText(local_assetsJsonFile);
                if (!string.IsNullOrEmpty(jsonStr))
                {
                    UnpackAssetsData[] datas = this.ParseAssetsUpdateFileJson(jsonStr);
                    AssetsManager._instance.AddServerUnpackAssetsDic(datas);
                    LoggerHelper.Debug("本地缓存的服务器资源版本信息获取成功！");
                }
                else
                {
                    LoggerHelper.Warning("本地缓存的服务器资源版本信息是空的！" + local_assetsJsonFile);
                }
            }
            else
            {
                LoggerHelper.Warning("本地缓存的服务器资源版本信息(文件不存在)！");
            }
        }
        catch (Exception ex)
        {
            LoggerHelper.Error("本地缓存的服务器版本信息获取失败--->>" + ex.Message);
        }
    }
    #endregion
    #region 解析Json的两个方法
    /// <summary>
    /// The shared parser for the local, streaming, OBB and server asset lists. It logs and returns
    /// null on error.
    /// </summary>
    UnpackAssetsData[] ParseAssetsUpdateFileJson(string jsonStr)
    {
        try
        {
            JsonParse parse = new JsonParse();
            return parse.Parse<UnpackAssetsData[]>(jsonStr);
        }
        catch (Exception ex)
        {
            LoggerHelper.Error("ParseAssetsUpdateFileJson(解析文件失败)--->" + ex.Message);
            return null;
        }
    }

    #endregion
    #region 检测本地需要更新资源，服务器资源列表插入needDown，进行Load
    //此方法是检查补丁化资源，需要更新哪些资源
    void CheckAssetsUpdate()
    {
        LoggerHelper.Debug("对比更新文件,检测是否需要更新------------------->>>>>>.");
        MsgDispatch.SendMsg(LocalMsgType.UPDATE_LOADING_TIP, AssetsManager._instance.GetPreLoadConfigConfig("Comparing_File_Lists"), false);
        // The queue is rebuilt on each check.
        needDown.Clear();

        // An empty server list finishes at once, with no downloads.
        if (AssetsManager._instance.ServerUnpackAssetsDataDic.Count <= 0)
        {
            LoggerHelper.Error("没有需要更新的文件，服务器的更新文件数据是空的(有问题)！");
            UpdateFinish();
        }
        else
        {
            foreach (UnpackAssetsData it in AssetsManager._instance.ServerUnpackAssetsDataDic.Values)
            {
                // Entries whose path could leave the asset folders are skipped and never queued.
                if (!IsRelativeAssetPath(it.p))
                {
                    LoggerHelper.Warning("跳过路径无效的资源文件:" + it.p);
                    continue;
                }
                UnpackAssetsData p = null;
                // Lookup order is local cache, then streaming, then OBB, and the first dictionary
                // that holds the path decides. A path in the cache with the same MD5 is skipped
                // even if the streaming copy differs. Only entries with f == 1 are ever queued.
                if (AssetsManager._instance.LocalUnpackAssetsDataDic.TryGetValue(it.p, out p))
                {
                    if (p.m != it.m && it.f == 1)
                    {
                        needDown.Add(it);
                    }
                }
                else if (AssetsManager._instance.StreamingAssetsDataDic.TryGetValue(it.p, out p))
                {
                    if (p.m != it.m && it.f == 1)
                    {
                        needDown.Add(it);
                    }
                }
                else if (AssetsManager._instance.ObbUnpackAssetsDataDic.TryGetValue(it.p, out p))
                {
                    if (p.m != it.m && it.f == 1)
                    {
                        needDown.Add(it);
                    }
                }
                else
                {


                    // A path unknown to all three lists is queued when f == 1.
                    if (it.f == 1)
                    {
                        needDown.Add(it);
                    }
                }
            }
            curerntUpdateAssetsCount = 0;
            maxAssetsCount = needDown.Count;
            LoggerHelper.Debug("需要更新的文件数量:   " + maxAssetsCount.ToString());
            foreach (UnpackAssetsData it in needDown)
            {
                LoggerHelper.Debug("需要更新的文件:" + it.p);
            }
            CurrentUpdateSize = 0;
            // Computed before any download, so progress can show current against total.
            TotalUpdateSize = AssetsManager._instance.CalculateUpdateSize(needDown.ToArray());
            if (maxAssetsCount > 0)
            {
                // Confirmation is asked only while the iOS audit switch and its confirm switch are
                // on. The size shows in MB, so 5,242,880 bytes gives 5.0.
                if (CheckIosAuditShowConfirm())
                {
                    //需要显示下载大小，需要确认下载框显示
                    TipParam param = new TipParam();
                    param.isSystemTip = true;
                    param.Width = 640;
                    param.Height = 360;
                    param.Title = AssetsManager._instance.GetPreLoadConfigConfig("File_To_Update");
                    param.Text = string.Format(AssetsManager._instance.GetPreLoadConfigConfig("Need_download_Res"), TotalUpdateSize / 1024.0f / 1024.0f);
                    param.TextPivot = UIWidget.Pivot.Center;
                    param.isOneButton = true;
                    param.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Sure");
                    param.MCallBack = delegate ()
                    {
                        MsgDispatch.SendMsg(LocalMsgType.UPDATE_LOADING_TIP, AssetsManager._instance.GetPreLoadConfigConfig("Now_Loading_Res"), false);
                        NetLoadAsset();
                    };
                    MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
                }
                else
                {
                    MsgDispatch.SendMsg(LocalMsgType.UPDATE_LOADING_TIP, AssetsManager._instance.GetPreLoadConfigConfig("Now_Loading_Res"), false);
                    NetLoadAsset();
                }

            }
            else
            {
                LoggerHelper.Debug("(没有需要马上更新的资源)--------------->>>>");
                // With nothing to download, UpdateFinish still runs; it saves the lists and the
                // version and moves on to the patch.
                UpdateFinish();
            }
        }
    }

    /// <summary>
    /// Accepts only non-empty relative paths with valid characters and no ".." segment, splitting
    /// on both / and \. "ui/main.ab" passes, while "ui/../x" and rooted paths fail.
    /// </summary>
    private static bool IsRelativeAssetPath(string path)
    {
        if (string.IsNullOrEmpty(path) || path.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || Path.IsPathRooted(path))
        {
            return false;
        }
        foreach (string part in path.Split('/', '\\'))
        {
            if (part == "..")
            {
                return false;
            }
        }
        return true;
    }

    #endregion
    #region 加载资源
    void NetLoadAsset(UnpackAssetsData downloadI = null)
    {
        UnpackAssetsData item = downloadI;
        // A null argument takes the next queued file and resets the retry count. A non-null
        // argument retries that file and keeps the count.
        if (downloadI == null)
        {
            update_retry_times = 0;
            if (needDown.Count > 0)
            {
                item = needDown[0];
                needDown.RemoveAt(0);
            }
            else
            {
                return;
            }
        }
        string url = "";
        if (!string.IsNullOrEmpty(config.assetsURL2))
        {
            // With a second base URL, even retry counts use assetsURL and odd ones use assetsURL2:
            // attempt 0 uses the primary, retry 1 the alternate, retry 2 the primary again.
            if (update_retry_times % 2 == 1)
            {
                // The MD5 is appended as a query string, so each content version of a file has its
                // own URL.
                url = config.assetsURL2 + GameConfigManager.PLATFORM_SERVER_PATH + item.p + "?" + item.m;
            }
            else
            {
                url = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + item.p + "?" + item.m;
            }
        }
        else
        {
            url = config.assetsURL + GameConfigManager.PLATFORM_SERVER_PATH + item.p + "?" + item.m;
        }
        LoggerHelper.Debug("---------->>" + url);
        // The progress text joins the loading label with the current and total sizes formatted by
        // AssetsManager.
        string progressAnt = AssetsManager._instance.GetPreLoadConfigConfig("Now_Loading_Res") + AssetsManager._instance.ConvertToFileSizeString(CurrentUpdateSize, TotalUpdateSize);
        MsgDispatch.SendMsg(LocalMsgType.UPDATE_LOADING_TIP, progressAnt, false);

        // NetAssetsLoadDown receives the result, with item passed back as param.
        Global.netload.LoadNetworkData(url, NetAssetsLoadDown, item, false, true);
    }
    #endregion
    #region 资源下载的回调，重试超过次数后弹出提示
    //这个回调这里的逻辑不能写的太复杂 我们要控制
    void NetAssetsLoadDown(object retValue, object param)
    {
        // param is the item given to LoadNetworkData, and retValue the downloaded bytes.
        UnpackAssetsData downloadItem = param as UnpackAssetsData;
        byte[] buffer = retValue as byte[];

        // The bytes are kept only when their MD5 equals the update list's (m); a mismatch is
        // handled as a failed download.
        if (downloadItem != null && buffer != null && string.Equals(BitConverter.ToString(System.Security.Cryptography.MD5.Create().ComputeHash(buffer)).Replace("-", ""), downloadItem.m, StringComparison.OrdinalIgnoreCase))
        {
            //保存下来
            string savePath = downloadItem.GetCachePath();
            // Any existing file is deleted before the new bytes are written.
            if (File.Exists(savePath))
            {
                File.Delete(savePath);
            }
            LoggerHelper.Debug("保存更新的文件:" + savePath);
            FileHelper.WriteBytes(savePath, buffer);

            //保存文件字典，update zip可能会多出很多文件，从服务器拷贝到沙盒的文件如果不使用压缩数组会出现asset文件少
            AssetsManager._instance.SetLocalUnpackAssetsData(downloadItem);

            // Adds the list's size s for this file to the progress total.
            CurrentUpdateSize += downloadItem.s;

            // The next file is started before this one is counted. Once the queue is empty
            // NetLoadAsset returns, and AssetsUpdateComplete ends the update after the last file.
            NetLoadAsset();
            AssetsUpdateComplete();
        }
        else
        {
            // Counts 1 to 4 retry silently, and at 5 the dialog appears. Its button resets the
            // count to 0 and retries the same file.
            update_retry_times++;
            if (update_retry_times > update_retry_times_max)
            {
                LoggerHelper.Warning("failed to download " + downloadItem.n + "  path:" + downloadItem.p + "  弹出确认框，是否重新下载!");

                TipParam param1 = new TipParam();
                param1.isSystemTip = true;
                param1.Width = 640;
                param1.Height = 360;
                param1.Title = AssetsManager._instance.GetPreLoadConfigConfig("Download_Fail");
                param1.Text = StringHelper.BuildStringFormat(AssetsManager._instance.GetPreLoadConfigConfig("Download_Res_Fail"), downloadItem);
                param1.TextPivot = UIWidget.Pivot.Center;
                param1.isOneButton = true;
                param1.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Retry");
                param1.MCallBack = delegate ()
                {
                    update_retry_times = 0;
                    NetLoadAsset(downloadItem);
                };
                MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param1, false);
            }
            else
            {
                LoggerHelper.Warning("failed to download " + downloadItem.n + "  path:" + downloadItem.p + "  直接重新下载!");
                NetLoadAsset(downloadItem);
            }
        }
    }
    #endregion
    #region 如果需要下载新的资源包，进行资源更新。否则，拉取最新的服务器版本资源列表
    void HttpInitSucceed()
    {
        GameHttpReportedManager._instance.ReportedUpdateAssPHPLogBeging();
        //不管什么情况下，都先接受版本推送
        if (CheckApkVersionUpdate())
        {
            return;
        }

        // Both branches fetch the list. The check matters because it sets phpAssetsVersion, which
        // picks the list URL.
        if (CheckAssetsVersionUpdate())
        {
            this.Get_Http_AssetsUpdateFile();
        }
        else
        {
            LoggerHelper.Debug("php返回的资源版本和本地缓存的是一样的，不需要去服务器请求新列表！");
            LoggerHelper.Debug("----------------->>>>>>>>>>编辑器和PC端每次都用网上的资源版本！");
            this.Get_Http_AssetsUpdateFile();//获取文件MD5列表
        }
    }

    #endregion
    #region 安装包的数据初始化解析，从Json中获取
    bool ParsePackageInfoInfo()
    {
        // Succeeds whenever ParsePackageInfo returned an object rather than throwing.
        packageInfo = ParsePackageInfo();
        if (packageInfo != null)
        {
            return true;
        }
        return false;
    }
    GamePackageInfo ParsePackageInfo()
    {
        try
        {
            GamePackageInfo info = new GamePackageInfo();
            info.version = AFJsonUtil.GetStringSafe(package_infoJson, "version");
            info.name = AFJsonUtil.GetStringSafe(package_infoJson, "name");
            info.desc = AFJsonUtil.GetStringSafe(package_infoJson, "desc");
            info.url = AFJsonUtil.GetStringSafe(package_infoJson, "url");
            info.size = AFJsonUtil.GetLong(package_infoJson, "size");
            info.md5 = AFJsonUtil.GetStringSafe(package_infoJson, "md5");
            info.msg = AFJsonUtil.GetStringSafe(package_infoJson, "msg");
            return info;
        }
        catch (Exception ex)
        {
            LoggerHelper.Debug("parse package info failed:" + ex.Message);
            return null;
        }
    }
    #endregion
    #region 服务器列表多层次Json数据解析初始设置值
    bool ParseServerListInfo()
    {
        // ServerInfoList is replaced even when parsing fails, and then becomes null.
        ServerInfoList = this.ParseServerArea();
        if (ServerInfoList != null)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Each area becomes a ServerInfo, and its server_list entries become ServerItems. Each item is
    /// also added to the first page, in serverPageDic's enumeration order, whose inclusive
    /// start/end id range contains it: with pages 1–100 and 101–200, id 150 goes to the second. Any
    /// exception discards the whole list.
    /// </summary>
    List<ServerInfo> ParseServerArea()
    {
        try
        {
            List<ServerInfo> list = new List<ServerInfo>();
            JsonData areaAll = server_infoJson;
            for (int i = 0; i < areaAll.Count; i++)
            {
                JsonData item = areaAll[i];
                ServerInfo server = new ServerInfo();
                server.last_server = AFJsonUtil.GetIntSafe(item, "last_server");
                server.plat_id = AFJsonUtil.GetStringSafe(item, "plat_id");
                server.plat_name = AFJsonUtil.GetStringSafe(item, "plat_name");
                server.server_time = AFJsonUtil.GetLong(item, "server_time");
                if (JsonCastHelper.JsonDataContainsKey(item, "server_list"))
                {
                    JsonData serverListAll = item["server_list"];
                    server.server_list = new ServerItem[serverListAll.Count];
                    for (int j = 0; j < serverListAll.Count; j++)
                    {
                        ServerItem serverItem = new ServerItem();
                        JsonData serv = serverListAll[j];
                        serverItem.id = AFJsonUtil.GetIntSafe(serv, "id");
                        serverItem.show_id = AFJsonUtil.GetIntSafe(serv, "show_id");
                        serverItem.name = AFJsonUtil.GetString(serv, "name");
                        serverItem.open_time = AFJsonUtil.GetLong(serv, "open_time");
                        serverItem.flag = AFJsonUtil.GetIntSafe(serv, "flag");
                        serverItem.role_limit = AFJsonUtil.GetIntSafe(serv, "role_limit");
                        serverItem.ip = AFJsonUtil.GetString(serv, "ip");
                        serverItem.port = AFJsonUtil.GetIntSafe(serv, "port");
                        serverItem.cross_id = AFJsonUtil.GetIntSafe(serv, "cross_id");
                        serverItem.cross_ip = AFJsonUtil.GetString(serv, "cross_ip");
                        serverItem.cross_port = AFJsonUtil.GetIntSafe(serv, "cross_port");
                        server.server_list[j] = serverItem;

                        foreach (var pageItem in serverPageDic)
                        {
                            if (serverItem.id >= pageItem.Value.startId && serverItem.id <= pageItem.Value.endId)
                            {
                                serverPageDic[pageItem.Key].serverList.Add(serverItem);
                                break;
                            }
                        }

                    }
                }

                list.Add(server);
            }
            return list;
        }
        catch (Exception ex)
        {
            LoggerHelper.Debug("parse server list failed:" + ex.Message + "  StackTrace:" + ex.StackTrace);
            return null;
        }
    }

    /// <summary>
    /// 查找推荐区服
    /// </summary>
    /// <returns></returns>
    public ServerItem FindRecommendServer()
    {
        // Uses -1 when no areas are loaded, so FindServer then matches only an item with id or
        // cross_id -1.
        int last_server = -1;
        if (ServerInfoList != null && ServerInfoList.Count > 0)
        {
            last_server = ServerInfoList[0].last_server;
        }

        return FindServer(last_server);
    }

    /// <summary>
    /// 查找区服
    /// </summary>
    /// <param name="serverid">查找区服</param>
    /// <returns></returns>
    public ServerItem FindServer(int serverid)
    {
        // Items match by id or by cross_id. When an IP has been saved, the item's ip must also
        // equal it.
        if (ServerInfoList != null)
        {
            string ip = "";
            string last_plat_id = "";
            if (PlayerPrefs.HasKey("savedip"))
            {
                ip = PlayerPrefs.GetString("savedip");
            }
            if (PlayerPrefs.HasKey("last_plat_id"))
            {
                last_plat_id = PlayerPrefs.GetString("last_plat_id");
            }
            // The first pass looks only in the last used platform. With saved plat p2 and id 12
            // present in both p1 and p2, p2's item wins.
            if (!string.IsNullOrEmpty(last_plat_id))
            {
                for (int i = 0; i < ServerInfoList.Count; i++)
                {
                    if (last_plat_id == ServerInfoList[i].plat_id)
                    {
                        for (int j = 0; j < ServerInfoList[i].server_list.Length; j++)
                        {
                            if (ServerInfoList[i].server_list[j].id == serverid || ServerInfoList[i].server_list[j].cross_id == serverid)
                            {
                                if (ip == "" || ServerInfoList[i].server_list[j].ip == ip)
                                {
                                    return ServerInfoList[i].server_list[j];
                                }
                            }
                        }
                    }
                }
            }

            // The second pass searches every area and records the found area's plat_id for next
            // time.
            for (int i = 0; i < ServerInfoList.Count; i++)
            {
                for (int j = 0; j < ServerInfoList[i].server_list.Length; j++)
                {
                    if (ServerInfoList[i].server_list[j].id == serverid || ServerInfoList[i].server_list[j].cross_id == serverid)
                    {
                        if (ip == "" || ServerInfoList[i].server_list[j].ip == ip)
                        {
                            PlayerPrefs.SetString("last_plat_id", ServerInfoList[i].plat_id);
                            return ServerInfoList[i].server_list[j];
                        }
                    }
                }
            }
        }
        return null;
    }

    #endregion
    #region 资源加载的回调，记录计数器
    /// <summary>
    /// Called once per saved file; when the count reaches maxAssetsCount the update ends.
    /// </summary>
    void AssetsUpdateComplete()
    {
        //记录资源块下载完成

        curerntUpdateAssetsCount++;
        //检测下载完成isDone
        if (curerntUpdateAssetsCount >= maxAssetsCount)
        {
            UpdateFinish();
        }
    }
    void UpdateFinish()
    {
        // The server list text is saved only when one was fetched.
        if (!string.IsNullOrEmpty(assetsUnpack))
        {
            AssetsManager._instance.Save_Server_Assets_Unpack(assetsUnpack);
        }
        AssetsManager._instance.Save_Local_Assets_Unpack();
        //更新本地资源版本号
        config.assetsVersion = phpAssetsVersion;

        //保存本地资源版本文件 
        AssetsManager._instance.Save_Local_Version();
        // Atlas loading follows the version save, and then LoadPatch continues the chain.
        AssetsCacheManager._instance.LoadAtlas();

        LoggerHelper.Debug("AssetsUpdateComplete(资源更新完成)--------------->>>>");
        LoggerHelper.Debug("完成所有更新相关流程,先在这里应用补丁和加载配置表");

        LoadPatch();
        GameHttpReportedManager._instance.ReportedUpdateAssPHPLogEnd();
    }
    #endregion
    #region 应用补丁
    public void LoadPatch()
    {
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法LoadPatch加载热更文件");
        LoggerHelper.Debug("LoadPatch---->>加载补丁文件!");
        string url_Path = GameConfigManager.STREAM_PLATFORM_PATH_D + "patch/patch_p1.lua.txt";
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            url_Path = "file://" + GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + "patch/patch_p1.lua.txt";
        }
        else
        {
            url_Path = "file:///" + GameConfigManager.APP_PATH_D + GameConfigManager.ASSET_CACHE_NAME_D + "patch/patch_p1.lua.txt";
        }
        LoggerHelper.Debug("----------------->>>>>>>>>>" + url_Path);
        Global.netload.LoadUrl(url_Path, PatchLoaderDown);
    }
    void PatchLoaderDown(object retValue, object param)
    {
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法PatchLoaderDown加载热更完成");
        string wwwText = retValue as string;
        // A missing or empty patch only logs a warning, and LoadJsonsDB runs either way.
        if (!string.IsNullOrEmpty(wwwText))
        {
            NewLuaManager.Instance.PatchScript(wwwText, "patch1");
            LoggerHelper.Warning("补丁文件应用成功!");
        }
        else
        {
            LoggerHelper.Warning("找不到补丁文件!");
        }

        LoadJsonsDB();
    }
    #endregion
    #region 加载配置
    public void LoadJsonsDB()
    {
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法LoadJsonsDB加载配置");
        LoggerHelper.Debug("LoadJsonsDB---->>加载配置文件!");

        string local_url = "json/jsondb.assetbundle";
        string url_Path = GameConfigManager.STREAM_PLATFORM_PATH_D + "json/jsondb.assetbundle";

        bool useNetwork = false;
        // CheckAssetUrl overwrites url_Path through its out argument, so the initial value is not
        // used for loading.
        AssetsManager._instance.CheckAssetUrl(local_url, out url_Path, out useNetwork);
        LoggerHelper.Debug("LoadJsonsDB------>Path:" + url_Path);
        AssetsManager._instance.LoadAsset(url_Path, AllaNor.WWWEnum.ASSETSLOADER, GarteRel.StaticData.SourceLoderType.ASSET, LoadDone);
    }
    void LoadDone(object retval, object param)
    {
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法LoadDone0 回调(LoadJsonsDB完成)");
        ClientConfigDB database = retval as ClientConfigDB;
        // A null result shows an error dialog with no action and stops the flow here, so login
        // does not open.
        if ((retval as ClientConfigDB) == null)
        {
            ShowError(AssetsManager._instance.GetPreLoadConfigConfig("Config_Error"), delegate ()
            {
            }
            );
            return;
        }
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法LoadDone1 Init");
        JsonDB.Init(database);
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法LoadDone2 SetDBGlobalDic");
        NetLoaderMaster.SetDBGlobalDic();
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法LoadDone3 JsonSetGlobalText");
        Global.JsonSetGlobalText();
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法LoadDone4 LoadPreAssets");
        LoggerHelper.Debug("配置解析完成!");
        // Set only after JsonDB, the global dictionary and the global texts have been set up.
        AssetsManager.FinishParseJsonDB = true;

        AssetsCacheManager._instance.LoadPreAssets();

        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法LoadDone5 方法结束");
    }

    /// <summary>
    /// 依赖包加载完成回调
    /// </summary>
    /// <param name="param">Parameter.</param>
    private void LoadDepeAbCallback(object param)
    {
        // Reached through the UPDATE_LOAD_DEP_COMPLETE message registered in Awake.
        LoggerHelper.Debug("依赖包加载完成!");
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法LoadDepeAbCallback回调");
        AssetsCacheManager._instance.LoadShader();

        LoadUILongstandingWindow();

        OpenLogin();
    }
    void LoadUILongstandingWindow()
    {
        //加载公共界面
        ProjectRoot._instance.LoadLongstandingWindow();

    }

    void ShowError(string desp, CommTipData.ButtonClick callback)
    {
        TipParam param = new TipParam();
        param.Width = 640;
        param.Height = 360;
        param.Title = AssetsManager._instance.GetPreLoadConfigConfig("Title_Tip");
        param.Text = desp;
        param.TextPivot = UIWidget.Pivot.Center;
        param.isOneButton = true;
        param.MButtonFont = AssetsManager._instance.GetPreLoadConfigConfig("Sure");
        param.MCallBack = callback;
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);

    }
    void OpenLogin()
    {
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法OpenLogin0");
        LoggerHelper.Debug("发送检测完更新资源流程");
        // Set before the completion message is sent, so listeners already see it.
        AssetsManager.FinishUpdateProcess = true;
        MsgDispatch.SendMsg(LocalMsgType.UPDATE_CHECK_COMPLETE, null, true);

        LuaCallFun();
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法OpenLogin1 OpenLoginPanel");
        LoggerHelper.Debug("打开登陆界面--------->>>>>>  接下来就是sdk登陆等流程了");


        UIMsgReceive.instance.OpenLoginPanel();
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法OpenLogin2 InitManagersProxy");

        UIMsgReceive.instance.InitManagersProxy(1);//1表示是第一次登录游戏，类似默认值
        GameTimeWatchLog.GameUpdateLoadWatchPrint("调用GameHttpManager方法OpenLogin3 完成");

    }

    /// <summary>
    /// Empty body. OpenLogin calls it between the completion message and opening the login panel.
    /// </summary>
    public void LuaCallFun()
    {
    }
    #endregion
    #region 输入框IP测试
    /// <summary>
    /// IP
    /// </summary>
    /// <param name="ip"></param>
    /// <returns></returns>
    public static bool IsIpValid(string ip)
    {
        // Matches four dot-separated octets, each from 0 to 255. [01]?\d\d? allows leading zeros
        // such as 007, and 256 fails.
        const string pattern = @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$";
        return System.Text.RegularExpressions.Regex.IsMatch(ip, pattern);
    }

    public static bool IsPortValid(int port)
    {
        // Accepts 1 through 65535, so 0 and negative values fail.
        return 0 < port && (port <= 65535);
    }
    #endregion
    #region 工具方法
    /// <summary>
    /// 目前用来登录选服的判定 官方服 公测服 与之前经典使用的不一样，稍微修改
    /// </summary>
    /// <param name="item"></param>
    /// <returns></returns>
    public bool CheckNeedOpen(ServerItem item, bool showLog = false)
    {
        if (item == null)
        {
            return false;
        }

        // Test users pass every check below.
        if (GameSdkManager._instance.GetUserType() == (int)UserType.TestUser)
        {
            return true;
        }

        // Before open_time the server counts as closed. With showLog, the time is shown formatted
        // as a date.
        if (TimerManager.GetCurrentTime() < item.open_time)
        {
            if (showLog)
            {
                //时间戳转日期
                DateTime selftime_1 = TimeFormatHelper.GetDateTimeFrom1970Ticks(item.open_time);
                string str_selftime_1 = string.Format("{0:yyyy-MM-dd HH:mm:ss}", selftime_1);

                Global.Alert(Global.GetTip("G_H_M_10373", str_selftime_1));
            }
            return false;
        }
        // Flags 4 and 5 both block. With showLog the init data is also fetched again to refresh
        // the lists.
        if (item.flag == 4)
        {
            if (showLog)
            {
                Global.Alert(Global.GetTip("G_H_M_10374"));
                Get_Http_InitInfoAgain();
            }
            return false;
        }
        if (item.flag == 5)
        {
            if (showLog)
            {
                Global.Alert(Global.GetTip("G_H_M_10375"));
                Get_Http_InitInfoAgain();
            }
            return false;
        }
        return true;
    }

    public void Get_Http_InitInfoAgain()
    {
        // Rebuilding the URL also rewrites the init_url field.
        string init_url = GameHttpManager._instance.GetInitHttpUrl();
        Global.netload.LoadUrl(init_url, Http_InitInfoAgain_Callback);
    }

    void Http_InitInfoAgain_Callback(object retValue, object param)
    {

        string jsonStr = retValue as string;
        if (CheckPHPIsFaile(jsonStr))
        {
            return;
        }
        if (!string.IsNullOrEmpty(jsonStr))
        {
            // A refresh only: the parse result is ignored and HttpInitSucceed is not called, so no
            // version checks or downloads follow. An "HttpError:" body shows a dialog whose retry
            // runs the full Get_Http_InitInfo.
            GameHttpManager._instance.ParseHttpInitJson(jsonStr);
        }

    }
    #endregion
    #region 角色选服页面判定显示判定
    public bool CheckShowServerItem(ServerItem item)
    {
        if (item == null)
        {
            return false;
        }

        if (GameSdkManager._instance.GetUserType() == (int)UserType.TestUser)
        {
            return true;
        }

        // Only flag 4 hides an item. Flag 5 items still show, but CheckNeedOpen blocks them.
        if (item.flag == 4)
        {
            return false;
        }
        return true;
    }
    #endregion
    #region HTTP显示部分
    /// <summary>
    /// 根据请求范围排行榜数据
    /// 角色id,角色名称,角色类型,开启排行榜功能(0,1),排行榜显示方式(1,2),排行榜显示次序(1,2).
    /// roleid||rolename||tradetype||is_open||type||order
    /// 例如 {param=2203|l311|2|1|0|2|1}
    /// </summary>
    public void GetRankInfo(LoadCallback loadCompleted, string[] data)
    {
        config.baseAssetsVersion = config.assetsVersion;
        string channel = GameSdkManager._instance.GetChannel();
        string svrId = config.serverThisID.ToString();
        string par = "";
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // Joins the entries with "|", so {"2203","l311","2"} gives "2203|l311|2".
        for (int i = 0; i < data.Length; ++i)
        {
            sb.Append(data[i].ToString());
            if (i < data.Length - 1)
            {
                sb.Append("|");
            }
        }
        par = sb.ToString();

        // Sent as the param query value on rank_info_url, and the response goes to loadCompleted.
        string url = string.Format("{0}?param={1}", config.rank_info_url, par);
        Debug.Log("GetRankInfo=" + url);
        Global.netload.LoadUrl(url, loadCompleted);
    }

    #endregion
}
