/*
 * Sends gameplay reports for the 9151 channel as HTTP GET requests. Interface9151sdk holds the app
 * id, the report base URL and a launch-argument lookup. GamePC9151SDkHttpReportedManager is a
 * lazily created MonoBehaviour that builds one query per report type from the current role data
 * and runs the request as a coroutine. Reports are dropped until InterfacePCsdk.sdkInitSucceed is
 * true, and any exception while building a report is logged instead of thrown.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using AllaNor;
using XLua;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System.Security.Cryptography;

namespace GamePCSDK
{
    [Hotfix]
    public class Interface9151sdk
    {
        /// <summary>
        /// Sent as gkey in every report query.
        /// </summary>
        public static string appid = "YOUR_APP_ID";
        /// <summary>
        /// Base of every report URL; it ends with '?', so the query is appended directly.
        /// </summary>
        public static string reportUrl = "http://203.0.113.10:2121?";
        private static Dictionary<string, string> argumentsDic = new Dictionary<string, string>();
        #region 通过KEY获取某个参数值;可用于获取任意参数;
        /// <summary>
        /// 通过KEY获取某个参数值;可用于获取任意参数;
        /// </summary>
        /// <returns>The game parameter by key.</returns>
        /// <param name="chKey">Ch key.</param>
        public static string GetGameParamByKey(string chKey)
        {
            // Returns an empty string for an absent key; Send9151LogDot reads uid through this
            // lookup.
            string strRet = "";
            if (argumentsDic.ContainsKey(chKey))
            {
                strRet = argumentsDic[chKey];
                return strRet;
            }
            return strRet;
        }
        #endregion
    }

    [Hotfix]
    public class GamePC9151SDkHttpReportedManager : MonoBehaviour
    {
        private static GamePC9151SDkHttpReportedManager instance;
        public static GamePC9151SDkHttpReportedManager _instance
        {
            get
            {
                // Unity's null check is also true for a destroyed component, so a new GameObject
                // carrying this component is created on first use and again after destruction.
                if (instance == null)
                {
                    LoggerHelper.Debug("GamePC9151SDkHttpReportedManager Instance");
                    GameObject gm = new GameObject("GamePC9151SDkHttpReportedManager");

                    instance = gm.AddComponent<GamePC9151SDkHttpReportedManager>();
                }
                return instance;
            }
        }

        /// <summary>
        /// Builds one URL for the chat, new role, login, logout and player report types and starts
        /// its request; any other dotType sends nothing. Per-report fields come from paramsDic
        /// through ContainsKey, so missing entries become empty strings.
        /// </summary>
        public void Send9151LogDot(int dotType, Dictionary<string, string> paramsDic)
        {
            try
            {
                // Reports need the launch data set up by SDK init, so they are skipped with an
                // error log until then.
                if (!InterfacePCsdk.sdkInitSucceed)
                {
                   LoggerHelper.Error("Send9151LogDot sdk 未初始化成功！");
                   return;
                }
                GameSdkManager._instance.GetUserDevID();
                string uid = Interface9151sdk.GetGameParamByKey("uid");
                string serverNum = config.serverThisID.ToString();
                string roleID = GameSdkManager.GetRoleID().ToString();
                // The role name already arrives Base64-encoded, matching the other text fields
                // encoded below.
                string roleName = GameSdkManager._instance.GetRoleNameBase64();
                string roleLv = GameSdkManager.GetRoleLv().ToString();
                string roleVipLv = GameSdkManager.GetRolemDiamond().ToString();
                string time = TimerManager.GetCurrentTime().ToString();
                string ip = NetworkHelper.GetPlayerIp();
                // oldsid is the role id divided by 100000 with the fraction dropped; for example
                // 1200345 gives 12.
                int _oldServerID = (int)(GameSdkManager.GetRoleID() / 100000);
                string oldServerID = _oldServerID.ToString();
                string url = "";
                if (dotType == (int)Lobby2RoleMessageDefine.EM_Lobby2RoleAPP2NetLogDotType.APP_2_NET_CHAT)
                {
                    string type = "9";
                    string touid = "";
                    string toname = "";
                    string content = "";
                    if (paramsDic.ContainsKey("type")) 
                    {
                        // Maps the game's channel number to the report's type code, for example
                        // '2' becomes '6'; an absent or unmapped value such as '6' sends '9'.
                        switch (paramsDic["type"])
                        {
                            case "1":
                                type = "4";//门派频道
                                break;
                            case "2":
                                type = "6";//世界频道
                                break;
                            case "3":
                                type = "7";//跨服频道
                                break;
                            case "4":
                                type = "8";//私聊频道
                                break;
                            case "5":
                                type = "1";//队伍频道
                                break;
                            case "7":
                                type = "2";//系统频道
                                break;
                            default:
                                type = "9";
                                break;
                        }
                        
                    }
                    if (paramsDic.ContainsKey("touid")) 
                    {
                        touid = paramsDic["touid"];
                    }
                    if (paramsDic.ContainsKey("toname"))
                    {
                        toname = paramsDic["toname"];
                        // Free-text fields are Base64-encoded before they go into the query; touid
                        // is sent as given.
                        toname = Base64.EncodeBase64(toname);
                    }
                    if (paramsDic.ContainsKey("content"))
                    {
                        content = paramsDic["content"];
                        content = Base64.EncodeBase64(content);
                    }
                    url = string.Format("{0}push_type={1}&gkey={2}&uid={3}&server_id={4}&name={5}&type={6}&touid={7}&toname={8}&content={9}&time={10}&ip={11}", Interface9151sdk.reportUrl, "chat", Interface9151sdk.appid, uid, serverNum, roleName, type, touid, toname, content, time, ip);
                    StartCoroutine(LogDotCheckUrlValid(url));
                }
                else if (dotType == (int)Lobby2RoleMessageDefine.EM_Lobby2RoleAPP2NetLogDotType.APP_2_NET_NEW_ROLE) 
                {
                    // The new role's id and name come from paramsDic, not from the current role as
                    // in the login and logout reports.
                    string roleid = "";
                    string rolename = "";
                    if (paramsDic.ContainsKey("roleid"))
                    {
                        roleid = paramsDic["roleid"];
                    }
                    if (paramsDic.ContainsKey("rolename"))
                    {
                        rolename = paramsDic["rolename"];
                        rolename = Base64.EncodeBase64(rolename);
                    }
                    url = string.Format("{0}push_type={1}&interface={2}&gkey={3}&uid={4}&server_id={5}&oldsid={6}&roleid={7}&time={8}&rolename={9}&ip={10}&prof={11}", Interface9151sdk.reportUrl, "log", "create_role", Interface9151sdk.appid, uid, serverNum, oldServerID, roleid, time, rolename, ip, "");
                    StartCoroutine(LogDotCheckUrlValid(url));
                }
                else if (dotType == (int)Lobby2RoleMessageDefine.EM_Lobby2RoleAPP2NetLogDotType.APP_2_NET_LOGID)
                {
                    // Login and logout share one query shape and differ only in the interface
                    // value; map_id is sent empty.
                    url = string.Format("{0}push_type={1}&interface={2}&gkey={3}&uid={4}&server_id={5}&oldsid={6}&roleid={7}&time={8}&level={9}&ip={10}&map_id={11}", Interface9151sdk.reportUrl, "log", "login", Interface9151sdk.appid, uid, serverNum, oldServerID, roleID, time, roleLv, ip, "");
                    StartCoroutine(LogDotCheckUrlValid(url));
                }
                else if (dotType == (int)Lobby2RoleMessageDefine.EM_Lobby2RoleAPP2NetLogDotType.APP_2_NET_LOGOFF)
                {
                    url = string.Format("{0}push_type={1}&interface={2}&gkey={3}&uid={4}&server_id={5}&oldsid={6}&roleid={7}&time={8}&level={9}&ip={10}&map_id={11}", Interface9151sdk.reportUrl, "log", "logout", Interface9151sdk.appid, uid, serverNum, oldServerID, roleID, time, roleLv, ip, "");
                    StartCoroutine(LogDotCheckUrlValid(url));
                }else if (dotType == (int)Lobby2RoleMessageDefine.EM_Lobby2RoleAPP2NetLogDotType.APP_2_NET_PLAYER_LOG)
                {
                    string gender = "";
                    string job = "";
                    if (paramsDic.ContainsKey("gender"))
                    {
                        // Gender codes 200 and 201 become m and w; any other value leaves gender
                        // empty.
                        switch (paramsDic["gender"])
                        {
                            case "200":
                                gender = "m";
                                break;
                            case "201":
                                gender = "w";
                                break;
                            default:
                                break;
                        }

                    }
                    if (paramsDic.ContainsKey("job"))
                    {
                        job = paramsDic["job"];
                        job = Base64.EncodeBase64(job);
                    }
                    // toptype, topvalue, head, marry and rank have no source here and are sent
                    // empty.
                    url = string.Format("{0}push_type={1}&gkey={2}&uid={3}&server_id={4}&playid={5}&level={6}&name={7}&toptype={8}&topvalue={9}&gender={10}&head={11}&marry={12}&job={13}&rank={14}", Interface9151sdk.reportUrl, "player", Interface9151sdk.appid, uid, serverNum, roleID, roleLv, roleName, "", "", gender, "", "", job, "");
                    StartCoroutine(LogDotCheckUrlValid(url));
                }
            }
            catch (Exception e)
            {
                // Only the stack trace is logged, not the exception message, and the exception is
                // not rethrown.
                LoggerHelper.Error("Send9151LogDot-->dotType=" + dotType + "StackTrace=" + e.StackTrace);
            }
        }

        /// <summary>
        /// Issues the GET through WWW and waits for it to finish, then yields true or false
        /// depending on data.error; under StartCoroutine those values only delay one more frame.
        /// The using block disposes the request when the coroutine ends.
        /// </summary>
        public IEnumerator LogDotCheckUrlValid(string url)
        {
            LoggerHelper.Debug("Send9151LogDot-->" + url);
            using (WWW data = new WWW(url))
            {
                yield return data;

                if (!string.IsNullOrEmpty(data.error))
                {
                    yield return false;
                }
                else
                {
                    yield return true;
                }
            }
            yield return null;
        }
    }
}
