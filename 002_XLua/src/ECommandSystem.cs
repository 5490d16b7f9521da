/// <summary>
/// The server systems that Global.SendLuaMsg(ECommandSystem, message) sends to; the marriage panels
/// use ECmdMarry. Nothing in the client gives the number, so it keeps declaration order.
/// </summary>
public enum ECommandSystem
{
	ECmdMarry
}
