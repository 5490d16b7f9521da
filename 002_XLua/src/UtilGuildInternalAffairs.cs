/// <summary>
/// Values of UtilGuildInternalAffairs as InternalAffairsPanelView.cs and its neighbours use them.
/// Members whose names end in a number have that number.
/// </summary>
public enum UtilGuildInternalAffairs
{
	Type_1 = 1
}
