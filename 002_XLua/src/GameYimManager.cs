/*
 * Wraps the IMAPI chat SDK in a single Unity component that also serves as every listener the SDK
 * calls back into. Callers run Init, then Login; a successful OnLogin callback joins the
 * configured chat room. Text is sent as a JSON string built from the main character's data. Voice
 * clips come from StartAudioSpeech/StopAudioSpeech or DownloadAudioFileUrl, and their callbacks
 * record each clip in a cache keyed by its download URL, then announce it through MsgDispatch.
 * Listeners then read the clip back with GetAudioToCache. The microphone is released from
 * LanlaBexVoiceAPI before each recording starts and handed back when it stops.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using YIMEngine;
using LanlaBex;
using AllaNor;

// ==========================================================
// Function:
// 优米云通信管理类
// ==========================================================
public class GameYimManager : MonoBehaviour, LoginListen, MessageListen, ChatRoomListen, DownloadListen,
    AudioPlayListen,ReconnectListen
{
    /// <summary>
    /// Backing field for _instance; stays null until the first getter call creates the hosting
    /// GameObject.
    /// </summary>
    private static GameYimManager instance;

    private bool isInitSucceed;

    private bool isLoginSucceed;

    /// <summary>
    /// Static, so one switch silences PrintLog for every instance.
    /// </summary>
    public static bool IsShowLog = true;

    /// <summary>
    /// Relative until Awake prefixes Application.persistentDataPath; Init hands the resulting
    /// absolute path to the SDK.
    /// </summary>
    private string DownloadDir = "cache/downAudio/";

    private string AudioCachePath = "cache/recordAudio/";

    /// <summary>
    /// Voice clip records keyed by server download URL. The first record stored for a URL is kept;
    /// later adds for the same URL are ignored. A record's state is 0 while its download is pending
    /// and 1 once a local file path is known.
    /// </summary>
    private Dictionary<string, GameYmVoideMsg> cacheAudioPath = new Dictionary<string, GameYmVoideMsg>();

    /// <summary>
    /// Non-empty only while a failed Login is waiting for its Logout to finish; OnLogout then calls
    /// Login again. Clearing it stops that retry.
    /// </summary>
    private string nextLoginId = "";


    /// <summary>
    /// 实例
    /// </summary>
    /// <value>The instance.</value>
    public static GameYimManager _instance
    {
        get
        {
            // Unity runs Awake inside AddComponent, so listeners and cache paths are already set
            // when the reference is stored and returned.
            if (instance == null)
            {
                Debug.Log("GameYimManager Instance");
                var onlinMgr = new GameObject("GameYimManager");
                instance = onlinMgr.AddComponent<GameYimManager>();
            }
            return instance;
        }
    }

    private void PrintLog(string msg)
    {
        if (IsShowLog)
            LoggerHelper.Debug("Game-->YimManager:" + msg);
    }

    /// <summary>
    /// The relative cache folders are made absolute under Application.persistentDataPath here, before Init
    /// passes them to the SDK. Listeners are registered here so that callbacks reach this object
    /// from the first SDK call.
    /// </summary>
    void Awake()
    {
        PrintLog("MonoBehaviour Awake!");
        string datapath = Application.persistentDataPath + "/";
        DownloadDir = datapath + DownloadDir;
        AudioCachePath = datapath + AudioCachePath;
        PrintLog("DownloadDir=" + DownloadDir);
        PrintLog("AudioCachePath=" + AudioCachePath);
        SetListens();
    }

    void Start()
    {
        PrintLog("MonoBehaviour Start!");
    }

    private void OnApplicationQuit()
    {
        // Rooms are left before Logout. nextLoginId is cleared first so that OnLogout does not
        // start a new Login during shutdown.
        PrintLog("OnApplicationQuit:call Logout");
        LeaveAllChatRooms();
        nextLoginId = "";
        Logout();
    }

    void AddAudioToCache(string downurl,GameYmVoideMsg data)
    {
        // Duplicate URLs are skipped silently, so an existing record is never replaced; callers
        // change its fields in place instead.
        if (!cacheAudioPath.ContainsKey(downurl))
        {
            cacheAudioPath.Add(downurl, data);
        }
    }

    /// <summary>
    /// Returns null for an unknown URL. Callers of the MsgDispatch download and speech messages use
    /// this to look up the record by the URL they were sent.
    /// </summary>
    public  GameYmVoideMsg GetAudioToCache(string downurl)
    {
        if (cacheAudioPath.ContainsKey(downurl))
        {
            return cacheAudioPath[downurl];
        }
        return null;
    }

    /// <summary>
    /// Every listener interface points at this object, so all SDK callbacks in this class run on
    /// this same instance.
    /// </summary>
    void SetListens()
    {
        PrintLog("SetListens:start");
        IMAPI.Instance().SetLoginListen(this);
        IMAPI.Instance().SetMessageListen(this);
        IMAPI.Instance().SetChatRoomListen(this);
        IMAPI.Instance().SetDownloadListen(this);
        IMAPI.Instance().SetAudioPlayListen(this);
        IMAPI.Instance().SetReconnectListen(this);
        PrintLog("SetListens:end");
    }

    //设置录音目录
    public void SetAudioCachePath(string path)
    {
        PrintLog("SetAudioCachePath:calll");
        IMAPI.Instance().SetAudioCachePath(path);
    }

    public string GetAudioCachePath()
    {
        PrintLog("GetAudioCachePath:calll");
        return IMAPI.Instance().GetAudioCachePath();
    }

    /*
     * 注意！！：调用这个接口之后，所有的录音缓存会全部被删除，请根据需要使用
     * ClearAudioCachePath()接口清空录音缓存位置中录音文件。
     */
    public void ClearAudioCachePath()
    {
        PrintLog("ClearAudioCachePath:calll");
        // Per the note above, this deletes every cached recording, including files still
        // referenced by cacheAudioPath records.
        var issucced = IMAPI.Instance().ClearAudioCachePath();
        PrintLog("ClearAudioCachePath:issucced=" + issucced);
    }

	//设置下载目录
	public void SetDownloadDir(string path)
	{
		PrintLog("SetDownloadDir:calll");
		ErrorCode errorcode = IMAPI.Instance().SetDownloadDir(path);
		PrintLog("SetDownloadDir:errorcode=" + errorcode);
	}

	//设置是否自动下载音频消息
	public void SetDownloadAudioMessageSwitch(bool download)
	{
		PrintLog("SetDownloadAudioMessageSwitch:calll");
		ErrorCode errorcode = IMAPI.Instance().SetDownloadAudioMessageSwitch(download);
		PrintLog("SetDownloadAudioMessageSwitch:errorcode=" + errorcode);
	}

	// 初始化
	public void Init()
	{
		PrintLog("Init:call");
		// An ErrorCode of 0 means success. The download and cache directories below are set
		// whether or not Init succeeded.
		ErrorCode errorcode = IMAPI.Instance()
			.Init(GameYoumesdkConfig.strAppKey, GameYoumesdkConfig.strSecrect, ServerZone.China);
		PrintLog("Init:errorcode=" + errorcode);
		if (errorcode == 0)
		{
			isInitSucceed = true;
		}
		SetDownloadDir(DownloadDir);
		SetAudioCachePath(AudioCachePath);
		PrintLog("Init:GetAudioCachePath=" + GetAudioCachePath());
	}

	// 登入
	public void Login()
	{
		PrintLog("Login:call");
		var userID = GameYoumesdkConfig.GetUserID();
		string userToken = "123456";
		string yimID = ""; // 正式客户端可以使用""
		PrintLog("Login:call-->userid=" + userID);
		ErrorCode errorcode = IMAPI.Instance().Login(userID, userToken, yimID);
		PrintLog("Login:errorcode=" + errorcode);
		// On failure the user ID is saved and Logout is called. OnLogout then sees nextLoginId and
		// calls Login again, so a Login that keeps failing repeats this Logout/Login cycle until
		// it succeeds.
		if (errorcode != 0)
		{
			nextLoginId = userID;
			Logout();
		}
		else
		{
			nextLoginId = "";
		}
	}

	//登出
	public void Logout()
	{
		PrintLog("Logout:call");
		ErrorCode errorcode = IMAPI.Instance().Logout();
		PrintLog("Logout:errorcode=" + errorcode);
	}

	//加入聊天室
	public void JoinChatRoom(string strRoomId)
	{
		PrintLog("JoinChatRoom:call");
		ErrorCode errorcode = IMAPI.Instance().JoinChatRoom(strRoomId);
		PrintLog("JoinChatRoom:errorcode=" + errorcode);
	}


	//离开聊天室
	public void LeaveChatRoom(string strRoomId)
	{
		PrintLog("LeaveChatRoom:call");
		ErrorCode errorcode = IMAPI.Instance().LeaveChatRoom(strRoomId);
		PrintLog("LeaveChatRoom:errorcode=" + errorcode);
	}

	//离开所有聊天室
	public void LeaveAllChatRooms()
	{
		PrintLog("LeaveAllChatRooms:call");
		ErrorCode errorcode = IMAPI.Instance().LeaveAllChatRooms();
		PrintLog("LeaveAllChatRooms:errorcode=" + errorcode);
	}

	//发送文本消息
	public void SendTextMessage(string strRecvID, ChatType chatType, string strContent, string strAttachParam)
	{
		// The SDK receives a JSON object, not the raw strContent. For example, content hi"x with
		// level 30 produces "text":"hi\"x" and "level":30. vip is quoted as a string while level
		// is a bare number, and the server ID is inserted without escaping.
		PrintLog("SendTextMessage:call(==>OnSendMessageStatus)");

		ulong requestID = 0;
		string language = Global.GetTip("NATION_" + Global.mInterClient.mMainCharacter.mNation);
		string strMsg = "{"+
			"\"uname\":\""+EscapeJsonString(Global.mInterClient.mMainCharacter.mName)+"\"," +
		    "\"text\":\"" + EscapeJsonString(strContent) + "\","+
		    "\"server\":\""+config.serverThisID+"\"," +
		    "\"local\":\""+ EscapeJsonString(language) + "\"," +
		    "\"vip\":\""+ Global.mInterClient.mMainCharacter.mVipLevel + "\"," +
		               "\"level\":" + Global.mInterClient.mMainCharacter.mLevel + "}";
		PrintLog(strMsg);
		PrintLog(strAttachParam);
		ErrorCode errorcode =
			IMAPI.Instance().SendTextMessage(strRecvID, chatType, strMsg, strAttachParam, out requestID);
		PrintLog("SendTextMessage:errorcode=" + errorcode);
	}

	private static string EscapeJsonString(string value)
	{
		if (string.IsNullOrEmpty(value))
			return "";
		var sb = new System.Text.StringBuilder(value.Length);
		foreach (char c in value)
		{
			switch (c)
			{
				case '"': sb.Append("\\\""); break;
				case '\\': sb.Append("\\\\"); break;
				case '\n': sb.Append("\\n"); break;
				case '\r': sb.Append("\\r"); break;
				case '\t': sb.Append("\\t"); break;
				default:
					if (c < 0x20)
						sb.Append("\\u").Append(((int)c).ToString("x4"));
					else
						sb.Append(c);
					break;
			}
		}
		return sb.ToString();
	}

	// 打赏主播
	public ErrorCode SendGift(string strAnchorId, string strChannel, int iGiftID, int iGiftCount)
	{
		// Unlike most wrappers here, this returns the SDK ErrorCode so the caller can react to a
		// failed gift.
		PrintLog(string.Format(
			"SendGift:call(==>OnSendMessageStatus)strAnchorId={0}#strChannel={1}#iGiftID={2}#iGiftCount={3}",
			strAnchorId, strChannel, iGiftID, iGiftCount));

		ulong requestID = 0;
		// The extra parameters come from GameYoumesdkConfig on every call rather than from the
		// caller.
		ExtraGifParam extraParam = GameYoumesdkConfig.GetGifParam();
		ErrorCode errorcode =
			IMAPI.Instance().SendGift(strAnchorId, strChannel, iGiftID, iGiftCount, extraParam, out requestID);
		PrintLog("SendGift:errorcode=" + errorcode);
		return errorcode;
	}

    /*对文本进行过滤，如果有屏蔽词命中，则命中的屏蔽词由*号*替换 */
    //  filterLevel: //命中的屏蔽词级别，有效值0,1,2 
    public string GetFilterTextByLv(string strSource, ref int level)
    {
        // level is passed by ref straight to the static filter; per the note above, it reports the
        // level of the blocked word hit (0, 1 or 2).
        return IMAPI.GetFilterText(strSource, ref level);
    }

    public string GetFilterText(string strSource)
    {
        return IMAPI.GetFilterText(strSource);
    }

    //发送音频消息
    public bool SendAudioMessage(string strRecvID, ChatType chatType,bool needParseText=false)
    {
        // The mic is released before recording starts; StopAudioMessage resumes it, so the two
        // calls must be paired.
        LanlaBexVoiceAPI.GetInstance().ReleaseMicSync();
        PrintLog("SendAudioMessage:calll(==>OnSendAudioMessageStatus)");
        ulong requestID = 0;
        ErrorCode errorcode;
	    // needParseText chooses between the SDK's two send calls; both report back through
	    // OnSendAudioMessageStatus.
	    if (needParseText)
	    {
		    errorcode = IMAPI.Instance().SendAudioMessage(strRecvID, chatType, out requestID);
		    PrintLog("SendAudioMessage:errorcode=" + errorcode);
	    }
	    else
	    {
		    errorcode = IMAPI.Instance().SendOnlyAudioMessage(strRecvID, chatType, out requestID);
		    PrintLog("SendAudioMessage:errorcode=" + errorcode);
	    }

        // True only when the SDK accepted the request (ErrorCode 0); the final send result arrives
        // later through the callback.
        if(errorcode==0)
        {
            return true;
        }
        return false;
    }

    //停止音频消息
    public void StopAudioMessage(string strParam="")
    {
        PrintLog("StopAudioMessage:calll(==>OnSendAudioMessageStatus)");
        ErrorCode errorcode = IMAPI.Instance().StopAudioMessage(strParam);
        PrintLog("StopAudioMessage:errorcode=" + errorcode);
        // Resumed after the stop request, matching the ReleaseMicSync in SendAudioMessage.
        LanlaBexVoiceAPI.GetInstance().ResumeMicSync();
    }
		
	//取消音频消息
	public void CancleAudioMessage()
	{
		PrintLog("CancleAudioMessage:calll");
		ErrorCode errorcode = IMAPI.Instance().CancleAudioMessage();
		PrintLog("CancleAudioMessage:errorcode=" + errorcode);
	}


    public bool StartAudioSpeech(bool translate=true)
    {
        // Same mic hand-off as SendAudioMessage; StopAudioSpeech resumes it. translate is passed
        // straight to the SDK.
        LanlaBexVoiceAPI.GetInstance().ReleaseMicSync();
        PrintLog("StartAudioSpeech:calll");
        ulong requestID=0;
        ErrorCode errorcode = IMAPI.Instance().StartAudioSpeech(out requestID, translate);
        PrintLog("StartAudioSpeech:errorcode=" + errorcode);
        if(errorcode==0)
        {
            return true;
        }
        return false;
    }

    public void StopAudioSpeech()
    {
        PrintLog("StopAudioSpeech:calll(==>OnStopAudioSpeechStatus)");
        // The recorded clip is delivered afterwards to OnStopAudioSpeechStatus, which caches it
        // and notifies listeners.
        ErrorCode errorcode = IMAPI.Instance().StopAudioSpeech();
        PrintLog("StopAudioSpeech:errorcode=" + errorcode);
        LanlaBexVoiceAPI.GetInstance().ResumeMicSync();
    }

    //下载音频文件
    public void DownloadAudioFile(ulong requestID, int time)
    {
        PrintLog("DownloadAudioFile:calll(==>OnDownload)");
        // Passes an empty save path to the SDK.
        ErrorCode errorcode = IMAPI.Instance().DownloadAudioFile(requestID, "");
        PrintLog("DownloadAudioFile:errorcode=" + errorcode);
    }

    /*
     * 根据URL来下载, strFromUrl:下载的URL地址
     * strSavePath:指定下载保存路径，如果为空或者文件已存在（命中缓存），会直接回调并不会真正下载
     */
    public void DownloadAudioFileUrl(string strFromUrl, int time,
        FileType fileType = FileType.FileType_Audio)
    {
        // Cuts the query string so the local file keeps only the .amr name. For a URL ending in
        // /voice.amr?t=1, IndexOf finds the dot and +4 ends the substring after "amr", giving
        // voice.amr under DownloadDir.
        int n = strFromUrl.IndexOf(".amr?") + 4;
        string sub1 = strFromUrl.Substring(0, n);
        string fileName = Path.GetFileName(sub1);
        string localPath = DownloadDir + fileName;
        PrintLog("DownloadFileByUrl:calll(==>OnDownloadByUrl)" + localPath);
        var ymdata = GetAudioToCache(strFromUrl);
        // A URL seen before reuses its record, keeping that record's time and state, but the
        // download is still requested again below.
        if (ymdata == null)
        {
            ymdata = new GameYmVoideMsg();
            ymdata.serverpath = strFromUrl;
            ymdata.path = localPath;
            ymdata.state = 0;
            ymdata.time = time;
            AddAudioToCache(strFromUrl, ymdata);
        }

        // Completion arrives in OnDownloadByUrl, which marks this record as ready.
        ErrorCode errorcode = IMAPI.Instance().DownloadFileByUrl(strFromUrl, localPath, fileType);
        PrintLog("DownloadFileByUrl:errorcode=" + errorcode);
    }

    //开始播放音频
    public void StartPlayAudio(string path)
    {
        PrintLog("StartPlayAudio:calll(==>OnPlayCompletion)");
        ErrorCode errorcode = IMAPI.Instance().StartPlayAudio(path);
        PrintLog("StartPlayAudio:errorcode=" + errorcode);
    }

    //停止播放音频
    public void StopPlayAudio()
    {
        PrintLog("StopPlayAudio:calll");
        ErrorCode errorcode = IMAPI.Instance().StopPlayAudio();
        PrintLog("StopPlayAudio:errorcode=" + errorcode);
    }

    //是否正在播放音频
    public bool IsPlaying()
    {
        return IMAPI.Instance().IsPlaying();
    }

    //setVolume
    public void SetVolume(float volume)
    {
        PrintLog("SetVolume:calll");
        IMAPI.Instance().SetVolume(volume);
        PrintLog("SetVolume:volume=" + volume);
    }

    /// <summary>
    /// Called from OnLogin after each successful login, including logins after the SDK reconnects,
    /// so the configured channel is joined again each time.
    /// </summary>
    private void JoinChatRooms()
    {
        _instance.JoinChatRoom(GameYoumesdkConfig.mIMChannelID);
    }

    #region ===========LoginListen=============

    public void OnLogin(ErrorCode errorcode, string strLanlaBexID)
    {
        PrintLog(string.Format("OnLogin:errorcode={0}#userID={1}", errorcode, strLanlaBexID));
        // Any nonzero code only logs; Login's own retry reacts to the synchronous error, not to
        // this callback.
        if (errorcode == 0)
        {
            PrintLog("OnLogin:登录成功");
            isLoginSucceed = true;
            nextLoginId = "";
            JoinChatRooms();
        }
    }

    public void OnLogout()
    {
        PrintLog("OnLogin:登出成功");
        isLoginSucceed = false;
        // Set only by a failed Login; OnApplicationQuit clears it first so a shutdown Logout does
        // not log in again.
        if (!string.IsNullOrEmpty(nextLoginId))
        {
            Login();
		}
    }

    public void OnKickOff()
    {
        PrintLog("OnLogin:被用户踢出通知");
    }

    public void OnQueryHistoryMessage(ErrorCode errorcode, string targetID, int remain, List<HistoryMsg> messageList)
    {
    }

    #endregion

    #region =============MessageListen===============

    public void OnSendMessageStatus(ulong iRequestID, ErrorCode errorcode, uint sendTime, bool isForbidRoom,
        int reasonType, ulong forbidEndTime, ulong messageid)
    {
        PrintLog(string.Format(
            "OnSendMessageStatus(发送文本消息结果):iRequestID={0}#errorcode={1}#sendTime={2}#isForbidRoom={3}#reasonType={4}#forbidEndTime={5}",
            iRequestID, errorcode, sendTime, isForbidRoom, reasonType, forbidEndTime));
    }

    public void OnStartSendAudioMessage(ulong iRequestID, ErrorCode errorcode, string strText,
        string strAudioPath, int iDuration)
    {
        PrintLog(string.Format(
            "OnStartSendAudioMessage(录音成功,开始发送语音):iRequestID={0}#errorcode={1}#strText={2}#strAudioPath={3}#iDuration={4}",
            iRequestID, errorcode, strText, strAudioPath, iDuration));
    }

    public void OnSendAudioMessageStatus(ulong iRequestID, ErrorCode errorcode, string strText,
        string strAudioPath, int iDuration, uint sendTime, bool isForbidRoom, int reasonType, ulong forbidEndTime,
        ulong messageID)
    {
        PrintLog(string.Format(
            "OnSendAudioMessageStatus(发送语音消息结果):iRequestID={0}#errorcode={1}#strText={2}#strAudioPath={3}#iDuration={4}#sendTime={5}#isForbidRoom={6}#reasonType={7}#forbidEndTime={8}",
            iRequestID, errorcode, strText, strAudioPath, iDuration, sendTime, isForbidRoom, reasonType,
            forbidEndTime));
	    // Any send failure shows the V_C_4 tip to the player; success is only logged.
	    if (errorcode != 0)
	    {
		    Global.Alert(Global.GetTip("V_C_4"));
	    }
    }

    public void OnStopAudioSpeechStatus(ErrorCode errorcode, ulong iRequestID, string strDownloadURL,
        int iDuration, int iFileSize, string strLocalPath, string strText)
    {
        PrintLog(string.Format(
            "OnStopAudioSpeechStatus(取消语音消息结果):iRequestID={0}#errorcode={1}#strDownloadURL={2}#iDuration={3}#iFileSize={4}#strLocalPath={5}#strText={6}",
            iRequestID, errorcode, strDownloadURL, iDuration, iFileSize, strLocalPath, strText));
        // Clips shorter than one second trigger an alert and are neither cached nor announced.
        // iDuration 0 is rejected; 1 passes.
        if (!canSendAudio(iDuration))
        {
            return;
        }
        // State 1 because the local recording file already exists. The record is keyed by the
        // download URL, the same key that DownloadAudioFileUrl and GetAudioToCache use.
        var YmVoide = new GameYmVoideMsg();
        YmVoide.reqid = iRequestID;
        YmVoide.serverpath = strDownloadURL;
        YmVoide.path =strLocalPath;
        YmVoide.time = iDuration;
        YmVoide.state = 1;
        YmVoide.strText = strText;
        // If this URL is already cached, AddAudioToCache keeps the old record and this one is
        // dropped.
        AddAudioToCache(strDownloadURL, YmVoide);
        // Sends the download URL, not the record; receivers call GetAudioToCache with it.
        MsgDispatch.SendMsg((int)GameMessage.GM_YM_FINSIH_SPEACH, strDownloadURL);
    }

    /// <summary>
    /// Takes a float, so the int duration from the SDK is widened before the 1.0 comparison.
    /// </summary>
    private bool canSendAudio(float iDuration)
    {
        if (iDuration < 1.0f)
        {
            Global.Alert(Global.GetTip("YmCanSendAudio"));
            return false;
        }
        return true;
    }

    public void OnRecvMessage(MessageInfoBase message)
    {
        // MessageInfoBase
        //   +----CustomMessage    : 自定义消息
        //   +----VoiceMessage     : 音频消息
        //   +----TextMessage      : 文本消息
        //   +----GiftMessage      : 礼物消息
		
		if (message.MessageType == MessageBodyType.TXT)
		{
			TextMessage txt = (TextMessage) message;
			
			PrintLog(string.Format("OnRecvMessage:text={0}#send={1}#recv={2}#AttachParam={3}",
				txt.Content, txt.SenderID, txt.RecvID, txt.AttachParam));

			MsgDispatch.SendMsg((int)GameMessage.GM_YM_RECV_MSG, txt);
		}
		else if (message.MessageType == MessageBodyType.CustomMesssage)
		{
			CustomMessage msg = (CustomMessage) message;
			// Custom content is binary, so it is Base64-encoded for the log line.
			PrintLog(string.Format("OnRecvMessage:custom={0}#send={1}#recv={2}",
				System.Convert.ToBase64String(msg.Content), msg.SenderID, msg.RecvID));
		}
		else if (message.MessageType == MessageBodyType.Voice)
		{
			VoiceMessage audio = (VoiceMessage) message;
			PrintLog(string.Format("OnRecvMessage:voice={0}#send={1}#recv={2}",
				audio.Text, audio.SenderID, audio.RecvID));
		}
		else if (message.MessageType == MessageBodyType.Gift)
		{
			GiftMessage gift = (GiftMessage) message;
			PrintLog(string.Format("OnRecvMessage:RequestID={0}#Gift={1}#Anchor={2}#send={3}#recv={4}#ExtParam={5}",
				gift.RequestID, gift.GiftID, gift.Anchor, gift.SenderID, gift.RecvID, gift.ExtParam));
		}
		else
			PrintLog("OnRecvMessage:" + message.MessageType);
	}

	public void OnRecvNewMessage(ChatType chatType, string targetID)
	{
	}

	public void OnTranslateTextComplete(ErrorCode errorcode, uint requestID, string text,
		LanguageCode destLangCode)
	{
	}

	public void OnGetForbiddenSpeakInfo(ErrorCode errorcode, List<ForbiddenSpeakInfo> forbiddenSpeakList)
	{
	}

	public void OnAccusationResultNotify(AccusationDealResult result, string userID, uint accusationTime)
	{
	}

	public void OnGetRecognizeSpeechText(ulong iRequestID, ErrorCode errorcode, string text)
	{
	}

	public void OnBlockUser(ErrorCode errorcode, string userID, bool block)
	{
	}

	public void OnUnBlockAllUser(ErrorCode errorcode)
	{
	}

	public void OnGetBlockUsers(ErrorCode errorcode, List<string> userList)
	{
	}

	#endregion

	#region ==========ChatRoomListen===============

	public void OnRecordVolumeChange(float volume)
	{
	}

	public void OnQueryRoomHistoryMessageFromServer(ErrorCode errorcode, string roomID, int remain,
		List<MessageInfoBase> messageList)
	{
	}

	public void OnJoinRoom(ErrorCode errorcode, string strChatRoomID)
	{
		PrintLog(string.Format("OnJoinRoom:errorcode={0}#strChatRoomID={1}", errorcode, strChatRoomID));
	}

	public void OnLeaveRoom(ErrorCode errorcode, string strChatRoomID)
	{
		PrintLog(string.Format("OnLeaveRoom:errorcode={0}#strChatRoomID={1}", errorcode, strChatRoomID));
	}

	public void OnLeaveAllRooms(ErrorCode errorcode)
	{
		PrintLog("OnLeaveRoOnLeaveAllRoomsom:errorcode=" + errorcode);
	}

	public void OnUserJoinChatRoom(string strRoomID, string strUserID)
	{
		//    不建议监听用户进出聊天室的通知，因为调用是异步的，IM并不保证进出通知时序，所以会造成顺序混乱问题
	}

	public void OnUserLeaveChatRoom(string strRoomID, string strUserID)
	{
		//    不建议监听用户进出聊天室的通知，因为调用是异步的，IM并不保证进出通知时序，所以会造成顺序混乱问题
	}

	public void OnGetRoomMemberCount(ErrorCode errorcode, string strRoomID, uint count)
	{
	}

	#endregion

	#region =========DownloadListen===========

	public void OnDownload(ErrorCode errorcode, MessageInfoBase message, string strSavePath)
	{
		PrintLog(string.Format("OnDownload:errorcode={0}#type={1}#strSavePath={2}",
			errorcode, message.MessageType, strSavePath));
	}

	public void OnDownloadByUrl(ErrorCode errorcode, string strFromUrl, string strSavePath)
	{
		PrintLog(string.Format("OnDownloadByUrl:errorcode={0}#strFromUrl={1}#strSavePath={2}",
			errorcode, strFromUrl, strSavePath));
        // Listeners always get GM_YM_DOWN_VOIDE_FINIDH. The payload is the URL only on success
        // with a cached record; otherwise it is "". A failed download leaves the record's state at
        // 0.
        if (errorcode == 0)
        {
            var ymdata = GetAudioToCache(strFromUrl);
            if (ymdata != null)
            {
                // Updates the cached record in place, recording the path the SDK actually saved
                // to.
                ymdata.state = 1;
                ymdata.path = strSavePath;
                PrintLog("OnDownloadByUrl:send DOWN_VOIDE_FINIDH 1");
                MsgDispatch.SendMsg((int)GameMessage.GM_YM_DOWN_VOIDE_FINIDH, strFromUrl);
            }
            else
            {
                PrintLog("OnDownloadByUrl:send DOWN_VOIDE_FINIDH 0");
                MsgDispatch.SendMsg((int) GameMessage.GM_YM_DOWN_VOIDE_FINIDH, "");
            }
        }
        else
        {
            PrintLog("OnDownloadByUrl:send DOWN_VOIDE_FINIDH -1");
            MsgDispatch.SendMsg((int)GameMessage.GM_YM_DOWN_VOIDE_FINIDH, "");
        }
    }

	#endregion

	#region =======AudioPlayListen

	public void OnPlayCompletion(ErrorCode errorcode, string path)
	{
		PrintLog(string.Format("OnPlayCompletion:errorcode={0}#path={1}", errorcode, path));
	}

	#endregion

	#region ======ReconnectListen============
	/// <summary>
	/// Microphone status only reaches the log; it does not change the Release/Resume calls on
	/// LanlaBexVoiceAPI.
	/// </summary>
	public void OnGetMicrophoneStatus(AudioDeviceStatus status)
	{
		PrintLog("OnGetMicrophoneStatus:AudioDeviceStatus=" + status);
	}

	// IM Server连接断开事件通知（此后SDK会自动重连，重连成功后会再触发onLogin回调）
	public void OnStartReconnect()
	{
		PrintLog("OnStartReconnect");
	}

	public void OnRecvReconnectResult(ReconnectResult result)
	{
		// The reconnect result is only logged. After a successful reconnect, OnLogin runs again
		// and rejoins the room.
		PrintLog("OnRecvReconnectResult:ReconnectResult=" + result);
	}
	#endregion
}
