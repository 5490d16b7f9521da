// Stand-in for the voice and chat SDK's IM API (IMAPI): no chat service is reached. Every call
// answers ErrorCode.NotAvailable (or false / empty), and no listener is ever called.
using System;

namespace YIMEngine
{
    public class IMAPI
    {
        private static readonly IMAPI instance = new IMAPI();

        public static IMAPI Instance()
        {
            return instance;
        }

        // Listeners are accepted but never called.
        public void SetLoginListen(LoginListen listen)
        {
        }

        public void SetMessageListen(MessageListen listen)
        {
        }

        // Takes the program's ChatRoomListen.
        public void SetChatRoomListen(object listen)
        {
        }

        public void SetDownloadListen(DownloadListen listen)
        {
        }

        // Takes the program's AudioPlayListen.
        public void SetAudioPlayListen(object listen)
        {
        }

        public void SetReconnectListen(ReconnectListen listen)
        {
        }

        public ErrorCode Init(string strAppKey, string strSecrect, ServerZone serverZone)
        {
            return ErrorCode.NotAvailable;
        }

        public ErrorCode Login(string strUserID, string strPasswd, string strToken)
        {
            return ErrorCode.NotAvailable;
        }

        public ErrorCode Logout()
        {
            return ErrorCode.NotAvailable;
        }

        public void SetAudioCachePath(string path)
        {
        }

        public string GetAudioCachePath()
        {
            return "";
        }

        public bool ClearAudioCachePath()
        {
            return false;
        }

        public ErrorCode SetDownloadDir(string path)
        {
            return ErrorCode.NotAvailable;
        }

        public ErrorCode SetDownloadAudioMessageSwitch(bool download)
        {
            return ErrorCode.NotAvailable;
        }

        public ErrorCode JoinChatRoom(string strChatRoomID)
        {
            return ErrorCode.NotAvailable;
        }

        public ErrorCode LeaveChatRoom(string strChatRoomID)
        {
            return ErrorCode.NotAvailable;
        }

        public ErrorCode LeaveAllChatRooms()
        {
            return ErrorCode.NotAvailable;
        }

        // chatType is the program's ChatType.
        public ErrorCode SendTextMessage(string strRecvID, Enum chatType, string strContent, string strAttachParam, out ulong iRequestID)
        {
            iRequestID = 0;
            return ErrorCode.NotAvailable;
        }

        public ErrorCode SendGift(string strAnchorId, string strChannel, int iGiftID, int iGiftCount, ExtraGifParam extraParam, out ulong iRequestID)
        {
            iRequestID = 0;
            return ErrorCode.NotAvailable;
        }

        public ErrorCode SendAudioMessage(string strRecvID, Enum chatType, out ulong iRequestID)
        {
            iRequestID = 0;
            return ErrorCode.NotAvailable;
        }

        public ErrorCode SendOnlyAudioMessage(string strRecvID, Enum chatType, out ulong iRequestID)
        {
            iRequestID = 0;
            return ErrorCode.NotAvailable;
        }

        public ErrorCode StopAudioMessage(string strParam)
        {
            return ErrorCode.NotAvailable;
        }

        public ErrorCode CancleAudioMessage()
        {
            return ErrorCode.NotAvailable;
        }

        public ErrorCode StartAudioSpeech(out ulong iRequestID, bool translate)
        {
            iRequestID = 0;
            return ErrorCode.NotAvailable;
        }

        public ErrorCode StopAudioSpeech()
        {
            return ErrorCode.NotAvailable;
        }

        public ErrorCode DownloadAudioFile(ulong iSerial, string strSavePath)
        {
            return ErrorCode.NotAvailable;
        }

        public ErrorCode DownloadFileByUrl(string strFromUrl, string strSavePath, FileType fileType)
        {
            return ErrorCode.NotAvailable;
        }

        public ErrorCode StartPlayAudio(string path)
        {
            return ErrorCode.NotAvailable;
        }

        public ErrorCode StopPlayAudio()
        {
            return ErrorCode.NotAvailable;
        }

        public bool IsPlaying()
        {
            return false;
        }

        public void SetVolume(float volume)
        {
        }

        // No word list is there: the text comes back unchanged, with level 0 (nothing hit).
        public static string GetFilterText(string strSource, ref int level)
        {
            level = 0;
            return strSource;
        }

        public static string GetFilterText(string strSource)
        {
            return strSource;
        }
    }
}
