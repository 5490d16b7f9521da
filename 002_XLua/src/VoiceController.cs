/*
 * Drives voice chat: listens on MsgDispatch for recording, upload and playback messages and hands
 * the audio work to GameYimManager. A recording starts in SoundRecording, which stores the chat
 * type and an optional recipient. It ends through EndSoundRecording or is cancelled by DragOut. An
 * upload arrives as a sound key; its cached entry is packed into a '#'-separated chat line, sent
 * on the channel chosen by type, then reported over HTTP. Playback decodes a Base64 key from an
 * incoming message and plays it from cache or requests a download. The download-finished message
 * plays audio only for the latest key requested.
 */
using System.Collections;
using System.Collections.Generic;
using AllaNor;
using UnityEngine;
using System;
using XLua;

public class VoiceController : MonoBehaviour
{

    public Transform mLuYunLoge;

    public UISprite mMai;

    public UISprite mFanHui;

    public Transform mTiaos;

    public UILabel mTile;

    public UISprite maskBg;

    /// <summary>
    /// Level bars that LuYinEffect shows one after another while recording.
    /// </summary>
    public List<UISprite> mTiaoList = new List<UISprite>();

    bool mIsRecording;

    bool mIsComeIn;

    bool mIsOut;

    private string mSaveFilePath;

    DateTime startTime;
    TimeSpan time;

    /// <summary>
    /// Chat channel code from the most recent SoundRecording call; it decides which channel the
    /// next upload goes to.
    /// </summary>
    int type;
    string friendID;
    string friendName;
    List<int> mSoundTime = new List<int>();
    /// <summary>
    /// Running bar animation, kept so a new recording can stop the previous one first.
    /// </summary>
    Coroutine effectCor;

    // 是否正在上传语音文件
    bool uploadingSound = false;

    /// <summary>
    /// Latest key requested by DownloadSound; download completions for any other key are logged and
    /// not played.
    /// </summary>
    public string currentPlaySoundKey = "";  // 正在播放的语音文件
    /// <summary>
    /// Running playback coroutine, stopped before another is started so only one PlayAudio is
    /// waiting at a time.
    /// </summary>
    Coroutine currentPlayAudio;

    void Awake()
    {
        MsgDispatch.AddListener("GetSoundMsg_Key", GetSoundMsg_Key);

        MsgDispatch.AddListener("SoundRecording", SoundRecording);
        MsgDispatch.AddListener("EndSoundRecording", EndSoundRecording);

        MsgDispatch.AddListener("VoiceController_DragOut", DragOut);

        MsgDispatch.AddListener(LocalMsgType.SEND_VOIDE_MAG_TO_SERVER, SendVoideMsg);   // 上传语音
        MsgDispatch.AddListener(LocalMsgType.DOWN_VOIDE_FINIDH, SendDownVoideFinish);     // 下载语音
    }



    // 开始录制语音
    public void SoundRecording(object param)
    {
        if (uploadingSound)
        {
            Global.Alert(Global.GetTip("V_C_2"));         // 语音发送中，请稍后……
            return;
        }


        // The parameter must be a Dictionary<string, object>. "type" is read below without a key
        // check, so it is required; "posIndex" and "roleid" are optional.
        Dictionary<string, object> dicTemp = (Dictionary<string, object>)param;
        if (dicTemp.ContainsKey("posIndex"))
        {
            if (int.TryParse(dicTemp["posIndex"].ToString(), out int posIndex))
            {
                // Position codes 1 and 3 put the recording panel at x 0 and code 2 puts it at x
                // 140, each hiding the mask. Any other value leaves both unchanged.
                if (posIndex == 1)
                {
                    mLuYunLoge.localPosition = new Vector3(0, mLuYunLoge.localPosition.y, mLuYunLoge.localPosition.z);
                    GameObjectExpand.AFHide(maskBg.gameObject);
                }
                else if (posIndex == 2)
                {
                    mLuYunLoge.localPosition = new Vector3(140, mLuYunLoge.localPosition.y, mLuYunLoge.localPosition.z);
                    GameObjectExpand.AFHide(maskBg.gameObject);
                }
                else if (posIndex == 3)
                {
                    mLuYunLoge.localPosition = new Vector3(0, mLuYunLoge.localPosition.y, mLuYunLoge.localPosition.z);
                    GameObjectExpand.AFHide(maskBg.gameObject);
                }
            }
        }

        // 开启语音时关闭背景声音
        MsgDispatch.SendMsg("ChatMessage_DownBgSound");

        type = AFUtil.ParseInt((string)dicTemp["type"]);
        LoggerHelper.Debug("聊天类型==" + type.ToString());
        // When roleid is present, rolename must be a string too; without roleid both are cleared
        // so the previous recipient is not reused.
        if (dicTemp.ContainsKey("roleid"))
        {
            friendID = dicTemp["roleid"].ToString();
            friendName = (string)dicTemp["rolename"];
        }
        else
        {
            friendID = "";
            friendName = "";
        }
        // The start time is taken before the speech request. If that request fails, the method
        // returns with mIsRecording unchanged and the panel not shown.
        startTime = DateTime.Now;

        if (!GameYimManager._instance.StartAudioSpeech())
        {
            Global.Alert(Global.GetTip("V_C_3"));  // 请先解决录音权限
            return;
        }

        mIsRecording = true;
        mIsOut = false;
        // The panel gets an extra layer at 1000 before being shown; EndSoundRecording removes that
        // same layer.
        UIManager.GetInstance().AddOtherPanelLayer(mLuYunLoge.gameObject, false, 1000);

        GameObjectExpand.AFShow(mLuYunLoge.gameObject);
        if (effectCor != null)
        {
            StopCoroutine(effectCor);
        }
        effectCor = StartCoroutine(LuYinEffect());
        mTile.text = Global.GetTip("audio_finger_out_tip1");
    }

