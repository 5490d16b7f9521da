/*
 * Debug panel for voice-channel and chat features, drawn with Unity's immediate-mode GUI. Awake
 * initialises both managers and subscribes to incoming text messages. OnGUI redraws a scrolling
 * status log and a grid of buttons every frame; each button forwards one call to GameYTalkManager
 * or GameYimManager. Anchor lookups chain nested callbacks. Gift ranks arrive in ParseRankInfo,
 * which fetches matching role details over HTTP and works out where the current user stands in the
 * list.
 */
using fastJSON;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GameTalkTestDemoUI : MonoBehaviour
{
    #region Fields

    /// <summary>
    /// Scroll offset of the log view; it is kept between OnGUI calls because immediate-mode GUI
    /// holds no state of its own.
    /// </summary>
    private Vector2 m_Position = Vector2.zero;

    /// <summary>
    /// Text of the on-screen log; showStatus appends to it and nothing shortens it.
    /// </summary>
    private string m_InGameLog = "";

    /// <summary>
    /// Game id that the gift buttons send to; "获取当前主播" replaces it with the current anchor's
    /// GameID.
    /// </summary>
    private string gameid = "100001";
    private bool canplay = true;

    private List<ulong> audiomess;
    #endregion

    #region Methods
    /// <summary>
    /// Both managers are initialised before the listener is registered, so every manager call from
    /// OnGUI runs after Init.
    /// </summary>
    void Awake()
    {
        GameYTalkManager._instance.Init();
        GameYimManager._instance.Init();
        AllaNor.MsgDispatch.AddListener((int)UI_Event.UI_Event_YmRecvTextMessage, OnRecvYmMessageCallback);
    }
    /// <summary>
    /// Handler for UI_Event_YmRecvTextMessage; the cast throws if the dispatched object is not a
    /// YIMEngine.TextMessage.
    /// </summary>
    void OnRecvYmMessageCallback(object param)
    {
        YIMEngine.TextMessage msg = (YIMEngine.TextMessage)param;
        LoggerHelper.Debug(string.Format("OnRecvYmMessageCallback:text={0}#send={1}#recv={2}#AttachParam={3}",
            msg.Content, msg.SenderID, msg.RecvID, msg.AttachParam));

    }
    /// <summary>
    /// Each message goes on its own line, ending in CRLF.
    /// </summary>
    void showStatus(string msg)
    {
        m_InGameLog += msg;
        m_InGameLog += "\r\n";
    }
    void OnGUI()
    {
        // Sizes come from the screen width. At a width of 1200: pad 60, gap 40, button width
        // (1200-120-80)/3 = 333, height 111.
        int nDefaultpad = Screen.width / 20;
        int nBtnPad = Screen.width / 30;

        int nLine = 3;
        int nBtnW = (Screen.width - nDefaultpad * 2 - nBtnPad * (nLine - 1)) / nLine;
        int nBtnH = nBtnW / 3;

        int nStartOffest = nDefaultpad;
        // The log area starts below five button rows plus the outer pad: 60 + (111+40)*5 = 815 in
        // the 1200-wide example.
        int nHeight = nDefaultpad + (nBtnH + nBtnPad) * 5;

        int nLogW = Screen.width - nStartOffest * 2;

        int nLogH = Screen.height - nHeight;

        // The log is drawn before the gap is halved, so its position still uses the full gap.
        GUI.BeginGroup(new Rect(nStartOffest, nHeight, nLogW, nLogH));
        m_Position = GUILayout.BeginScrollView(m_Position, GUILayout.Width(nLogW), GUILayout.Height(nLogH));
        GUILayout.Label(m_InGameLog);
        GUILayout.EndScrollView();
        GUI.EndGroup();

        //音游要求小按钮间距减半
        nBtnPad = nBtnPad / 2;
        
        // Top row, left slot. Row r sits at y = pad + (nBtnH + nBtnPad) * r, and column c at x =
        // pad + (nBtnW + nBtnPad) * c.
        if (GUI.Button(new Rect(nStartOffest, nStartOffest, nBtnW, nBtnH), "登录"))
        {
            showStatus("login");
            GameYimManager._instance.Login();
        }

        if (GUI.Button(new Rect(nStartOffest + nBtnW + nBtnPad, nStartOffest, nBtnW, nBtnH), "获取当前主播"))
        {
            showStatus("GetAnchor");

            // The anchor channel request is made and GetAnchor is called right after it, with no
            // wait between them.
            GameYTalkManager._instance.GetAnchorChannel();

            // Three-step lookup: anchor, then its profile, then its gift score. Each step runs
            // inside the previous step's callback and uses data.GameID and data.AnchorID. A null
            // result from GetAnchor means nobody is on the mic.
            GameYTalkManager._instance.GetAnchor((data) =>
            {
                if (data != null)
                {
                    Debug.Log("当前上麦主播GameID-->"+data.GameID);

                    // The anchor's GameID is kept so that later gift buttons target this anchor.
                    gameid = data.GameID;

                    GameYTalkManager._instance.GetAnchorInfo(data.GameID, data.AnchorID, (info) =>
                    {
                        Debug.Log("当前上麦主播name-->" + info.Nickname);

                        GameYTalkManager._instance.GetAnchorScoreInfo(data.AnchorID,(ScoreInfo)=> {
                            if (ScoreInfo!=null)
                            {
                                Debug.Log("主播积分-->" + ScoreInfo.GiftScore);
                            }
                        });
                    });
                }else
                {
                    Debug.Log("当前没有上麦主播");
                }
            });
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad) * 2, nStartOffest, nBtnW, nBtnH), "离开"))
        {
            showStatus("LeaveChannelAll");

            GameYTalkManager._instance.LeaveChannelAll();
        }

        // The channel-mode buttons and every button after them share the middle column, one row
        // further down each time.
        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest+(nBtnH + nBtnPad), nBtnW, nBtnH), "anchor"))
        {
            showStatus("ChangeChannelMode");
            GameYTalkManager._instance.ChangeChannelMode(YmChannelMode.anchor);
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad)*2, nBtnW, nBtnH), "command"))
        {
            showStatus("ChangeChannelMode");
            GameYTalkManager._instance.ChangeChannelMode(YmChannelMode.command);
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 3, nBtnW, nBtnH), "guild"))
        {
            showStatus("ChangeChannelMode");
            GameYTalkManager._instance.ChangeChannelMode(YmChannelMode.guild, false);
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 4, nBtnW, nBtnH), "mute"))
        {
            showStatus("ChangeChannelMode");
            GameYTalkManager._instance.ChangeChannelMode(YmChannelMode.mute);
        }

        // Gift buttons send one gift, with the id shown in the call, to gameid in the configured
        // IM channel.
        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 5, nBtnW, nBtnH), "999"))
        {
            showStatus("ChangeChannelMode");
            GameYimManager._instance.SendGift(gameid, GameYoumesdkConfig.mIMChannelID, 1456, 1);
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 6, nBtnW, nBtnH), "99"))
        {
            showStatus("ChangeChannelMode");
            GameYimManager._instance.SendGift(gameid, GameYoumesdkConfig.mIMChannelID, 1455, 1);
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 7, nBtnW, nBtnH), "9"))
        {
            showStatus("ChangeChannelMode");
            GameYimManager._instance.SendGift(gameid, GameYoumesdkConfig.mIMChannelID, 1454, 1);
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 8, nBtnW, nBtnH), "1"))
        {
            showStatus("ChangeChannelMode");
            GameYimManager._instance.SendGift(gameid, GameYoumesdkConfig.mIMChannelID, 1453, 1);
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 9, nBtnW, nBtnH), "deng1"))
        {
            // Test logins overwrite the shared test user id and extra gift parameters in
            // GameYoumesdkConfig, then call Login.
            GameYoumesdkConfig.mTestUserID = "dev_1_10000000005";
            GameYoumesdkConfig.mTestExtraGifParam = new YIMEngine.ExtraGifParam(){ NickName = "测试名6", ServerArea = "1", Location = "1", Score = 1L, Level =1, VipLevel = 1, Extra = "" };

            GameYimManager._instance.Login();
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 10, nBtnW, nBtnH), "deng2"))
        {
            
            GameYoumesdkConfig.mTestUserID = "dev_1_10000000002";
            GameYoumesdkConfig.mTestExtraGifParam = new YIMEngine.ExtraGifParam(){ NickName = "测试名2", ServerArea = "1", Location = "2", Score = 0, Level =0, VipLevel = 0, Extra = "" };

            GameYimManager._instance.Login();
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 11, nBtnW, nBtnH), "deng3"))
        {
            GameYoumesdkConfig.mTestUserID = "dev_2_10000000002";
            GameYoumesdkConfig.mTestExtraGifParam = new YIMEngine.ExtraGifParam(){ NickName = "测试名3", ServerArea = "2", Location = "1", Score = 0, Level =0, VipLevel = 0, Extra = ""};

            GameYimManager._instance.Login();
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 12, nBtnW, nBtnH), "今日排行榜"))
        {
            // The three rank buttons differ only in the YmRankMode they pass; ParseRankInfo
            // receives each result.
            GameYTalkManager._instance.GetGiftScoreRank(YmRankMode.today, ParseRankInfo);
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 13, nBtnW, nBtnH), "昨天排行榜"))
        {
            GameYTalkManager._instance.GetGiftScoreRank(YmRankMode.yesterday, ParseRankInfo);
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 14, nBtnW, nBtnH), "历史排行榜"))
        {
            GameYTalkManager._instance.GetGiftScoreRank(YmRankMode.history, ParseRankInfo);
        }

        if (GUI.Button(new Rect(nStartOffest + (nBtnW + nBtnPad), nStartOffest + (nBtnH + nBtnPad) * 15, nBtnW, nBtnH), "发送消息"))
        {
            string mszText = "发送测试消息111";
            string szAttachParamC = "testparam";
            //发走 自已收不到 
            GameYimManager._instance.SendTextMessage(GameYoumesdkConfig.mIMChannelID, YIMEngine.ChatType.RoomChat, mszText, szAttachParamC);

            //临时自已发给自已
            {
                // Only RecvID, Content and AttachParam are set; SenderID keeps its default value.
                YIMEngine.TextMessage szMessageC = new YIMEngine.TextMessage();
                szMessageC.RecvID = GameYoumesdkConfig.mIMChannelID;
                szMessageC.Content = mszText;
                szMessageC.AttachParam = szAttachParamC;

                AllaNor.MsgDispatch.SendMsg((int)UI_Event.UI_Event_YmRecvTextMessage, szMessageC);
            }
        }

    }

	/// <summary>
	/// Takes rank entries keyed by user id and requests role details for all those keys at once.
	/// Only entries whose key appears in the reply are logged and counted.
	/// </summary>
	void ParseRankInfo(Dictionary<string, YmRankInfo> YmRankInfoDic)
    {
        List<YmRankInfo> selfServer = new List<YmRankInfo>();
        YmRankInfo selfRankInfo = null;
        // Both indices stay -1 if the current user is not found among the counted entries.
        int selfThisServerRankIndex = -1;
        int selfAllServerRankIndex = -1;
        string serverid = config.serverThisID.ToString();
        string thisroleid = GameYoumesdkConfig.GetUserID();
        // The keys are copied into an array so they can be passed to GetRankInfo as its final
        // argument.
        string[] userIds = new string[YmRankInfoDic.Keys.Count];
        YmRankInfoDic.Keys.CopyTo(userIds,0);

        GameHttpManager._instance.GetRankInfo((retValue, param) => 
        {
		
		    string value = retValue as string;
            // An empty or non-string reply skips parsing and logs a warning instead.
            if (!string.IsNullOrEmpty(value))
            {
                try
                {              
                    // A missing field in any role (name, guild, lv, country), or a reply that is
                    // not a JSON object, throws here or further down. The catch below then logs
                    // the error.
                    IDictionary<string, object> parsed = JSON.Parse(value) as IDictionary<string, object>;
                    Dictionary<string, IDictionary<string, object>> roleInfo 
                        = new Dictionary<string, IDictionary<string, object>>(parsed.Count);
                    // Each top-level value is recast as that role's field dictionary; a value that
                    // is not an object becomes null.
                    foreach (KeyValuePair<string, object> entry in parsed)
                    {
                        roleInfo[entry.Key] = entry.Value as IDictionary<string, object>;
                    }

                    int hasGetNum = 0;
                    int AllGetNum = 0;

                    // Positions are 1-based counts in the enumeration order of YmRankInfoDic,
                    // taken over matched entries only. Example: matched entries A (this server), B
                    // (other server), then self (this server) give a this-server index of 2 and an
                    // all-server index of 3.
                    foreach (KeyValuePair<string, YmRankInfo> pair in YmRankInfoDic)
                    {
                        if (roleInfo.ContainsKey(pair.Key))
                        {                         
                            LoggerHelper.Debug("SvrArea=" + pair.Value.SvrArea
                                + "#Location=" + pair.Value.Location
                                + "#UserID=" + pair.Value.UserID
                                + "#GiftScore=" + pair.Value.GiftScore
                                + "#NickName=" + roleInfo[pair.Key]["name"]
                                + "#guildName=" + roleInfo[pair.Key]["guild"]
                                + "#lv=" + roleInfo[pair.Key]["lv"]
                                + "#country=" + roleInfo[pair.Key]["country"]);

                            // SvrArea is compared as a string against config.serverThisID
                            // converted to text.
                            if (pair.Value.SvrArea == serverid)
                            { 
                                hasGetNum++; 
                                selfServer.Add(pair.Value);

                                if (pair.Value.UserID == thisroleid)
                                {
                                    selfRankInfo = pair.Value;
                                    selfThisServerRankIndex = hasGetNum;
                                }
                            }

                            AllGetNum++;
                            
                            // This check runs for every matched entry, whatever its server, so
                            // selfRankInfo is set even when the user's server differs.
                            if (pair.Value.UserID == thisroleid)
                            {
                                selfRankInfo = pair.Value;
                                selfAllServerRankIndex = AllGetNum;
                            }
                        }
                    }

                    // The user's favourite anchor is fetched only when the user was matched. An
                    // empty game id is passed, since the rank entry carries only the AnchorID.
                    if (selfRankInfo!=null && roleInfo.ContainsKey(selfRankInfo.UserID))
                    {
                        YmFavoriteAnchorInfo fav= selfRankInfo.GetScoreAnchor();

                        if (fav!=null)
                        {
                            GameYTalkManager._instance.GetAnchorInfo("", fav.AnchorID, (info) =>
                            {
                                LoggerHelper.Debug("最爱主播名字-->" + info.Nickname);
                            });
                        }


                    }

                }
                catch (Exception ex)
                {
                    LoggerHelper.Error("GetGiftScoreRank(解析文件失败)--->" + ex.Message);
                }

            }
            else
            {
                LoggerHelper.Warning("GetGiftScoreRank查询不到玩家详细信息");
            }

        }, userIds);
    }
    #endregion
}
