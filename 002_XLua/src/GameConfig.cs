/// <summary>
/// Operator and platform names sent with the notice request (BullentinControllerLogic). A
/// non-empty OperAtingActivityNew of the form "operating_platform" overrides the other two.
/// Nothing in the client assigns them, so all three start empty.
/// </summary>
public class GameConfig
{
    public static string OperAtingActivity = "";

    public static string PlatformActivity = "";

    public static string OperAtingActivityNew = "";
}
