/// <summary>
/// Values of ModuleGendersUidEnum as PubPlayerShowData.cs and its neighbours use them. Members
/// whose names end in a number have that number.
/// </summary>
public enum ModuleGendersUidEnum
{
	ROOT_CHANGE_3003 = 3003,
	ROOT_CHANGE_1034 = 1034
}
