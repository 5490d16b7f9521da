/// <summary>
/// Values of DISPLAY_MAP_OPER_TYPE as InterClient.Requests.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum DISPLAY_MAP_OPER_TYPE
{
	DISPLAY_MAP_OPER_TYPE_ONCE
}
