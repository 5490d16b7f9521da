/// <summary>
/// Ids GameTalkTestDemoUI.cs passes through MsgDispatch as UI_Event. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2037000, above every id in
/// use; no file sends or hears them under another number.
/// </summary>
public enum UI_Event
{
	UI_Event_YmRecvTextMessage = 2037000
}
