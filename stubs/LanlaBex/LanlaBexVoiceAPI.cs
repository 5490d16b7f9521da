// Stand-in for the voice SDK's LanlaBexVoiceAPI: no voice service or audio device is reached. Calls
// that report a result answer LANLABEX_ERROR_NOT_AVAILABLE, no event is ever sent to the callback
// object, and only the mute flags and volumes set are kept and read back.
namespace LanlaBex
{
    /// <summary>
    /// GetInstance hands out the single instance built when the class is first used, so mute flags
    /// and volumes set through it stay for later reads by any caller. SetBackgroundMusicVolume
    /// keeps the value it is given even though it answers LANLABEX_ERROR_NOT_AVAILABLE.
    /// ReleaseMicSync and ResumeMicSync answer false, and the volume getters return the stored
    /// unsigned values cast to int.
    /// </summary>
    public class LanlaBexVoiceAPI
    {
        private static readonly LanlaBexVoiceAPI instance = new LanlaBexVoiceAPI();

        private bool microphoneMute;
        private bool speakerMute;
        // 0-100, 50 until set.
        private uint volume = 50;
        private int backgroundMusicVolume = 50;
        private uint micVolume = 50;

        public static LanlaBexVoiceAPI GetInstance()
        {
            return instance;
        }

        // Names the object that would receive the SDK's events; none are sent.
        public void SetCallback(string strObjName)
        {
        }

        public LanlaBexErrorCode Init(string strAppKey, string strAPPSecret, LANLABEX_RTC_SERVER_REGION serverRegionId, string strExtServerRegionName)
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public LanlaBexErrorCode UnInit()
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public LanlaBexErrorCode SetReleaseMicWhenMute(bool enabled)
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public LanlaBexErrorCode JoinChannelSingleMode(string strUserID, string strChannelID, LanlaBexUserRole userRole, bool bCheckRoomExist)
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public LanlaBexErrorCode LeaveChannelAll()
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public LanlaBexErrorCode PauseChannel()
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public LanlaBexErrorCode ResumeChannel()
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public void SetMicrophoneMute(bool mute)
        {
            microphoneMute = mute;
        }

        public bool GetMicrophoneMute()
        {
            return microphoneMute;
        }

        public void SetSpeakerMute(bool mute)
        {
            speakerMute = mute;
        }

        public bool GetSpeakerMute()
        {
            return speakerMute;
        }

        public bool ReleaseMicSync()
        {
            return false;
        }

        public bool ResumeMicSync()
        {
            return false;
        }

        public LanlaBexErrorCode SetHeadsetMonitorOn(bool micEnabled, bool bgmEnabled)
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public LanlaBexErrorCode PlayBackgroundMusic(string strFilePath, bool bRepeat)
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public LanlaBexErrorCode PauseBackgroundMusic()
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public LanlaBexErrorCode ResumeBackgroundMusic()
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public LanlaBexErrorCode StopBackgroundMusic()
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public LanlaBexErrorCode SetBackgroundMusicVolume(int vol)
        {
            backgroundMusicVolume = vol;
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public int GetBackgroundMusicVolume()
        {
            return backgroundMusicVolume;
        }

        public void CleanSpeakerRecordCache()
        {
        }

        public LanlaBexErrorCode SetReverbEnabled(bool enabled)
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }

        public void SetVolume(uint uiVolume)
        {
            volume = uiVolume;
        }

        public int GetVolume()
        {
            return (int)volume;
        }

        public void SetMicVolume(uint uiVolume)
        {
            micVolume = uiVolume;
        }

        public int GetMicVolume()
        {
            return (int)micVolume;
        }

        // The request goes nowhere: no reply ever comes back.
        public LanlaBexErrorCode RequestRestApi(string strCommand, string strQueryBody, ref int requestID)
        {
            return LanlaBexErrorCode.LANLABEX_ERROR_NOT_AVAILABLE;
        }
    }
}
