/// <summary>
/// Values of ModuleRebornUidEnum as PubPlayerShowData.cs and its neighbours use them. Members whose
/// names end in a number have that number.
/// </summary>
public enum ModuleRebornUidEnum
{
	TAP_3001 = 3001
}