    // 提示结束录制
    public void EndSoundRecording(object param)
    {
        // The duration is measured and speech stopped only while still recording. After DragOut
        // the flag is already false, because that path cancels the message instead.
        if (mIsRecording)
        {
            time = DateTime.Now - startTime;
            mIsRecording = false;
            GameYimManager._instance.StopAudioSpeech();
        }

        // 关闭语音时根据背景声音是否开启处理背景音乐
        MsgDispatch.SendMsg(LocalMsgType.SET_SOUND_VOLUME, DataLibrary.AnchorSystemViewData.IsGetPlayMusic());
        //关闭静音
        DataLibrary.AnchorSystemViewData.SetMute(false);

        GameObjectExpand.AFHide(mLuYunLoge.gameObject);
        UIManager.GetInstance().RemoveOtherPanelLayer(mLuYunLoge.gameObject);

        // 激活新的UI        
        GameObjectExpand.AFShow(mMai.gameObject);
        GameObjectExpand.AFShow(mTiaos.gameObject);

        GameObjectExpand.AFHide(mFanHui.gameObject);

        mTile.text = Global.GetTip("audio_finger_out_tip1");
    }

    // 上传语音消息
    void SendVoideMsg(object param)
    {
        string soundKey = param.ToString();
        GameYmVoideMsg config = GameYimManager._instance.GetAudioToCache(soundKey);
        if (config != null)
        {
            SendGameServer(config.time.ToString(), config.serverpath, config.strText);
        }
    }

    void SendGameServer(string soundTime, string filePath, string text = "")
    {
        // The path is Base64-encoded before it enters the '#'-separated line; GetSoundMsg_Key
        // decodes incoming keys the same way.
        string encodedPath = Base64.EncodeBase64(filePath);
        string json = "soundKey#" + soundTime + "#" + encodedPath + "#" + text + "#";
        // A line longer than chatMaxLength - 1 is cut to that length and closed with '#'. With a
        // maximum of 100, a 130-character line keeps 99 characters plus '#', 100 in all.
        if (json.Length > (InterClient.chatMaxLength - 1))
        {
            LoggerHelper.Debug("SendGameServer(all)=" + json);
            json = json.Substring(0, InterClient.chatMaxLength - 1) + "#";
        }
        LoggerHelper.Debug("SendGameServer=" + json);
        SendSoundMsg(json);
    }

    // 停止录制语音
    public void DragOut(object param)
    {
        // Marks the recording abandoned, swaps the microphone and bars for the return icon, and
        // cancels the message.
        mIsOut = true;
        mIsRecording = false;
        mTile.text = Global.GetTip("audio_finger_out_tip2");

        GameObjectExpand.AFHide(mMai.gameObject);
        GameObjectExpand.AFHide(mTiaos.gameObject);
        GameObjectExpand.AFShow(mFanHui.gameObject);

        GameYimManager._instance.CancleAudioMessage();
    }

    //动画
    IEnumerator LuYinEffect()
    {
        // The flag is checked only after a full pass over the bars, so the animation stops up to
        // one pass late. With four bars, one bar appears every 0.2 s and all are hidden after 0.8
        // s.
        while (mIsRecording)
        {
            for (int i = 0; i < mTiaoList.Count; i++)
            {
                GameObjectExpand.AFShow(mTiaoList[i].gameObject);
                yield return new WaitForSeconds(0.2f);
                if (i == mTiaoList.Count - 1)
                {
                    foreach (UISprite a in mTiaoList)
                    {
                        GameObjectExpand.AFHide(a.gameObject);
                    }
                }
            }
        }
    }

    public void GetSoundMsg_Key(object param)
    {
        Dictionary<string, object> dicTemp = (Dictionary<string, object>)param;
        if (param == null)
        {
            return;
        }
        string soundkey = "";
        // A missing or null "sounekey" leaves the key empty, and a missing or unparsable "time"
        // stays 0.
        if (dicTemp.ContainsKey("sounekey") && dicTemp["sounekey"] != null)
        {
            soundkey = dicTemp["sounekey"].ToString();
        }

        // 解密 转换
        string downSoundUrl = Base64.DecodeBase64(soundkey);

        int time = 0;
        if (dicTemp.ContainsKey("time") && dicTemp["time"] != null)
        {
            if (int.TryParse(dicTemp["time"].ToString(), out int timeTemp))
            {
                time = timeTemp;
            }
        }
        // An empty key returns before anything is stopped, so the current playback continues.
        if (string.IsNullOrEmpty(soundkey))
            return;

        StopAudioPlayer();
        DownloadSound(downSoundUrl, time);
    }

