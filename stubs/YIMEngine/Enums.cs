// Stand-in for the voice and chat SDK's enums (namespace YIMEngine): only the values the program names.
// The program's own part of the namespace (ChatType, AudioDeviceStatus, ...) lives in the program.
namespace YIMEngine
{
    public enum ErrorCode
    {
        Success = 0,
        // What every call of this stand-in answers: no chat service is there.
        NotAvailable = 1
    }

    public enum ServerZone
    {
        China
    }

    public enum FileType
    {
        FileType_Audio
    }

    public enum MessageBodyType
    {
        TXT,
        CustomMesssage,
        Voice,
        Gift
    }

    public enum LanguageCode
    {
    }

    public enum ReconnectResult
    {
    }

    public enum UserStatus
    {
    }

    public enum IMUserBeAddPermission
    {
    }

    public enum IMUserFoundPermission
    {
    }

    public enum IMUserSex
    {
    }

    public enum DistrictLevel
    {
    }

    public enum SpeechLanguage
    {
    }
}
