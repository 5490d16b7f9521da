/// <summary>
/// Ids BlockbusterPanelView.cs passes through MsgDispatch as GameMessageDefine. Members whose
/// handler another listener registers under a literal id have that id (RefreshRedPointData 100121).
/// Where nothing gives a number, members keep the order they are first met in, numbered upward from
/// 2201000, above every id in use; no file sends or hears them under another number.
/// </summary>
public static class GameMessageDefine
{
	public const int Nation_Blockbuster = 2201000;
	public const int Nation_BlockbusterGetSucc = 2201001;
	public const int Nation_CampWarBlockbuster = 2201002;
	public const int Nation_GuildWarBlockbuster = 2201003;
	public const int Nation_CampWarBlockbusterGetSucc = 2201004;
	public const int Nation_GuildWarBlockbusterGetSucc = 2201005;
	public const int RefreshRedPointData = 100121;
}
