/*
 * Keeps shared anchor and voice-chat state in static fields, stores each character's voice
 * settings in PlayerPrefs, and connects UI actions to the voice, IM and game-server layers. The
 * settings methods come in Save/Get pairs. A Save writes a key built by GetIDAndServer and applies
 * the value to GameYTalkManager only while isMineGrabMic is true. A Get reads that key or, when it
 * is missing, calls its Save with a default. Gift requests go out through Global.SendLuaMsg, and
 * the Result_ methods pass replies and call prompts on through MsgDispatch using the string
 * constants declared here.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using YIMEngine;
using AllaNor;

namespace DataLibrary
{
    public class AnchorSystemViewData:ModelBase
    {		
    	#region 数据结构

        public const string ProtoName = "misc";

        public static bool todayShowTip  = true;
        public static bool todayCallShowTip = true;

        public static string anchorName = "";

        public static string anchorId = "";
        /// <summary>
        /// AnchorEndTime starts at the moment the class is first initialized, so the first refresh
        /// window in SetAnchorName opens 60 seconds after that.
        /// </summary>
        public static System.DateTime AnchorEndTime = System.DateTime.Now;

        public static int giftTypeId = 0;
        public static string msg = "";

        public static string sendText = "";

        public static long AnchorGiftScore = 0;

        public const string SendGiftToAnchor = "SendGiftToAnchor";
        public const string SendMsgToAnchor = "SendMsgToAnchor";
        public const string Voice_SelectItem = "Voice_SelectItem";
        public const string Voice_DownloadSucc = "Voice_DownloadSucc";
        public const string Voice_PlayMusic = "Voice_PlayMusic";
        public const string Voice_DeleteMusic = "Voice_DeleteMusic";
        public const string Voice_CallChange = "Voice_CallChange";
        
        /// <summary>
        /// Stays null until GetDownloadMp3List first runs; after that the same list instance is
        /// cleared and refilled on each call.
        /// </summary>
        public static List<string> DownloadMicList;

        public const string Voice_PlayEndMusic = "Voice_PlayEndMusic";
        public const string Voice_Volume = "Voice_Volume";
        public const string Voice_Volume_Vioce = "Voice_Volume_Vioce";
        public const string Voice_Monitor = "Voice_Monitor";
        public const string Voice_PlayType = "Voice_PlayType";
        public const string Voice_PlayMicName = "Voice_PlayMicName";
        public const string Voice_isSpeak = "Voice_isSpeak";

        public const string Voice_AutoGoToAnchorChanel = "Voice_AutoGoToAnchorChanel";

        public const string Voice_UpdateAnchorName = "Voice_UpdateAnchorName";

        public static bool playIngMp3 = false;

        public static int playIndex = 0;

        public static List<int> allIndex = new List<int>();
        public static List<int> resultIndex = new List<int>();

        public static string Anchor_InfoChange = "Anchor_InfoChange";

        /// <summary>
        /// Gates every Save method that touches the voice engine: while false, values are only
        /// written to PlayerPrefs and are not applied live.
        /// </summary>
        public static bool isMineGrabMic = false;

        public static bool ResetGrabMic = true;

        /// <summary>
        /// Runs only on channel 1 and only after the current anchor slot has ended; it then fetches
        /// the next anchor schedule and that anchor's nickname asynchronously.
        /// </summary>
        public static void SetAnchorName()
        {
            if (NationSystemPanelViewData.channelId != 1)
                return;
            if (DateTime.Compare(System.DateTime.Now, AnchorEndTime) > 0)
            {
                var ts = System.DateTime.Now.Subtract(AnchorEndTime);
                // The cast truncates, so the fetch fires only while exactly 60 whole seconds have
                // passed. For example, 60.9s elapsed gives 60 and fetches, while 61.0s does not,
                // so the method must be polled during that one-second window.
                if ((int)ts.TotalSeconds == 60)
                {
                    GameYTalkManager._instance.GetAnchor((YmAnchorScheInfo anchorData) =>
                    {
                        if (anchorData != null)
                        {
                            anchorId = anchorData.GameID;
                            AnchorEndTime = Convert.ToDateTime(anchorData.EndTime);
                            // Runs only after the schedule fetch succeeds. The new name is
                            // broadcast under Voice_UpdateAnchorName once the second callback
                            // returns.
                            GameYTalkManager._instance.GetAnchorInfo(anchorData.GameID, anchorData.AnchorID, (info) =>
                            {
                                anchorName = info.Nickname;

                                MsgDispatch.SendMsg(Voice_UpdateAnchorName, anchorName);
                            });
                        }
                    });
                }
            }
        }


        /// <summary>
        /// Muting pushes 0 for both mic and music volume; unmuting restores the saved values,
        /// bypassing the isMineGrabMic gate.
        /// </summary>
        public static void SetMute(bool isTrue)
        {
            int musicsvolume = 0;
            int speakvolume = 0;

            if (!isTrue)
            {
                // These getters may write a default of 100 first if no value is stored yet.
                musicsvolume = AnchorSystemViewData.GetVolume();
                speakvolume = AnchorSystemViewData.GetVoiceVolume();
            }

            GameYTalkManager._instance.SetMicVolume((uint)speakvolume);
            GameYTalkManager._instance.SetBackgroundMusicVolume(musicsvolume);
        }




        public static void Save_AutoGotoAnchorChanel(bool anto)
        {
            PlayerPrefs.SetInt(GetIDAndServer(Voice_AutoGoToAnchorChanel), anto ? 1 : 0);
        }

        /// <summary>
        /// With no stored key, this writes 0 and returns true for this call only. Later calls read
        /// the stored 0.
        /// </summary>
        public static bool Get_AntoGotoAnchorChanel()
        {
            if (PlayerPrefs.HasKey(GetIDAndServer(Voice_AutoGoToAnchorChanel)))
            {
                bool anto = PlayerPrefs.GetInt(GetIDAndServer(Voice_AutoGoToAnchorChanel)) == 1;
                return anto;
            }
            else
            {
                Save_AutoGotoAnchorChanel(false);
                return true;
            }
        }


        /// <summary>
        /// A speak value of 1 means the speaker is not muted, so 1 sends SetSpeakerMute(false) and
        /// any other value sends SetSpeakerMute(true).
        /// </summary>
        public static void SaveSpeak(int speak)
        {
            PlayerPrefs.SetInt(GetIDAndServer(Voice_isSpeak), speak);

            bool isTrue = (speak == 1);
            if (isMineGrabMic)
            {
                GameYTalkManager._instance.SetSpeakerMute(!isTrue);
            }
        }

        public static bool GetSpeak()
        {
            if (PlayerPrefs.HasKey(GetIDAndServer(Voice_isSpeak)))
                return PlayerPrefs.GetInt(GetIDAndServer(Voice_isSpeak)) == 1;
            else
            {
                // The first read with no stored key persists 1, which can also unmute the speaker
                // if isMineGrabMic is set.
                SaveSpeak(1);
                return true;
            }
        }

        public static void SaveVoiceVolume(int num)
        {
            // Clamps to 0..100 before storing, so 150 is saved as 100 and -5 as 0. The uint cast
            // below therefore never sees a negative value.
            if (num < 0)
                num = 0;
            else if (num > 100)
                num = 100;
            PlayerPrefs.SetInt(GetIDAndServer(Voice_Volume_Vioce), num);
            if (isMineGrabMic)
                GameYTalkManager._instance.SetMicVolume((uint)num);
        }
        public static int GetVoiceVolume()
        {
            if (PlayerPrefs.HasKey(GetIDAndServer(Voice_Volume_Vioce)))
                return PlayerPrefs.GetInt(GetIDAndServer(Voice_Volume_Vioce));
            else
            {
                SaveVoiceVolume(100);
                return 100;
            }
        }

        /// <summary>
        /// Same clamp-and-store as SaveVoiceVolume, but for background music volume.
        /// </summary>
        public static void SaveVolume(int num)
        {
            if (num < 0)
                num = 0;
            else if (num > 100)
                num = 100;
            PlayerPrefs.SetInt(GetIDAndServer(Voice_Volume), num);
            if (isMineGrabMic)
                GameYTalkManager._instance.SetBackgroundMusicVolume(num);
        }
        public static int GetVolume()
        {
            if (PlayerPrefs.HasKey(GetIDAndServer(Voice_Volume)))
                return PlayerPrefs.GetInt(GetIDAndServer(Voice_Volume));
            else
            {
                SaveVolume(100);
                return 100;
            }
        }

        /// <summary>
        /// Builds keys as server ID, role ID and setting name joined by underscores, so each
        /// character on each server keeps separate settings.
        /// </summary>
        static string GetIDAndServer(string type)
        {
            return $"{Global.mInterClient.mMainCharacter.mFromServerID}_{Global.mInterClient.mMainCharacter.roleID}_{type}";
        }

        public static void SaveMonitor(int monitor)
        {
            PlayerPrefs.SetInt(GetIDAndServer(Voice_Monitor), monitor);

            bool isTrue = (monitor == 1);
            // Only the second argument varies with the saved value, which is true when monitor is
            // 1.
            if (isMineGrabMic)
            {
                GameYTalkManager._instance.SetHeadsetMonitorOn(false, isTrue);
            }

        }
        public static int GetMonitor()
        {
            if (PlayerPrefs.HasKey(GetIDAndServer(Voice_Monitor)))
                return PlayerPrefs.GetInt(GetIDAndServer(Voice_Monitor));
            else
            {
                SaveMonitor(0);
                return 0;
            }
        }

        public static void SavePlayType(int type)
        {
            PlayerPrefs.SetInt(GetIDAndServer(Voice_PlayType), type);
        }
        public static int GetPlayType()
        {
            if (PlayerPrefs.HasKey(GetIDAndServer(Voice_PlayType)))
                return PlayerPrefs.GetInt(GetIDAndServer(Voice_PlayType));
            else
            {
                SavePlayType(0);
                return 0;
            }
        }

        /// <summary>
        /// Unlike the other getters, a missing key is not written back; callers just get an empty
        /// string.
        /// </summary>
        public static string GetPlayName()
        {
            if (PlayerPrefs.HasKey(GetIDAndServer(Voice_PlayMicName)))
                return PlayerPrefs.GetString(GetIDAndServer(Voice_PlayMicName));
            else
            {
                return "";
            }
        }
        public static void SavePlayName(string name)
        {
            PlayerPrefs.SetString(GetIDAndServer(Voice_PlayMicName), name);
        }

        /// <summary>
        /// Returns 1 only on channel 0 and 0 for every other channel.
        /// </summary>
        public static int IsGetPlayMusic()
        {
            if (NationSystemPanelViewData.channelId == 0)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds the list of local MP3 names whose s field is 1, skipping duplicate names.
        /// Callers receive the shared static list, so a later call overwrites what they hold.
        /// </summary>
        public List<string> GetDownloadMp3List()
        {
            if (DownloadMicList == null) DownloadMicList = new List<string>();
            DownloadMicList.Clear();
            var ls = GameYmMp3Manager._instance.GetAllLocalMp3Info();
            foreach (var mp3Info in ls.Values)
            {
                if (mp3Info.s == 1 && DownloadMicList.Contains(mp3Info.n) == false)
                {
                    DownloadMicList.Add(mp3Info.n);
                }
            }
            return DownloadMicList;
        }


        public void Send_Gift(Int32 nItemId, Int32 nNum)
        {
            Misc.C_S_SendGift pItem = new Misc.C_S_SendGift();

            pItem.nItemId = nItemId;
            pItem.nNum = nNum;

            // Sent under the misc protocol name with message id 120. The reply arrives through
            // Result_SendSucc.
            Global.SendLuaMsg<Misc.C_S_SendGift>(AnchorSystemViewData.ProtoName, 120, pItem);
        }

        public void Result_SendSucc(Stream stream)
        {
            // Deserializes the gift reply and forwards the whole message object to
            // SendGiftToAnchor listeners.
            Misc.S_C_SendGift pItem = Global.ProtoDeserialize<Misc.S_C_SendGift>(stream);

            MsgDispatch.SendMsg(SendGiftToAnchor, pItem);
        }

        ///
        /// 发送信息
        /// 
        public void Send_Msg(string msg, string info, YIMEngine.ChatType type)
        {
            // Returns early when the helper reports that sending is not allowed; nothing is queued
            // for later.
            if (!UtilGameHelper.CheckMessagesCanBeSent(true))
                return;
            string Message = msg;
            string Info = info;
            GameYimManager._instance.SendTextMessage(GameYoumesdkConfig.mIMChannelID, type, Message, Info);
        }

        void SetTip(string name, int type)
        {
            TipParam param = new TipParam();
            param.GouFont = Global.GetTip("TIP_COMMON_NOT_LOGIN_SHOW");

            string str = "";
            // Type 0 selects one channel label. Any other value, including the 2 that
            // Result_GuildCall passes, selects the other label.
            if (type == 0)
            { str = Global.GetTip("P&L_T_C&1"); }
            else
            { str = Global.GetTip("C_union"); }
            param.Text = Global.GetTip("DecideToAnswerTheCall",name,str);
            // Confirming broadcasts Voice_CallChange with the same type value, so listeners see 0
            // for nation calls and 2 for guild calls.
            param.RCallBack = () =>
            {
                MsgDispatch.SendMsg(Voice_CallChange, type);
            };
            // Ticking the box clears todayCallShowTip, which suppresses both nation and guild call
            // prompts for as long as the static field keeps that value.
            param.GCallBack = (bool show) => { todayCallShowTip = !show; };

            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
        }
        /// <summary>
        /// Shows the call prompt only while todayCallShowTip is set; otherwise the call notice is
        /// dropped silently.
        /// </summary>
        public void Result_NationCall(string nameStr)
        {
            if (todayCallShowTip)
            {
                SetTip(nameStr, 0);
            }
        }

        public void Result_GuildCall(string nameStr)
        {
            if (todayCallShowTip)
            {
                SetTip(nameStr, 2);
            }
        }
        #endregion
    }
}
