/// <summary>
/// Ids UIMsgReceive.UIEvents.cs passes through MsgDispatch as AlertExp. Members whose handler another
/// listener registers under a literal id have that id (CommonLuaMsgAlertRes 219).
/// </summary>
public enum AlertExp
{
	CommonLuaMsgAlertRes = 219
}
