/// <summary>
/// Values of E_Arena_Award_State as ArenaPanelLogic.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum E_Arena_Award_State
{
	Arena_Award_Not_Close_In_Time,
	Arena_Award_Unget,
	Arena_Award_Got
}
