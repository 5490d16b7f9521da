/// <summary>
/// Names RunBusinessTaskPanelLogic.cs passes as UINameConst; each value is its own name, the form
/// the literal names beside these calls take.
/// </summary>
public static class UINameConst
{
	public const string runbusinesstaskhelppanel = "runbusinesstaskhelppanel";
}
