/*
 * Builds tab-separated report lines for the events named by each public method (app start, first
 * web request, asset update, verification, game server login, role creation, scene entry, chat,
 * role login and update, payment, window open, user login) and posts each line to
 * config.GetLogReportDataUrl(). Every report method collects its fields from shared game, SDK and
 * device helpers, puts an action ID string first, Base64-encodes the joined line into a form field
 * named "data", and hands the form to the CheckUrlValid coroutine. Many methods check and set a
 * bool field so they send only once per component instance. Some also pass a smaller dictionary to
 * GamePCSDK.InterfacePCsdk.PcSendSDKLogDot. Callers reach the single component through the lazy
 * _instance property.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GameHttpReportedManager : MonoBehaviour
{
    /// <summary>
    /// Backing field for _instance. It stays null until the first read of _instance creates the
    /// host GameObject.
    /// </summary>
    static GameHttpReportedManager instance;

    public static GameHttpReportedManager _instance
    {
        get
        {
			// Unity's overloaded == also treats a destroyed component as null, so a destroyed
			// instance is replaced by a fresh GameObject with new once-only flags.
			if (instance == null)
            {
				LoggerHelper.Debug ("GameHttpReportedManager Instance");
				// The component lives on its own new GameObject named after the class.
				// StartCoroutine calls in this class run on that object.
				GameObject object_container = new GameObject("GameHttpReportedManager");
				instance = object_container.AddComponent<GameHttpReportedManager>();
            }
            return instance;
        }
    }

    //聊天日志
    public void ChatLog(string chatType, string content, string FriendID = "", string FriendName = "")
    {
        if (chatType == "0" || chatType == "6")
            return;//暂时不上报世界和滚动公告
        // ChatLog records use action ID 20100. The action ID is always field 0 of the
        // tab-separated line.
        string actionID = "20100";
        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        string assetsVersion = config.assetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();
        string username = GameSdkManager._instance.GetUserDevID();
        // The server id here comes from config.serverThisID, while the login, role and scene
        // reports use GameSdkManager.GetPlatServerID().
        string serverid = config.serverThisID.ToString();
        string roleID = GameSdkManager.GetRoleID().ToString();
        //base64 编码
        string roleName = GameSdkManager._instance.GetRoleNameBase64();
        string level = Global.mInterClient.mMainCharacter.mLevel.ToString();
        string gold = Global.mInterClient.mMainCharacter.mDiamond.ToString();
        string type=chatType;
        // The chat text is Base64-encoded before it is joined. Tabs or line breaks typed into a
        // message therefore cannot split the tab-separated record, because the Base64 alphabet
        // contains neither.
        string encodedContent = Base64.EncodeBase64(content);
        string toUID = "";
        // Only type 5 carries a target user id. For example, type "5" with FriendID "123" puts
        // "123" in field 15, and every other type leaves that field empty between two tabs.
        if (AFUtil.ParseInt(type) == 5)
        {
            toUID = FriendID;
        }
        string toName = "";
        // A null or empty FriendName leaves toName as "", giving an empty field 16. Any other name
        // is Base64-encoded for the same tab-safety reason as the content.
        if (!string.IsNullOrEmpty(FriendName))
        {
            toName = Base64.EncodeBase64(FriendName);
        }
        // There are 17 placeholders, {0} to {16}, and the arguments fill them by position. A new
        // field needs both a placeholder and an argument in the same slot, because a placeholder
        // index beyond the argument count makes string.Format throw a FormatException.
        string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}\t{12}\t{13}\t{14}\t{15}\t{16}",
			actionID, channelname, deviceid, version, assetsVersion, network, datetime, username, serverid, roleID, roleName, level, gold, type, encodedContent, toUID, toName);
        LoggerHelper.Debug(data_string);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        // The whole tab-joined line is Base64-encoded again, so the server receives one opaque
        // "data" value.
        dic.Add("data", Base64.EncodeBase64(data_string));
        // StartCoroutine starts the POST and ChatLog returns at once. The success or failure value
        // that CheckUrlValid yields is not read here.
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));

        // Second report through the PC SDK with log dot code 11. Unlike the HTTP line, content and
        // FriendName go in raw, not Base64-encoded, together with the same toUID.
        Dictionary<string, string> dicLog = new Dictionary<string, string>();
        dicLog.Add("content", content);
        dicLog.Add("type", type);
        dicLog.Add("touid", toUID);
        dicLog.Add("toname", FriendName);
        GamePCSDK.InterfacePCsdk.PcSendSDKLogDot(11, dicLog);
    }

    /// <summary>
    /// Once-only guard for StartApp. It is an instance field, so it only resets if the component is
    /// recreated.
    /// </summary>
    bool StartAppFirst = false;
    public void StartApp()
    {
        if (StartAppFirst == true)
            return;
        StartAppFirst = true;

        string actionID = "10000";
        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        string assetsVersion = config.assetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();
        string platform = GameConfigManager.GetOs();
        string devicename = SystemInfo.operatingSystem;
        string devicemodel = SystemInfo.deviceModel;
        string deviceuniqueidentifier = SystemInfo.deviceUniqueIdentifier;
        // Eleven fields: the seven-field common prefix, then the platform from
        // GameConfigManager.GetOs(), SystemInfo.operatingSystem, deviceModel and
        // deviceUniqueIdentifier.
        string data_string = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}",
            actionID, channelname, deviceid, version, assetsVersion, network, datetime, platform, devicename, devicemodel, deviceuniqueidentifier);
        // Logs the URL directly followed by the plaintext line, before Base64 encoding, which
        // makes the fields readable in debug output.
        LoggerHelper.Debug("type--->" + actionID+"    " + config.GetLogReportDataUrl() + data_string);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
    }

    bool ReportedFirstPHPBegin = false;
    public void ReportedFirstPHPLogBegin()
    {
        if (ReportedFirstPHPBegin == true)
            return;
        ReportedFirstPHPBegin = true;

        string actionID = "10010";
        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        string assetsVersion = config.assetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();

		// Seven-field common prefix used by most startup-stage reports: action ID, channel, device
		// id, app version, asset version, network state and current time.
		string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}",
			actionID,channelname, deviceid, version, assetsVersion, network, datetime);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
    }

    bool ReportedFirstPHPEnd = false;
    public void ReportedFirstPHPLogEnd()
    {
        if (ReportedFirstPHPEnd == true)
            return;
        ReportedFirstPHPEnd = true;

        string actionID = "10020";
        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        string assetsVersion = config.assetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();

		// Same seven-field layout as ReportedFirstPHPLogBegin; only the action ID (10020) differs.
		string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}",
			actionID,channelname, deviceid, version, assetsVersion, network, datetime);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
    }

    bool ReportedUpdateAssBeging = false;
    public void ReportedUpdateAssPHPLogBeging()
    {
        if (ReportedUpdateAssBeging == true)
            return;
        ReportedUpdateAssBeging = true;

        string actionID = "10030";
        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        // Field 4 takes config.baseAssetsVersion here instead of assetsVersion, and the current
        // config.assetsVersion goes last in field 7. The server therefore gets both the base and
        // the current asset version.
        string assetsVersion = config.baseAssetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();
        string assets_current = config.assetsVersion;
		string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}",
            actionID, channelname, deviceid, version, assetsVersion, network, datetime, assets_current);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
    }

    bool ReportedUpdateAssEnd = false;
    public void ReportedUpdateAssPHPLogEnd()
    {
        if (ReportedUpdateAssEnd == true)
            return;
        ReportedUpdateAssEnd = true;

        string actionID = "10040";
        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        // Same base-versus-current asset version pairing as ReportedUpdateAssPHPLogBeging, sent
        // under action ID 10040.
        string assetsVersion = config.baseAssetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();
        string assets_current = config.assetsVersion;
		string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}",
            actionID, channelname, deviceid, version, assetsVersion, network, datetime, assets_current);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));

    }
    bool ReportedVerifyBeging = false;
    /// <summary>
    /// Sends the plain seven-field prefix with action ID 10050, at most once per instance.
    /// </summary>
    public void ReportedVerifyPHPLogBeging()
    {
        if (ReportedVerifyBeging == true)
            return;
        ReportedVerifyBeging = true;

        string actionID = "10050";
        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        string assetsVersion = config.assetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();
        string data_string = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}",
            actionID, channelname, deviceid, version, assetsVersion, network, datetime);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
    }

    bool ReportedVerifyEnd = false;
    public void ReportedVerifyPHPLogEnd()
    {
        if (ReportedVerifyEnd == true)
            return;
        ReportedVerifyEnd = true;

        string actionID = "10060";
        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        string assetsVersion = config.assetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();
        // The end report adds the user device id as an eighth field, which the 10050 begin report
        // does not carry.
        string username = GameSdkManager._instance.GetUserDevID();
        string data_string = string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}",
            actionID, channelname, deviceid, version, assetsVersion, network, datetime, username);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));

    }

    bool gameServerLoginSucceedFirstBegin = false;
    public void ReportedLoginGameServerLogBegin()
    {
        if (gameServerLoginSucceedFirstBegin == true)
            return;
        gameServerLoginSucceedFirstBegin = true;
        string actionID = "10070";

        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        string assetsVersion = config.assetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();
        string username = GameSdkManager._instance.GetUserDevID();
        // The server id from GetPlatServerID() is converted with ToString() before formatting.
        string serverid = GameSdkManager.GetPlatServerID().ToString();
        string serverip = Global.serverIP;
        string serverport = Global.serverPort.ToString();
        // Eleven fields: the common prefix, then the user id, server id, Global.serverIP and
        // Global.serverPort.
        string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}",
			actionID, channelname, deviceid, version, assetsVersion, network, datetime, username, serverid, serverip, serverport);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
    }

    bool gameServerLoginSucceedFirstEnd = false;
    public void ReportedLoginGameServerLogEnd()
    {
        if (gameServerLoginSucceedFirstEnd == true)
            return;
        gameServerLoginSucceedFirstEnd = true;
        string actionID = "10080";

        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        string assetsVersion = config.assetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();
        string username = GameSdkManager._instance.GetUserDevID();
        string serverid = GameSdkManager.GetPlatServerID().ToString();
        string serverip = Global.serverIP;
        string serverport = Global.serverPort.ToString();
        // Same eleven-field layout as ReportedLoginGameServerLogBegin, under action ID 10080.
        string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}",
			actionID, channelname, deviceid, version, assetsVersion, network, datetime, username, serverid, serverip, serverport);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
    }

    bool ReportedCreateRoleBegin = false;
    public void ReportedCreateRoleLogBegin()
    {
        // Nine fields: the common prefix followed by the user id and the platform server id.
        string actionID = "10090";

        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        string assetsVersion = config.assetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();
        string username = GameSdkManager._instance.GetUserDevID();
        string serverid = GameSdkManager.GetPlatServerID().ToString();
		string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}",
			actionID,channelname, deviceid, version, assetsVersion, network, datetime, username, serverid);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
    }

    bool ReportedCreateRoleEnd = false;
    public void ReportedCreateRoleLogEnd(Dictionary<string, object> characterDic)
    {
        // Each value is read with the indexer and then cast directly. A missing key throws
        // KeyNotFoundException, and unboxing requires the exact stored type, so for example an int
        // stored under "ullRoleID" throws InvalidCastException. Because these reads come first, a
        // throw means nothing is sent to either endpoint.
        string roleCode = (string)characterDic["resname"];//角色真实名称
        // roleName starts equal to roleCode. Only roleName is Base64-encoded further down, so
        // roleCode stays raw for the PC SDK report.
        string roleName = roleCode;//角色昵称
        long roleId = (long)characterDic["ullRoleID"];
        int country = (int)characterDic["country"];
        int job = (int)characterDic["job"];
        int gender = (int)characterDic["gender"];

        string actionID = "10110";

        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        string assetsVersion = config.assetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();
        string username = GameSdkManager._instance.GetUserDevID();
        string serverid = GameSdkManager.GetPlatServerID().ToString();

        string roleid = roleId.ToString();
        string devicename = SystemInfo.operatingSystem;
        string devicemodel = SystemInfo.deviceModel;
        string mac = NetworkHelper.GetMac();
        // Encoding is skipped for a null or empty name, which then leaves an empty field 11.
        if (!string.IsNullOrEmpty(roleName))
        {
            roleName = Base64.EncodeBase64(roleName);
        }
        // Eighteen fields. deviceid appears twice, at index 2 and again at index 14. The int
        // country, job and gender values are formatted by string.Format.
        string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}\t{12}\t{13}\t{14}\t{15}\t{16}\t{17}",
            actionID, channelname, deviceid, version, assetsVersion, network, datetime, username, serverid, roleid, country, roleName, job, gender, deviceid, devicename, mac, devicemodel);
        LoggerHelper.Debug("type--->" + actionID + "    " + config.GetLogReportDataUrl() + data_string);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        // Channel and server id are also sent as plain form fields beside the encoded "data"
        // value, which only this report does.
        dic.Add("channelid", channelname);
        dic.Add("serverid", serverid);
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
        //pc上报
        Dictionary<string, string> pcdic = new Dictionary<string, string>();
        // PC SDK log dot 13 receives the raw role name plus role id, job and gender as strings.
        pcdic.Add("roleid", roleid);
        pcdic.Add("rolename", roleCode);
        pcdic.Add("job", job.ToString());
        pcdic.Add("gender", gender.ToString());
        GamePCSDK.InterfacePCsdk.PcSendSDKLogDot(13,pcdic);
        
    }

    bool joinSceneFirst = false;
    public void ReportedJoinSceneLog()
    {
        // This call sits before the once-only check, so the OS string is sent to Lua on every
        // call, while the 10120 HTTP record is sent only the first time.
        ReportedJoinSceneSystemType();
        if (joinSceneFirst == true)
            return;
        joinSceneFirst = true;
        string actionID = "10120";

        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string version = Zenvetec.DeviceTool.GetVersion();
        string assetsVersion = config.assetsVersion;
        string network = NetworkHelper.GetNetworkState();
        string datetime = TimerManager.GetCurrentTime().ToString();
        string username = GameSdkManager._instance.GetUserDevID();
        string serverid = GameSdkManager.GetPlatServerID().ToString();
        string roleid = GameSdkManager.GetRoleID().ToString();
		// Ten fields: the common prefix plus the user id, platform server id and role id.
		string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}",
			actionID, channelname, deviceid, version, assetsVersion, network, datetime, username, serverid, roleid);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
    }

    /// <summary>
    /// Runs on every call with no guard. The layout skips the common prefix: the server id is field
    /// 1, followed by the user id, role id, role level and device details.
    /// </summary>
    public void ReportedRoleLoginLog()
    {
        string actionID;
            actionID = "30100";

        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string username = GameSdkManager._instance.GetUserDevID();
        string serverid = GameSdkManager.GetPlatServerID().ToString();
        string roleid = GameSdkManager.GetRoleID().ToString();
        string rolelv = GameSdkManager.GetRoleLv().ToString();
        string devicename = SystemInfo.operatingSystem;
        string devicemodel = SystemInfo.deviceModel;
        string mac = NetworkHelper.GetMac();
        string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}",
            actionID, serverid, username, roleid, rolelv, deviceid, devicename, mac, devicemodel);
        LoggerHelper.Debug("type--->" + actionID + "    " + config.GetLogReportDataUrl() + data_string);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));

        Dictionary<string, string> pcdic = new Dictionary<string, string>();
        // PC SDK log dot 14 is sent with an empty dictionary, so only the dot code itself is
        // reported.
        GamePCSDK.InterfacePCsdk.PcSendSDKLogDot(14, pcdic);
    }

    /// <summary>
    /// Updatetype (default 0) is placed unchanged in field 8 of the 30200 record.
    /// </summary>
    public void ReportedRoleDataUpdateLog(int Updatetype=0)
    {
        string actionID;
            actionID = "30200";
        // A role id of 0 or below returns before any field is read, so neither the HTTP report nor
        // the PC SDK dot is sent.
        if(GameSdkManager.GetRoleID()<=0)
        {
            //角色还没创建时不上报
            return;
        }

        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string username = GameSdkManager._instance.GetUserDevID();
        string serverid = GameSdkManager.GetPlatServerID().ToString();
        string roleid = GameSdkManager.GetRoleID().ToString();
        string rolelv = GameSdkManager.GetRoleLv().ToString();
        string rolename = GameSdkManager._instance.GetRoleNameBase64();
        string gender = GameSdkManager.GetRoleGender().ToString();
        string profession = GameSdkManager.GetRoleJobStrBase64();

        string devicename = SystemInfo.operatingSystem;
        string devicemodel = SystemInfo.deviceModel;
        string mac = NetworkHelper.GetMac();
        int type = Updatetype;
        // Thirteen fields. The role name and profession come from the Base64 helpers, and the
        // gender is an integer converted to a string.
        string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}\t{12}",
            actionID, serverid, username, roleid, rolelv, rolename, gender, profession, type, deviceid, devicename, mac, devicemodel);
        LoggerHelper.Debug("type--->" + actionID + "    " + config.GetLogReportDataUrl() + data_string);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));

        Dictionary<string, string> pcdic = new Dictionary<string, string>();
        pcdic.Add("gender", gender);
        // PC SDK log dot 12 takes the same gender string, but the job comes from
        // GetRoleJobStrBase64 called with (false, false), unlike the no-argument call used for the
        // HTTP line.
        pcdic.Add("job", GameSdkManager.GetRoleJobStrBase64(false, false));
        GamePCSDK.InterfacePCsdk.PcSendSDKLogDot(12, pcdic);
    }

    /// <summary>
    /// The order id and product fields are placed in the line as given, without Base64 encoding.
    /// </summary>
    public void ReportedRolePayLog(string orderid, string productId, string productName, string productDesc)
    {
        string actionID;
        actionID = "30300";
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string datetime = TimerManager.GetCurrentTime().ToString();
        string username = GameSdkManager._instance.GetUserDevID();
        string serverid = GameSdkManager.GetPlatServerID().ToString();
        string roleid = GameSdkManager.GetRoleID().ToString();
        string rolelv = GameSdkManager.GetRoleLv().ToString();
        string rolename = GameSdkManager._instance.GetRoleNameBase64();
        string gender = GameSdkManager.GetRoleGender().ToString();
        string profession = GameSdkManager.GetRoleJobStrBase64();

        string devicename = SystemInfo.operatingSystem;
        string devicemodel = SystemInfo.deviceModel;
        string mac = NetworkHelper.GetMac();
        // Fifteen fields in an order of their own: the user id comes before the order id, time and
        // the three product fields, and then the server, role and device details.
        string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}\t{8}\t{9}\t{10}\t{11}\t{12}\t{13}\t{14}",
            actionID, username, orderid, datetime, productId, productName, productDesc, serverid, roleid, rolename, rolelv, deviceid, devicename,  mac, devicemodel);
        LoggerHelper.Debug("type--->" + actionID + "    " + config.GetLogReportDataUrl() + data_string);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        // A plain is_recharge value of "1" goes alongside "data" and is set only for this payment
        // report.
        dic.Add("is_recharge", "1");
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
    }

    /// <summary>
    /// Once-only guard for the 30400 report, per component instance.
    /// </summary>
    bool OpenWinFirst = false;
    public void ReportedOpenWinLog()
    {
        if (OpenWinFirst == true)
            return;
        OpenWinFirst = true;
        string actionID;
            actionID = "30400";

        string channelname = GameSdkManager._instance.GetChannel();
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string datetime = TimerManager.GetCurrentTime().ToString();
        string username = GameSdkManager._instance.GetUserDevID();
        string roleid = GameSdkManager.GetRoleID().ToString();
        string rolelv = GameSdkManager.GetRoleLv().ToString();
        string rolename = GameSdkManager._instance.GetRoleNameBase64();
        string gender = GameSdkManager.GetRoleGender().ToString();
        string profession = GameSdkManager.GetRoleJobStrBase64();

        string devicename = SystemInfo.operatingSystem;
        string devicemodel = SystemInfo.deviceModel;
        string mac = NetworkHelper.GetMac();
        string plast_userId = GamePCSDK.InterfacePCsdk.GetSDKUserID();
        string plast_serverId = GamePCSDK.InterfacePCsdk.GetSDKServerID();
        // Eight fields: the SDK user and server ids from GamePCSDK.InterfacePCsdk, then the device
        // id, OS, MAC, model, and the channel last.
        string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}",
            actionID, plast_userId, plast_serverId, deviceid, devicename, mac, devicemodel, channelname);
        LoggerHelper.Debug("type--->" + actionID + "    " + config.GetLogReportDataUrl() + data_string);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
    }

    /// <summary>
    /// Same eight-field layout as ReportedOpenWinLog under action ID 30500, but with no guard, so
    /// it sends on every call.
    /// </summary>
    public void ReportedLoginUserLog()
    {
        string actionID;
            actionID = "30500";
        string deviceid = Zenvetec.DeviceTool.GetDeviceID();
        string channelname = GameSdkManager._instance.GetChannel();
        string devicename = SystemInfo.operatingSystem;
        string devicemodel = SystemInfo.deviceModel;
        string mac = NetworkHelper.GetMac();
        string plast_userId = GamePCSDK.InterfacePCsdk.GetSDKUserID();
        string plast_serverId = GamePCSDK.InterfacePCsdk.GetSDKServerID();
        string data_string=string.Format("{0}\t{1}\t{2}\t{3}\t{4}\t{5}\t{6}\t{7}",
            actionID, plast_userId, plast_serverId, deviceid, devicename, mac, devicemodel, channelname);
        LoggerHelper.Debug("type--->" + actionID + "    " + config.GetLogReportDataUrl() + data_string);
        Dictionary<string, string> dic = new Dictionary<string, string>();
        dic.Add("data", Base64.EncodeBase64(data_string));
        StartCoroutine(CheckUrlValid(config.GetLogReportDataUrl(), dic));
    }

    /// <summary>
    /// No HTTP here: it sends the GameConfigManager.GetOs() string to Lua through LuaMsg with
    /// "misc" and 104.
    /// </summary>
    void ReportedJoinSceneSystemType()
    {
        string platform = GameConfigManager.GetOs();
		Global.mInterClient.LuaMsg("misc", 104, platform);
    }

    /// <summary>
    /// Coroutine that posts the form and, if a form was built, yields the request, then a bool for
    /// success, then null. StartCoroutine callers in this class ignore these values; only code that
    /// steps through the enumerator itself would see them.
    /// </summary>
    public IEnumerator CheckUrlValid(string url, Dictionary<string, string> dic = null)
    {
        // With a null dictionary no request is made, and the only value yielded is the final null.
        if (dic != null)
        {
            WWWForm form = new WWWForm();
            // Every dictionary entry becomes a text form field, so the key names here are the
            // field names the server reads.
            foreach (KeyValuePair<string, string> item in dic)
            {
                form.AddField(item.Key, item.Value);
            }
            // Passing a WWWForm makes WWW send a POST. The using block disposes the request once
            // the result has been checked.
            using (WWW req = new WWW(url, form))
            {
                // Yielding the WWW object suspends the coroutine until the request finishes or
                // fails.
                yield return req;
                // A non-empty error string yields false, otherwise true. Either way the coroutine
                // then leaves the using block and reaches the final yield of null.
                if (!string.IsNullOrEmpty(req.error))
                {
                    yield return false;
                }
                else
                {
                    yield return true;
                }
            }
        }
        yield return null;
    }
}