    /// <summary>
    /// Static so playback can be stopped without an instance; AudioPlayFinish does the same from
    /// the instance.
    /// </summary>
    public static void StopAudioPlayer()
    {
        GameYimManager._instance.StopPlayAudio();
    }

    public void AudioPlayFinish()
    {
        GameYimManager._instance.StopPlayAudio();
    }

    void SendSoundMsg(string msg)
    {
        // Codes 0, 1 and 5 use the world channel, 2 guild, 3 group, 4 normal, 7 private to
        // friendID when it is set, 9 country and 10 allied countries. Any other code sends
        // nothing, yet the HTTP report below still runs.
        switch (type)
        {
            case 0:
            case 1:
                Global.mInterClient.WorldChat(msg);
                break;
            case 2:
                Global.mInterClient.GuildChat(msg);
                break;
            case 3:
                Global.mInterClient.GroupChat(msg);
                break;
            case 4:
                Global.mInterClient.NormalChat(msg);
                break;

            case 5:
                // 主界面使用世界频道发送
                Global.mInterClient.WorldChat(msg);
                break;

            case 7:
                if (!string.IsNullOrEmpty(friendID))
                {
                    // long.Parse throws if the stored roleid text is not numeric.
                    Global.mInterClient.PrivateChat(long.Parse(friendID), msg);
                }
                break;

            case 9:
                LoggerHelper.Debug("主界面聊天==发送消息==语音消息==国家频道");
                Global.mInterClient.CountryChat(msg);
                break;

            case 10:
                LoggerHelper.Debug("主界面聊天==发送消息==语音消息==盟国频道");
                Global.mInterClient.CountryAllyChat(msg);
                break;
        }

        // 聊天上报服务器
        ChatSendUpHttp(msg);
    }

    void ChatSendUpHttp(string msg)
    {
        // Recipient id and name are empty strings when the recording request had no roleid.
        GameHttpReportedManager._instance.ChatLog(type.ToString(), msg, friendID, friendName);
    }

    /// <summary>
    /// 下载语音
    /// </summary>
    void DownloadSound(string downurl, int time)
    {
        LoggerHelper.Debug("DownloadSound--->" + downurl);
        currentPlaySoundKey = downurl;

        // Cached audio plays at once. Otherwise a download is requested, and SendDownVoideFinish
        // plays it later only if this key is still current.
        if (GameYimManager._instance.GetAudioToCache(downurl) != null)
        {
            if (currentPlayAudio != null)
            {
                StopCoroutine(currentPlayAudio);
            }
            currentPlayAudio = StartCoroutine(PlayAudio(downurl));
        }
        else
        {
            GameYimManager._instance.DownloadAudioFileUrl(downurl, time, YIMEngine.FileType.FileType_Audio);
        }
    }

    IEnumerator PlayAudio(string soundKey)
    {
        string downSoundUrl = soundKey;

        GameYmVoideMsg voiceInfo = GameYimManager._instance.GetAudioToCache(downSoundUrl);
        if (voiceInfo != null)
        {
            if (GameConfigManager.IS_AF_DEMO())
            {
                LoggerHelper.Debug("Game-->PlayAudio=" + downSoundUrl);
            }
            GameYimManager._instance.StartPlayAudio(voiceInfo.path);
            // Waits the cached duration in seconds, then stops playback; on a cache miss it stops
            // at once.
            yield return new WaitForSeconds(voiceInfo.time);
        }
        // 关闭
        AudioPlayFinish();
        yield return new WaitForEndOfFrame();
    }

    void SendDownVoideFinish(object param)
    {
        string downSoundUrl = param as string;
        // The comparison with currentPlaySoundKey drops completions for keys that a newer request
        // replaced.
        if (currentPlaySoundKey == downSoundUrl)
        {
            LoggerHelper.Debug("Game-->SendDownVoideFinish=" + downSoundUrl);
            if (currentPlayAudio != null)
            {
                StopCoroutine(currentPlayAudio);
            }
            currentPlayAudio = StartCoroutine(PlayAudio(downSoundUrl));
        }
        else
        {
            LoggerHelper.Debug("Game-->不同SendDownVoideFinish=" + downSoundUrl);
        }
    }

    public static void DeleteAllSoundFile()
    {

    }
}

/// <summary>
/// 上传语音文件 使用
/// </summary>
public class UpLoadSoundInfo
{
    public string sound_name;
    public string sound_url;
    /// <summary>
    /// The duration is held as a string here, unlike the int times used in playback.
    /// </summary>
    public string sound_time;
    public byte[] sound_data;
}
