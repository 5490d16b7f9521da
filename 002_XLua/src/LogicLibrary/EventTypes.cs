/// <summary>
/// Ids TeamInvitorLogic.cs passes through MsgDispatch as EventTypes. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2022000, above every id in
/// use; no file sends or hears them under another number.
/// </summary>
public enum EventTypes
{
	TeamInvitor_State_Change = 2022000,
	GroupChaner_Players = 901
}
