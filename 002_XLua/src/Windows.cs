/// <summary>
/// Window ids as HongBaoLogic compares them with the window id of a common Lua reply. Nothing in the
/// client gives the number, so it keeps declaration order.
/// </summary>
public enum Windows
{
	SevenDayRedPacket
}
