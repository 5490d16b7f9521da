/// <summary>
/// Panel and system ids SingleItemData.cs passes to SystemOpenUtil and UIManager as UIPanelId. No
/// caller gives their numbers; they keep the order they are first met in, numbered upward from
/// 2304000, above every panel id in use, so they cannot open another panel.
/// </summary>
public static class UIPanelId
{
	public const int UIPanel_Ranking3DDetailData = 2304000;
}
