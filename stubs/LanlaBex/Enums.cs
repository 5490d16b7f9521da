// Stand-in for the voice SDK's enums (namespace LanlaBex): only the values the program names.
namespace LanlaBex
{
    public enum LanlaBexErrorCode
    {
        LANLABEX_SUCCESS = 0,
        // What every call of this stand-in answers: no voice service is there.
        LANLABEX_ERROR_NOT_AVAILABLE = 1
    }

    // Events the SDK would report to the callback object; the stand-in reports none.
    public enum LanlaBexEvent
    {
        LANLABEX_EVENT_INIT_OK,
        LANLABEX_EVENT_INIT_FAILED,
        LANLABEX_EVENT_JOIN_OK,
        LANLABEX_EVENT_JOIN_FAILED,
        LANLABEX_EVENT_LEAVED_ALL,
        LANLABEX_EVENT_BGM_STOPPED,
        LANLABEX_EVENT_BGM_FAILED
    }

    public enum LanlaBexUserRole
    {
        LANLABEX_USER_COMMANDER,
        LANLABEX_USER_LISTENER
    }

    public enum LANLABEX_RTC_SERVER_REGION
    {
        RTC_CN_SERVER
    }

    public enum LanlaBexPcmCallBackFlag
    {
    }

    public enum ChannelState
    {
        CHANNEL_STATE_JOINING,
        CHANNEL_STATE_JOINED,
        CHANNEL_STATE_LEAVED
    }

    public enum StatusCode
    {
    }

    public enum ChannelEventType
    {
    }

    public enum OtherUserChannelEventType
    {
    }

    public enum ReconnectEventType
    {
    }

    public enum ReconnectEventResult
    {
    }
}
