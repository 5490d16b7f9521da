/*
 * Builds report, web-pay and rebate URL strings from static settings, with useHttps choosing the
 * scheme where one is added.
 */
using UnityEngine;

//游服所需要用到的全局静态变量
public class config
{
    public const string domainName = "";

    //线下IP(外网)-------------------------------------------------------------
    public static string configDomainName = "";
    public static bool SongShen = false;
    //-------------------------------------------------------------------------

    public static string serverIP    = "192.168.2.47";
    public static string defaultIP   = "192.168.2.47";
    public static string defaultPort = "80";
    public static string serverVerify = "";
    public static int serverThisID = 1001;
    public static string assetsVersion = "0";
    public static string baseAssetsVersion = "0";
    public static string assetsURL = "";
    public static string assetsURL2 = "";
    public static string giftFetchUrl = "";
    public static string giftFetchKey = "GIFT_FETCH_KEY_PLACEHOLDER";
    public static string logReportUrl = "";
    /// <summary>
    /// Set by GetLogReportDataUrl whenever it falls through to building a URL from the domain.
    /// </summary>
    static string logReportDataUrl = "";
    public static string noticeQueryUrl = "";
    public static string gmReportUrl = "";
    public static string gmActUrl = "";
    public static string gmActIssueUrl = "";
    public static string gmActIssueDelUrl = "";
    public static string gmActIssueLinkUrl = "";
    public static string uploadUrl = "";
    public static string rank_info_url = "";
    public static string event_url = "";
    public static string webPay_Url = "";
    static string webPayUrl = "";
    static string rebateUrl = "";
    /// <summary>
    /// Picks https or http in GetLogReportDataUrl and GetHttpsUrlTitle.
    /// </summary>
    public static bool useHttps = false;

   /// <summary>
   /// 网络连接地址
   /// </summary>
    public static string GetLogReportDataUrl()
    {
        // Resolves the report URL in order: first the value cached on GameSdkManager, then the
        // SDK's GetGameReportUrl, then a report subdomain of GameHttpManager's domain. The result
        // is cached in every case, so later calls return it without rebuilding, even if useHttps
        // changes.
        if ( !string.IsNullOrEmpty(GameSdkManager.gamereporturl) )
        {
            return GameSdkManager.gamereporturl;
        }

        string url = GameSdkManager.GetGameReportUrl();
        if ( !string.IsNullOrEmpty(url) )
        {
            GameSdkManager.gamereporturl = url;
            return GameSdkManager.gamereporturl;
        }

        string domainName = GameHttpManager.GetDomainName();
        if ( useHttps )
        {
            logReportDataUrl = "https://report." + domainName + "/report.php";
        }
        else
        {
            logReportDataUrl = "http://report." + domainName + "/report.php";
        }

        GameSdkManager.gamereporturl = logReportDataUrl;

        return logReportDataUrl;
    }

    public static string GetWebPayUrl()
    {
        // Rebuilt from webPay_Url on every call. The braces are composite-format placeholders left
        // for the caller to fill.
        webPayUrl = webPay_Url + "?channelId={1}&agentId={2}&pkg={3}&data={4}&device={5}";

        return webPayUrl;
    }

    public static string GetRebateUrl()
    {
        // Uses the same pattern on event_url, with seven placeholders, {0} to {6}.
        rebateUrl = event_url + "?type={0}&spid={1}&user_id={2}&role_id={3}&server_id={4}&time={5}&sign={6}";

        return rebateUrl;
    }

    public static string GetHttpsUrlTitle()
    {
        // Returns only the scheme prefix, without a host.
        if ( useHttps )
        {
            return "https://";
        }
        else
        {
            return "http://";
        }
    }
}
