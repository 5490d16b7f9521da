/// <summary>
/// Panel and system ids QuickSellLogic.cs passes to SystemOpenUtil and UIManager as PanelDefine. No
/// caller gives their numbers; they keep the order they are first met in, numbered upward from
/// 2306000, above every panel id in use, so they cannot open another panel.
/// </summary>
public static class PanelDefine
{
	public const int SettingView = 2306000;
}
