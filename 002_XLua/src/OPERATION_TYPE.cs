/// <summary>
/// Ids XiaKeBgPanelView.cs passes through MsgDispatch as OPERATION_TYPE. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2038000, above every
/// id in use, so they cannot collide with another message.
/// </summary>
public enum OPERATION_TYPE
{
	UpdateRedPointTip = 100151
}
