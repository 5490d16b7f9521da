public class AutoFightState
{
    /// <summary>
    /// Auto-play modes: none, hooking, or fighting. Values are plain ints.
    /// </summary>
    public const int AUTO_NONE = 0;
    public const int AUTO_HOOKING = 1;
    public const int AUTO_FIGHTING = 2;
}
