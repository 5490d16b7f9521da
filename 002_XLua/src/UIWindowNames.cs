/// <summary>
/// Names MountSkillPanelView.cs passes as UIWindowNames; each value is its own name, the form the
/// literal names beside these calls take.
/// </summary>
public static class UIWindowNames
{
	public const string skillbookpanel = "skillbookpanel";
}
