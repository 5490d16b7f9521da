/*
 * Wraps the LanlaBexVoiceAPI singleton for the game. A lazily created MonoBehaviour owns channel
 * membership, microphone and speaker muting, background music, volumes, and a set of REST queries
 * about anchors and gift-score rankings. Channel changes are asynchronous: ChangeChannelMode
 * stores the wanted mode and role, then either joins at once or leaves first, and OnEvent
 * completes the switch when the API reports LEAVED_ALL or JOIN_OK. JoinChannelSucceed then applies
 * volume and mute by role. Each REST query stores one callback per query kind and sends a command
 * name, and OnRequestRestApi routes each reply by that name to a parser that builds result objects
 * and invokes the stored callback.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

using AllaNor;
using DataLibrary;

using LitJson;
using LanlaBex;

/// <summary>
/// 游密语音SocialSDK
/// 
/// </summary>
public class GameYTalkManager : MonoBehaviour
{
    /// <summary>
    /// Backing field for _instance, assigned only by its getter, so a component added to a scene
    /// some other way is not recorded here.
    /// </summary>
    private static GameYTalkManager instance;
    /// <summary>
    /// 实例调用
    /// </summary>
    public static GameYTalkManager _instance
    {
        get
        {
            // On first access a new GameObject named GameYTalkManager gets this component; Unity
            // runs Awake inside AddComponent, so mode and state are already initialized when the
            // reference is stored.
            if (instance == null)
            {

                Debug.Log("GameYTalkManager Instance");
                GameObject go = new GameObject("GameYTalkManager");
                instance = go.AddComponent<GameYTalkManager>();
            }
            return instance;
        }
    }

    /// <summary>
    /// 日志
    /// </summary>
    private void PrintLog(string msg)
    {
        // Messages routed through here are dropped when IsShowLog is false; the creation message
        // in _instance uses Debug.Log directly and is always written.
        if (IsShowLog)
        {
            Debug.Log("Game-->GameYTalkManager:" + msg);
        }
    }

    #region Unity初始化

    void Awake()
    {
        // Starting as mute and LEAVED means the first ChangeChannelMode with a real mode takes the
        // direct join branch instead of leaving first.
        PrintLog("MonoBehaviour Awake!");

        //当前频道
        currentChannelMode = YmChannelMode.mute;
        //状态
        state = ChannelState.CHANNEL_STATE_LEAVED;

    }

    /// <summary>
    /// Static, so it applies to every instance and can be set before _instance is first used.
    /// </summary>
    public static bool IsShowLog = true;//是否显示log
    #endregion

    #region Unity生命周期
    void OnApplicationQuit()
    {
        // Leaves all channels before UnInit, so the leave request is issued while the API is still
        // initialized.
        _instance.LeaveChannelAll();
        LanlaBexVoiceAPI.GetInstance().UnInit();
    }

    //必须调用
    void OnApplicationPause(bool pause)
    {
        // Pause and resume act only on what the cached flags say was live, and a muted microphone
        // or speaker is left alone both ways. The speaker is muted here through the API directly
        // rather than through SetSpeakerMute, so isSpeakerMute stays false and the resume branch
        // unmutes it again. Both flags start true, so before any join nothing is touched.
        if (pause)
        {
            if (!isMicrophoneMute)
            {
                // For an open microphone the channel is paused rather than the mic muted, leaving
                // isMicrophoneMute unchanged so the resume branch sees the same value.
                LanlaBexVoiceAPI.GetInstance().PauseChannel();//主播模式
            }
            if (!isSpeakerMute)
            {
                LanlaBexVoiceAPI.GetInstance().SetSpeakerMute(true);
            }

        }
        else
        {
            if (!isMicrophoneMute)
            {
                LanlaBexVoiceAPI.GetInstance().ResumeChannel();//恢复
            }
            if (!isSpeakerMute)
            {
                LanlaBexVoiceAPI.GetInstance().SetSpeakerMute(false);
            }
        }
    }
    //游戏运行程序失去焦点或获取焦点
    void OnApplicationFocus(bool foece)
    {
    }



    #endregion

    #region 初始化

    /// <summary>
    /// 频道类型
    /// </summary>
    public YmChannelMode currentChannelMode;

    /// <summary>
    /// 判断当前开播还是连麦
    /// </summary>
    private bool iSaudience = true;//ture：听众    false：主播

    /// <summary>
    /// 当前状态
    /// </summary>
    private ChannelState state;

    /// <summary>
    /// 是否初始化成功？
    /// </summary>
    private bool isInitSucceed = false;

    /// <summary>
    /// 麦克风状态
    /// </summary>
    private bool isMicrophoneMute = true;

    /// <summary>
    /// 扬声器是否静音
    /// </summary>
    private bool isSpeakerMute = true;

    /// <summary>
    /// 主播日程回调
    /// </summary>
    private System.Action<YmAnchorScheInfo> AnchorScheInfoCallback;

    /// <summary>
    /// 主播基本信息回调
    /// </summary>
    private System.Action<YmAnchorBaseInfo> AnchorBaseInfoCallback;

    /// <summary>
    /// 排行回调
    /// </summary>
    private System.Action<System.Collections.Generic.Dictionary<string, YmRankInfo>> RankInfoCallback;

    /// <summary>
    /// 主播积分回调
    /// </summary>
    private System.Action<YmAnchorScoreInfo> AnchorScoreCallback;

    /// <summary>
    /// init
    /// </summary>
    public void Init()
    {
        // Registers this object for callbacks, then initializes with the app credentials from
        // GameYoumesdkConfig for the CN region. On a non-success code it logs and returns, leaving
        // isInitSucceed false and the mic-release setting unapplied.
        PrintLog("Init:call");
        // Passes this object's name, which is "GameYTalkManager" when it was created through
        // _instance; OnEvent and OnRequestRestApi are the string-argument handlers on this object.
        LanlaBexVoiceAPI.GetInstance().SetCallback(this.gameObject.name);

        LanlaBexErrorCode errorCode = LanlaBexVoiceAPI.GetInstance().Init(GameYoumesdkConfig.strAppKey, GameYoumesdkConfig.strSecrect
              , LANLABEX_RTC_SERVER_REGION.RTC_CN_SERVER, "");

        PrintLog("Init:errorcode=" + errorCode.ToString());

        if (errorCode != LanlaBexErrorCode.LANLABEX_SUCCESS)
        {

            PrintLog("Init:初始化失败，errorCode：" + errorCode.ToString());

            return;
        }

        isInitSucceed = true;

        #region 麦克风推送开关, 当静音后（SetMicrophoneMute（true）），不再推送音频编码到服务器，只在本地空播
        PrintLog("Init(SetReleaseMicWhenMute):call");
        // Reached only after a successful Init; its result is only logged, and a failure here does
        // not reset isInitSucceed.
        LanlaBexErrorCode errorSetReleaseMicWhenMute = LanlaBexVoiceAPI.GetInstance().SetReleaseMicWhenMute(true);
        PrintLog("Init(SetReleaseMicWhenMute):errorcode=" + errorSetReleaseMicWhenMute.ToString());
        #endregion
    }

    void OnEvent(string strParam)
    {
        // Splits into at most four fields, so any commas after the third stay in the last one:
        // "5,0,room,a,b" gives ["5","0","room","a,b"]. The first two fields are read as event type
        // and error code. int.Parse throws on non-numeric text, and a string with fewer than two
        // fields throws on indexing.
        string[] arrEvents = strParam.Split(new char[] { ',' }, 4);
        if (arrEvents == null) return;
        LanlaBexEvent eventType = (LanlaBexEvent)(int.Parse(arrEvents[0]));
        LanlaBexErrorCode eventErrorCode = (LanlaBexErrorCode)(int.Parse(arrEvents[1]));

        switch (eventType)
        {
            case LanlaBexEvent.LANLABEX_EVENT_INIT_OK:
                PrintLog("OnEvent:初始化成功");
                break;
            case LanlaBexEvent.LANLABEX_EVENT_INIT_FAILED:
                PrintLog("OnEvent:初始化失败，errorCode=" + eventErrorCode.ToString());
                break;
            case LanlaBexEvent.LANLABEX_EVENT_JOIN_OK:
                PrintLog("OnEvent:加入频道成功?strParam=" + strParam);
                // The state is set to JOINED before JoinChannelSucceed runs; ChangeChannelMode's
                // repeat check relies on this state.
                state = ChannelState.CHANNEL_STATE_JOINED;

                JoinChannelSucceed();
                break;
            case LanlaBexEvent.LANLABEX_EVENT_JOIN_FAILED:
                PrintLog("OnEvent:加入频道失败?strParam=" + strParam);
                break;
            case LanlaBexEvent.LANLABEX_EVENT_LEAVED_ALL:
                PrintLog("OnEvent:离开频道成功");
                state = ChannelState.CHANNEL_STATE_LEAVED;

                // Second half of a mode switch: ChangeChannelMode stores the new mode and calls
                // LeaveChannelAll, and here that mode is joined. For mute nothing is rejoined,
                // which also keeps JoinChannelMode's own LeaveChannelAll calls from repeating.
                if (currentChannelMode != YmChannelMode.mute)//需要让成员离开频道，再加入原频道
                {
                    JoinChannelMode();
                }
                break;
            case LanlaBexEvent.LANLABEX_EVENT_BGM_STOPPED:
                PrintLog("OnEvent:播放音乐结束");
                // Listeners receive "1" under PLAY_MP3_FINISH when the track ends normally, and
                // "0" (below) when the file cannot be played.
                MsgDispatch.SendMsg(LocalMsgType.PLAY_MP3_FINISH, "1", false);
                break;
            case LanlaBexEvent.LANLABEX_EVENT_BGM_FAILED:
                PrintLog("OnEvent:音乐文件无法播放（比如文件损坏，格式不支持等）");
                MsgDispatch.SendMsg(LocalMsgType.PLAY_MP3_FINISH, "0", false);
                break;
            default:
                PrintLog("OnEvent:事件类型" + eventType.ToString() + "#errorCode=" + eventErrorCode.ToString());
                break;
        }
    }

    /// <summary>
    /// 成功加入频道
    /// </summary>
    void JoinChannelSucceed()
    {
        // Runs on every JOIN_OK, so each join or rejoin resets output volume to 100 and reapplies
        // mute by role. Listeners get a muted microphone, anchors an open one, and the speaker is
        // always unmuted. The volume is read back only for the log.
        this.SetVolume(100);
        int B222 = LanlaBexVoiceAPI.GetInstance().GetVolume();
        PrintLog("当前音量:" + B222);

        if (iSaudience)
        {
            SetMicrophoneMute(true);

        }
        else
        {
            SetMicrophoneMute(false);
        }


        SetSpeakerMute(false);
    }


    #endregion

    #region 频道管理

    /// <summary>
    /// 根据频道类型进入频道
    /// </summary>
    /// <param name="mode">频道类型</param>
    public void ChangeChannelMode(YmChannelMode mode, bool audience = true)
    {
        // A repeat is ignored only when the same mode is already JOINED; the same mode while
        // JOINING falls through to a leave and is rejoined on the leave event.
        if (currentChannelMode == mode && state == ChannelState.CHANNEL_STATE_JOINED)
        {
            PrintLog("ChangeChannelMode重复进入:" + mode.ToString());
            return;
        }


        // The music flag is cleared before the switch starts, whichever branch follows.
        AnchorSystemViewData.playIngMp3 = false;
        // Role and mode are stored before joining or leaving because JoinChannelMode and the
        // LEAVED_ALL handler in OnEvent both read them later.
        iSaudience = audience;
        currentChannelMode = mode;
        // From LEAVED the join starts at once; from JOINED or JOINING the current channels are
        // left first, and OnEvent joins the stored mode after LEAVED_ALL. Example: in guild and
        // JOINED, ChangeChannelMode(anchor) stores anchor and leaves, then on LEAVED_ALL joins the
        // anchor channel as a listener.
        if (ChannelState.CHANNEL_STATE_LEAVED == state)
        {
            JoinChannelMode();
        }
        else
        {
            LeaveChannelAll();
        }
    }

    /// <summary>
    /// 进入频道
    /// </summary>
    void JoinChannelMode()
    {
        // Maps the stored mode and role to a channel ID and user role, always as the
        // GameYoumesdkConfig user. The anchor channel is joined as a listener whatever iSaudience
        // holds. Command and guild use COMMANDER for a non-audience user and LISTENER otherwise.
        // mute and unknown modes leave instead of joining.
        switch (currentChannelMode)
        {
            case YmChannelMode.mute:    //不在频道
                LeaveChannelAll();

                break;
            case YmChannelMode.anchor:    //主播频道
                JoinChannelSingleMode(GameYoumesdkConfig.GetUserID(), GameYoumesdkConfig.GetJoinAnchorChannelID(), LanlaBexUserRole.LANLABEX_USER_LISTENER);

                break;
            case YmChannelMode.command:    //行会频道（讲话）
                if (!iSaudience)
                {
                    JoinChannelSingleMode(GameYoumesdkConfig.GetUserID(), GameYoumesdkConfig.GetJoinCommandChannelID(), LanlaBexUserRole.LANLABEX_USER_COMMANDER);
                }
                else
                {
                    JoinChannelSingleMode(GameYoumesdkConfig.GetUserID(), GameYoumesdkConfig.GetJoinCommandChannelID(), LanlaBexUserRole.LANLABEX_USER_LISTENER);

                }

                break;
            case YmChannelMode.guild:    //行会频道（倾听）
                if (!iSaudience)//主播
                {
                    JoinChannelSingleMode(GameYoumesdkConfig.GetUserID(), GameYoumesdkConfig.GetJoinGuildChannelID(), LanlaBexUserRole.LANLABEX_USER_COMMANDER);
                }
                else
                {
                    JoinChannelSingleMode(GameYoumesdkConfig.GetUserID(), GameYoumesdkConfig.GetJoinGuildChannelID(), LanlaBexUserRole.LANLABEX_USER_LISTENER);

                }


                break;
            default:
                LeaveChannelAll();
                break;
        }
    }

    /// <summary>
    /// 加入单个频道
    /// </summary>
    /// <param name="strUserID">用户id</param>
    /// <param name="strChannelID">频道id</param>
    /// <param name="userRole">在频道的角色（主播or听众）</param>
    void JoinChannelSingleMode(string strUserID, string strChannelID, LanlaBexUserRole userRole)
    {
        // Only a success return moves state to JOINING; on failure the state is left unchanged.
        // JOINED is set later by OnEvent on JOIN_OK.
        PrintLog(string.Format("JoinChannelSingleMode:call-->strUserID={0}#strChannelID={1}#userRole={2}", strUserID, strChannelID, userRole));

        ///注意在整个解决方案中，只允许在一个Channel中将角色设置为下麦观众（LANLABEX_USER_GUEST），并且该用户在该频道中仅能发言，不能收听其他人的发言。
        ///其他所有用户（包括其他使用该用户ID的用户）在该频道中仅能收听，不能发言。此时该用户不能被其他用户看到。

        LanlaBexErrorCode errorCode = LanlaBexVoiceAPI.GetInstance().JoinChannelSingleMode(strUserID, strChannelID, userRole, false);
        if (errorCode == LanlaBexErrorCode.LANLABEX_SUCCESS)
        {
            state = ChannelState.CHANNEL_STATE_JOINING;
        }
        PrintLog("JoinChannelSingleMode:errorcode=" + errorCode.ToString());
    }

    /// <summary>
    /// 更改身份
    /// </summary>
    public void ChangeIdentity(bool _iSaudience)
    {
        // Only command and guild channels depend on the role, so only in those modes is the new
        // role stored and the channel rejoined. In other modes the call changes nothing, and the
        // role is set by the audience argument of the next ChangeChannelMode.
        if (_iSaudience == iSaudience)
        {
            PrintLog("ChangeIdentity:已经是_iSaudience=" + iSaudience.ToString());
            return;
        }

        PrintLog("ChangeIdentity:currentChannelMode=" + currentChannelMode.ToString());
        if (currentChannelMode == YmChannelMode.command || currentChannelMode == YmChannelMode.guild)
        {
            iSaudience = _iSaudience;
            // Calls JoinChannelMode directly, without the LeaveChannelAll step that
            // ChangeChannelMode uses.
            JoinChannelMode();
        }
        PrintLog("ChangeIdentity:currentChannelMode(iSaudience)=" + iSaudience.ToString());
    }

    /// <summary>
    /// 离开频道【不关心频道】
    /// </summary>
    public void LeaveChannelAll()
    {
        PrintLog("LeaveChannelAll:call");

        // Returns right after the request. state becomes LEAVED only when OnEvent receives
        // LEAVED_ALL, and that handler may immediately rejoin the stored mode.
        LanlaBexErrorCode errorCode = LanlaBexVoiceAPI.GetInstance().LeaveChannelAll();
        PrintLog("LeaveChannelAll:errorcode=" + errorCode.ToString());
    }

    #endregion

    #region 状态控制

    /// <summary>
    /// 设置麦克风状态
    /// </summary>
    /// <param name="mute">true静音    false不静音</param>
    private void SetMicrophoneMute(bool mute = true)
    {
        // Reads the API state before and after setting it, and caches the value read back rather
        // than the requested one, so isMicrophoneMute follows what the API reports.
        // JoinChannelSucceed is its only caller.
        bool t1 = LanlaBexVoiceAPI.GetInstance().GetMicrophoneMute();
        PrintLog("SetMicrophoneMute:state0=" + t1.ToString());

        PrintLog("SetMicrophoneMute:mute=" + mute.ToString());
        LanlaBexVoiceAPI.GetInstance().SetMicrophoneMute(mute);

        bool state = LanlaBexVoiceAPI.GetInstance().GetMicrophoneMute();
        this.isMicrophoneMute = state;
        PrintLog("SetMicrophoneMute:state=" + state.ToString());
    }

    /// <summary>
    /// 获取麦克风状态
    /// </summary>
    public bool GetMicrophoneMute()
    {
        // Queries the API each time instead of returning the cached isMicrophoneMute.
        return LanlaBexVoiceAPI.GetInstance().GetMicrophoneMute();
    }


    /// <summary>
    /// 设置扬声器状态
    /// </summary>
    /// <param name="mute">true开启静音    false不静音</param>
    public void SetSpeakerMute(bool mute = false)
    {
        PrintLog("SetSpeakerMute:mute=" + mute.ToString());

        LanlaBexVoiceAPI.GetInstance().SetSpeakerMute(mute);

        // Caches the read-back state for OnApplicationPause, which leaves a speaker muted here
        // untouched when the app pauses or resumes.
        bool state = LanlaBexVoiceAPI.GetInstance().GetSpeakerMute();
        this.isSpeakerMute = state;

        PrintLog("SetSpeakerMute:state=" + state.ToString());
    }

    /// <summary>
    /// 获取扬声器状态
    /// </summary>
    public bool GetSpeakerMute()
    {
        return LanlaBexVoiceAPI.GetInstance().GetSpeakerMute();
    }

    /// <summary>
    /// 耳机耳返开关（无耳机则回音）
    /// </summary>
    /// <param name="micEnabled">是否开启麦克风耳返   </param>
    /// <param name="bgmEnabled">是否开启背景音乐耳返   </param>
    public void SetHeadsetMonitorOn(bool micEnabled, bool bgmEnabled = true)
    {
        PrintLog("SetHeadsetMonitorOn:micEnabled=" + micEnabled.ToString() +
            "#bgmEnabled" + bgmEnabled.ToString());
        // The result code is only logged; bgmEnabled defaults to true.
        LanlaBexErrorCode errorCode = LanlaBexVoiceAPI.GetInstance().SetHeadsetMonitorOn(micEnabled, bgmEnabled);
        PrintLog("SetHeadsetMonitorOn:errorcode=" + errorCode.ToString());
    }

    #endregion

    #region 背景音乐
    /// <summary>
    /// 播放背景音乐
    /// </summary>
    /// <param name="path">路径(pc:绝对路径,IOS：相对路径,UnP相对路径)</param>
    public void PlayBackgroundMusic(string path)
    {
        PrintLog("PlayBackgroundMusic:path=" + path);
        // Both AnchorSystemViewData flags below are set whatever error code comes back. The end of
        // playback is reported later through OnEvent's BGM_STOPPED or BGM_FAILED.
        LanlaBexErrorCode errorCode = LanlaBexVoiceAPI.GetInstance().PlayBackgroundMusic(path, false);
        PrintLog("PlayBackgroundMusic:errorcode=" + errorCode.ToString());

        AnchorSystemViewData.playIngMp3 = true;
        AnchorSystemViewData.ResetGrabMic = true;
    }

    /// <summary>
    /// 暂停背景音乐
    /// </summary>
    public void PauseBackgroundMusic()
    {
        PrintLog("PauseBackgroundMusic:call");
        LanlaBexErrorCode errorCode = LanlaBexVoiceAPI.GetInstance().PauseBackgroundMusic();
        PrintLog("PauseBackgroundMusic:errorcode=" + errorCode.ToString());

        // Pause clears both flags, while resume below sets only playIngMp3, so ResetGrabMic stays
        // false until the next PlayBackgroundMusic.
        AnchorSystemViewData.playIngMp3 = false;
        AnchorSystemViewData.ResetGrabMic = false;
    }

    /// <summary>
    /// 继续背景音乐
    /// </summary>
    public void ResumeBackgroundMusic()
    {
        PrintLog("ResumeBackgroundMusic:call");
        LanlaBexErrorCode errorCode = LanlaBexVoiceAPI.GetInstance().ResumeBackgroundMusic();
        PrintLog("ResumeBackgroundMusic:errorcode=" + errorCode.ToString());
        AnchorSystemViewData.playIngMp3 = true;
    }

    /// <summary>
    /// 停止背景音乐
    /// </summary>
    public void StopBackgroundMusic()
    {
        PrintLog("StopBackgroundMusic:call");
        LanlaBexErrorCode errorCode = LanlaBexVoiceAPI.GetInstance().StopBackgroundMusic();
        PrintLog("StopBackgroundMusic:errorcode=" + errorCode.ToString());

        // Stop clears playIngMp3 but leaves ResetGrabMic as it was.
        AnchorSystemViewData.playIngMp3 = false;
    }

    public void CleanSpeakerRecordCache()
    {
        PrintLog("CleanSpeakerRecordCache:call");
        // Plain pass-through with no result check.
        LanlaBexVoiceAPI.GetInstance().CleanSpeakerRecordCache();
    }
    #endregion

    #region 混响
    /// <summary>
    /// 设置混响音效
    /// </summary>
    /// <param name="isOpen">true开启，false关闭</param>
    public void SetReverbEnabled(bool isOpen = false)
    {
        PrintLog("SetReverbEnabled:isOpen=" + isOpen.ToString());
        // The result code is only logged; called with no argument, this turns reverb off.
        LanlaBexErrorCode errorCode = LanlaBexVoiceAPI.GetInstance().SetReverbEnabled(isOpen);
        PrintLog("SetReverbEnabled:errorcode=" + errorCode.ToString());
    }
    #endregion

    #region 音量大小
    /// <summary>
    /// 设置声音大小
    /// </summary>
    /// <param name="val">0-100默认50</param>
    public void SetVolume(uint val)
    {
        PrintLog("SetVolume:val=" + val.ToString());
        // Takes an unsigned value, so negative volumes cannot be passed. JoinChannelSucceed sets
        // 100 on every join, replacing any earlier value.
        LanlaBexVoiceAPI.GetInstance().SetVolume(val);
    }

    /// <summary>
    /// 获取声音大小
    /// </summary>                  
    public int GetVolume()
    {
        // Read from the API; returns int even though SetVolume takes uint.
        return LanlaBexVoiceAPI.GetInstance().GetVolume();
    }


    /// <summary>
    /// 设置背景音乐大小
    /// </summary>
    /// <param name="val">0-100默认50；设置的数值代表背景音乐混合到TA的编码音频中的音量(0-100)</param>
    public void SetBackgroundMusicVolume(int val)
    {
        PrintLog("SetBackgroundMusicVolume:val=" + val.ToString());
        // The result code is only logged.
        LanlaBexErrorCode errorCode = LanlaBexVoiceAPI.GetInstance().SetBackgroundMusicVolume(val);
        PrintLog("SetBackgroundMusicVolume:errorcode=" + errorCode.ToString());
    }

    /// <summary>
    /// 获取背景音乐大小
    /// </summary>                  
    public int GetBackgroundMusicVolume()
    {
        return LanlaBexVoiceAPI.GetInstance().GetBackgroundMusicVolume();
    }

    /// <summary>
    /// 设置自身原始麦克风音量
    /// </summary>
    /// <param name="uiVolume">0-100默认50</param>
    public void SetMicVolume(uint uiVolume)
    {
        PrintLog("SetMicVolume:val=" + uiVolume.ToString());
        // JoinChannelSucceed sets only the output volume, not this microphone volume.
        LanlaBexVoiceAPI.GetInstance().SetMicVolume(uiVolume);
    }

    /// <summary>
    /// 获取麦克风音量
    /// </summary>                  
    public int GetMicVolume()
    {
        return LanlaBexVoiceAPI.GetInstance().GetMicVolume();
    }

    #endregion

    #region 主播接口

    /// <summary>
    /// anchor_channel接口获取主播频道信息
    /// </summary>
    public void GetAnchorChannel()
    {
        // requestID is passed by ref and then dropped; OnRequestRestApi matches replies by command
        // name, not by ID. No callback is stored, so this reply is only logged by
        // ParseQueryAnchorChannel. mAppIDbody is inserted without quotes, so its text becomes the
        // raw JSON value.
        int requestID = 0;
        string jsonbody = "{\"AppID\":" + GameYoumesdkConfig.mAppIDbody + "}";

        LanlaBexVoiceAPI.GetInstance().RequestRestApi("query_anchor_channel", jsonbody, ref requestID);
    }

    /// <summary>
    /// 根据频道id查询主播
    /// </summary>
    /// <param name="callback">返回主播信息</param>
    public void GetAnchor(System.Action<YmAnchorScheInfo> callback)
    {
        int requestID = 0;
        // Each query kind keeps a single callback field, so a second GetAnchor before the first
        // reply replaces the callback, and both replies go to the newer one. The channel ID comes
        // from GameYoumesdkConfig, not from a parameter.
        AnchorScheInfoCallback = callback;
        string jsonbody = "{\"ChannelID\":\"" + GameYoumesdkConfig.mAnchorChannelID + "\"}";

        LanlaBexVoiceAPI.GetInstance().RequestRestApi("query_anchor_sche", jsonbody, ref requestID);
    }

    /// <summary>
    /// 查询主播基本信息
    /// </summary>
    /// <param name="gameID">玩家游戏昵称</param>
    /// <param name="anchorID">主播id（即对应角色id）</param>
    /// <param name="callback">主播信息</param>
    public void GetAnchorInfo(string gameID, string anchorID, System.Action<YmAnchorBaseInfo> callback)
    {
        int requestID = 0;
        // gameID is sent as UserID; the reply is parsed by ParseQueryAnchorBaseInfo, which invokes
        // this callback.
        AnchorBaseInfoCallback = callback;
        string jsonbody = "{\"UserID\":\"" + gameID + "\",\"AnchorID\":\"" + anchorID + "\"}";

        LanlaBexVoiceAPI.GetInstance().RequestRestApi("query_anchor_info", jsonbody, ref requestID);
    }
    #endregion

    #region 获取守护
    /// <summary>
    /// 查询主播积分积分
    /// </summary>
    public void GetAnchorScoreInfo(string anchorID, System.Action<YmAnchorScoreInfo> callback)
    {
        int requestID = 0;
        AnchorScoreCallback = callback;
        //获取本月日期
        System.DateTime dateTime1 = System.DateTime.Now;
        System.DateTime dateTime2 = System.DateTime.Now;
        // The start date is the first day of the current month: on day 17, AddDays(1 - 17) moves
        // back 16 days to day 1. The end date is today, both formatted as yyyyMMdd, so the query
        // covers the month so far.
        dateTime1 = dateTime1.AddDays(1 - dateTime2.Day);
        string sStarTime = dateTime1.ToString("yyyyMMdd");

        dateTime1 = System.DateTime.Now;
        string sEndTime = dateTime1.ToString("yyyyMMdd");

        string jsonbody = "{\"AnchorID\":\"" + anchorID + "\",\"StartDate\":\"" + sStarTime + "\",\"EndDate\":\"" + sEndTime + "\"}";

        // The reply arrives with command query_im_gift_score and is parsed by
        // ParseAnchorScoreRank.
        LanlaBexVoiceAPI.GetInstance().RequestRestApi("query_im_gift_score", jsonbody, ref requestID);
    }
    #endregion

    #region 行会/个人守护排行

    /// <summary>
    /// 行会或个人排行查询(只能查询本行会或本人的排行榜)
    /// </summary>
    /// <param name="timemode">最大取100条</param>
    public void GetGiftScoreRank(YmRankMode timemode, System.Action<System.Collections.Generic.Dictionary<string, YmRankInfo>> callback)
    {
        int requestID = 0;
        RankInfoCallback = callback;
        // today and yesterday send a one-day range whose start equals its end; history and any
        // other mode send no dates. Every variant asks for favorite anchors and at most 100 rows,
        // and every reply goes to ParseQueryGiftScoreRank.
        switch (timemode)
        {
            case YmRankMode.today:
                #region 今天排行榜
                System.DateTime dateTime1 = System.DateTime.Now;
                string sStarTime = dateTime1.ToString("yyyyMMdd");

                dateTime1 = System.DateTime.Now;
                string sEndTime = dateTime1.ToString("yyyyMMdd");

                string jsonbody1 = "{\"NeedFavoriteAnchor\":1,\"Limit\":100,\"StartDate\":\"" + sStarTime + "\",\"EndDate\":\"" + sEndTime + "\"}";


                LanlaBexVoiceAPI.GetInstance().RequestRestApi("query_im_gift_score_rank", jsonbody1, ref requestID);
                #endregion
                break;
            case YmRankMode.yesterday:
                #region 昨天排行榜
                System.DateTime dateTime2 = System.DateTime.Now;
                // AddDays(-1) crosses month and year boundaries, so on the first of a month the
                // range is the last day of the previous month.
                dateTime2 = dateTime2.AddDays(-1);
                string sStarTime1 = dateTime2.ToString("yyyyMMdd");

                dateTime2 = System.DateTime.Now;
                dateTime2 = dateTime2.AddDays(-1);
                string sEndTime1 = dateTime2.ToString("yyyyMMdd");

                string jsonbody = "{\"NeedFavoriteAnchor\":1,\"Limit\":100,\"StartDate\":\"" + sStarTime1 + "\",\"EndDate\":\"" + sEndTime1 + "\"}";

                LanlaBexVoiceAPI.GetInstance().RequestRestApi("query_im_gift_score_rank", jsonbody, ref requestID);
                #endregion
                break;

            case YmRankMode.history:
                System.DateTime dateTime3 = System.DateTime.Now;
                dateTime3 = dateTime3.AddDays(-1);
                dateTime3.ToString("yyyyMMdd");

                string jsonbody2 = "{\"NeedFavoriteAnchor\":1,\"Limit\":100}";

                LanlaBexVoiceAPI.GetInstance().RequestRestApi("query_im_gift_score_rank", jsonbody2, ref requestID);
                break;
            default:
                string jsonbody1a = "{\"NeedFavoriteAnchor\":1,\"Limit\":100}";

                LanlaBexVoiceAPI.GetInstance().RequestRestApi("query_im_gift_score_rank", jsonbody1a, ref requestID);
                break;
        }
    }

    #endregion

    #region 回调方法

    void OnRequestRestApi(string strResult)
    {
        if (IsShowLog)
            PrintLog("OnRequestRestApi=" + strResult);

        // Expects the reply text to hold query, result and requestid. query and result are turned
        // back into text and parsed again, and the command name inside query picks the parser.
        // Commands not listed in the switch are ignored.
        JsonData jsonData = JsonMapper.ToObject(strResult);


        string commond = (string)JsonMapper.ToObject(jsonData["query"].ToString())["command"];
        JsonData jsonResult = JsonMapper.ToObject(jsonData["result"].ToString());

        // The explicit IsShowLog check skips building the formatted string when logging is off;
        // PrintLog would drop it anyway.
        if (IsShowLog)
            PrintLog(string.Format("OnRequestRestApi:requestid={0}#command={1}#ErrorCode={2}", jsonData["requestid"], commond, jsonResult["ErrorCode"]));

        if (commond != null)
        {
            switch (commond)
            {
                case "query_anchor_channel":    //主播频道
                    ParseQueryAnchorChannel(jsonResult);
                    break;
                case "query_anchor_sche":    //主播日程
                    ParseQueryAnchorSche(jsonResult);
                    break;
                case "query_anchor_info":    //主播基本信息
                    ParseQueryAnchorBaseInfo(jsonResult);
                    break;
                case "query_im_gift_score_rank":    //获取排行
                    ParseQueryGiftScoreRank(jsonResult);
                    break;
                case "query_im_gift_score":    //查询主播积分积分
                    ParseAnchorScoreRank(jsonResult);
                    break;
            }
        }
    }

    /// <summary>
    /// 解析查询主播频道
    /// </summary>
    void ParseQueryAnchorChannel(JsonData jsonData)
    {
        // Only logs each channel's fields; nothing is returned or passed to a callback.
        if (jsonData["Channel"] != null)
        {
            for (int i = 0; i < jsonData["Channel"].Count; i++)
            {
                if (IsShowLog)
                {
                    PrintLog("ParseQueryAnchorChannel:Areaid=" + jsonData["Channel"][i]["Areaid"]);
                    PrintLog("ParseQueryAnchorChannel:CID=" + jsonData["Channel"][i]["CID"]);
                    PrintLog("ParseQueryAnchorChannel:CName=" + jsonData["Channel"][i]["CName"]);
                    PrintLog("ParseQueryAnchorChannel:Imid=" + jsonData["Channel"][i]["Imid"]);
                }
            }
        }
    }


    /// <summary>
    /// 查询到了主播
    /// </summary>
    void ParseQueryAnchorSche(JsonData jsonData)
    {
        try
        {
            // Hands the callback the first schedule entry that is dated today and running now. If
            // none matches, or any entry throws while being read, the callback gets null instead,
            // and entries after a failing one are not examined.
            JsonData jsonArr = jsonData["Sche"];

            if (jsonArr != null)
            {
                for (int i = 0; i < jsonArr.Count; i++)
                {

                    YmAnchorScheInfo scheInfo = new YmAnchorScheInfo();
                    scheInfo.AnchorID = (string)jsonArr[i]["AnchorID"];
                    scheInfo.BeginTime = (string)jsonArr[i]["BeginTime"];
                    scheInfo.ChannelID = (string)jsonArr[i]["ChannelID"];
                    scheInfo.Date = int.Parse(jsonArr[i]["Date"].ToString());
                    scheInfo.EndTime = (string)jsonArr[i]["EndTime"];
                    scheInfo.GameID = (string)jsonArr[i]["GameID"];

                    System.DateTime dte = System.DateTime.Now;
                    // Date is compared as an integer with today's yyyyMMdd, so entries for other
                    // days are skipped before their times are parsed.
                    if (int.Parse(dte.ToString("yyyyMMdd")) == scheInfo.Date)
                    {
                        System.DateTime t1 = System.Convert.ToDateTime(scheInfo.BeginTime);            //开始时间
                        System.DateTime t2 = System.DateTime.Now;                                       //当前时间
                        System.DateTime t3 = System.Convert.ToDateTime(scheInfo.EndTime);              //结束时间

                        // Start is inclusive and end exclusive: for 14:00 to 16:00, now 15:30
                        // matches, exactly 14:00 matches, and exactly 16:00 does not.
                        // Convert.ToDateTime reads a time-only string as that time on the current
                        // date.
                        if (System.DateTime.Compare(t1, t2) <= 0 && System.DateTime.Compare(t3, t2) > 0) //开始时间小于等于当前时间，结束时间大于当前时间
                        {
                            if (AnchorScheInfoCallback != null)
                            {
                                AnchorScheInfoCallback(scheInfo);
                            }
                            // Returning here skips the null callback at the end, so the callback
                            // runs once per reply.
                            return;
                        }
                    }
                }
            }
        }
        catch (System.Exception e)
        {
            PrintLog("ParseQueryAnchorSche:error=" + e.StackTrace);
        }
        if (AnchorScheInfoCallback != null)
        {
            AnchorScheInfoCallback(null);
        }
    }

    /// <summary>
    /// 解析查询主播基本信息
    /// </summary>
    void ParseQueryAnchorBaseInfo(JsonData jsonData)
    {

        // Fields are cast straight from the reply into a new object, which the stored callback
        // receives.
        YmAnchorBaseInfo info = new YmAnchorBaseInfo();
        info.AnchorID = (string)jsonData["AnchorID"];
        info.Nickname = (string)jsonData["Nickname"];
        info.ProfilePhoto = (string)jsonData["ProfilePhoto"];
        info.UserID = (string)jsonData["UserID"];
        info.Signature = (string)jsonData["Signature"];

        if (AnchorBaseInfoCallback != null)
        {
            AnchorBaseInfoCallback(info);
        }
    }

    void ParseAnchorScoreRank(JsonData jsonData)
    {
        try
        {
            // Counts are parsed from their text with long.Parse, so any JSON number form is
            // accepted. Any failure while reading the fields lands in the catch, and the callback
            // receives null.
            YmAnchorScoreInfo info = new YmAnchorScoreInfo();


            info.ActionStatus = (string)jsonData["ActionStatus"];
            info.GiftCount = long.Parse(jsonData["GiftCount"].ToString());
            info.GiftScore = long.Parse(jsonData["GiftScore"].ToString());
            if (AnchorScoreCallback != null)
            {
                AnchorScoreCallback(info);
            }
        }
        catch (System.Exception e)
        {
            PrintLog("ParseAnchorScoreRank:ex=" + e.StackTrace);

            if (AnchorScoreCallback != null)
            {
                AnchorScoreCallback(null);
            }

        }

    }

    public bool JsonDataContain(JsonData data, string key)
    {
        // Tests for the key through JsonData's IDictionary view instead of indexing it.
        if (((System.Collections.IDictionary)data).Contains(key))
            return true;
        return false;
    }

    /// <summary>
    /// 解析行会或个人排行查询
    /// </summary>
    void ParseQueryGiftScoreRank(JsonData jsonData)
    {
        // The callback always receives a dictionary, which is empty when RankList is absent or
        // every entry is filtered out. Entries are keyed by UserID, and Dictionary.Add throws
        // ArgumentException if a UserID repeats.
        Dictionary<string, YmRankInfo> rankList = new Dictionary<string, YmRankInfo>();

        if (JsonDataContain(jsonData, "RankList"))
        {
            JsonData rankArr = jsonData["RankList"];

            if (rankArr != null)
            {
                for (int i = 0; i < rankArr.Count; i++)
                {
                    string svrArea = (string)rankArr[i]["SvrArea"];
                    // Entries whose SvrArea is not an integer are dropped before any other field
                    // is read.
                    if (!CheckIsValid(svrArea))//先过滤地区
                        continue;

                    YmRankInfo rankinfo = new YmRankInfo();
                    rankinfo.GiftCount = long.Parse(rankArr[i]["GiftCount"].ToString());
                    rankinfo.GiftScore = long.Parse(rankArr[i]["GiftScore"].ToString());
                    rankinfo.Location = (string)rankArr[i]["Location"];
                    rankinfo.UserID = (string)rankArr[i]["UserID"];
                    rankinfo.NickName = (string)rankArr[i]["NickName"];
                    rankinfo.SvrArea = (string)rankArr[i]["SvrArea"];

                    rankinfo.FavoriteAnchor = new List<YmFavoriteAnchorInfo>();
                    JsonData jsonArrFavoriteAnchor = rankArr[i]["FavoriteAnchor"];

                    // Each entry's FavoriteAnchor list is read in full; its counts go through
                    // long.Parse, like the entry's own.
                    for (int i1 = 0; i1 < jsonArrFavoriteAnchor.Count; i1++)
                    {
                        YmFavoriteAnchorInfo favoriteanchor = new YmFavoriteAnchorInfo();
                        favoriteanchor.AnchorID = (string)jsonArrFavoriteAnchor[i1]["AnchorID"];
                        favoriteanchor.GiftCount = long.Parse(jsonArrFavoriteAnchor[i1]["GiftCount"].ToString());
                        favoriteanchor.GiftScore = long.Parse(jsonArrFavoriteAnchor[i1]["GiftScore"].ToString());

                        rankinfo.FavoriteAnchor.Add(favoriteanchor);
                    }
                    rankList.Add(rankinfo.UserID, rankinfo);
                }
            }
        }
        if (RankInfoCallback != null)
        {

            RankInfoCallback(rankList);
        }
    }

    /// <summary>
    /// 检查用户区服是否有效
    /// </summary>
    /// <returns>true有效 false无效</returns>
    private bool CheckIsValid(string param)
    {
        try
        {
            // Valid means int.Parse succeeds: "12" and "-3" pass, while null, "", "abc" and values
            // beyond the int range throw and return false.
            int.Parse(param);
            return true;
        }
        catch
        {
            return false;
        }
    }

    #endregion
}
