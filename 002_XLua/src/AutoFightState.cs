public class AutoFightState
{
    /// <summary>
    /// Auto-play modes: none, hooking, or fighting. Values are plain ints.
    /// </summary>
    public const int AUTO_NONE = 0;
    public const int AUTO_HOOKING = 1;
    public const int AUTO_FIGHTING = 2;
    /// <summary>
    /// Set when path-finding takes over (the treasure map): auto fight is stopped, as AUTO_NONE.
    /// </summary>
    public const int OnFind = AUTO_NONE;
}
