/// <summary>
/// Values of NpcMallState as UIMsgReceive.Panels.cs and its neighbours use them. Nothing in the client
/// gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class NpcMallState
{
	public const int OperateShop = 0;
}
