/// <summary>
/// Values of ModuleGendersUidEnum as PubPlayerShowData.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum ModuleGendersUidEnum
{
	ROOT_CHANGE_3003,
	ROOT_CHANGE_1034
}
