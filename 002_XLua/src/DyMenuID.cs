/// <summary>
/// Names RewardTaskPanelView.cs passes as DyMenuID; each value is its own name, the form the
/// literal names beside these calls take.
/// </summary>
public static class DyMenuID
{
	public const string afmenu = "afmenu";
}
