/// <summary>
/// Panel and system ids AwakePanelData.cs passes to SystemOpenUtil and UIManager as SystemList. No
/// caller gives their numbers; they keep the order they are first met in, numbered upward from
/// 2301000, above every panel id in use, so they cannot open another panel.
/// </summary>
public static class SystemList
{
	public const int RebornBossPanel = 2301000;
}
