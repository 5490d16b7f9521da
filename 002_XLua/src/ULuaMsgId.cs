/// <summary>
/// Ids MarryProposeNotifyPanelDataView.cs passes through MsgDispatch as ULuaMsgId. Members whose
/// handler another listener registers under a literal id have that id (CommonLuaMsg 219,
/// InfoPlayerRes 118). Where nothing gives a number, members keep the order they are first met in,
/// numbered upward from 2011000, above every id in use; no file sends or hears them
/// under another number.
/// </summary>
public enum ULuaMsgId
{
	CommonLuaMsg = 219,
	CloseWaitingPanel = 2011000,
	InfoPlayerRes = 118
}
