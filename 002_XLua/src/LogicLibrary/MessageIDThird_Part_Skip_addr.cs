/// <summary>
/// Values of MessageIDThird_Part_Skip_addr as ThirdPartSkipAddrPanelLogic.cs and its neighbours use
/// them; callers cast them to and from int. Nothing in the client gives the numbers, so members
/// keep the order they are first met in.
/// </summary>
public enum MessageIDThird_Part_Skip_addr
{
	C_S_Third_Part_Skip_addr
}
