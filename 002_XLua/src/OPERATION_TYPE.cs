/// <summary>
/// Ids XiaKeBgPanelView.cs passes through MsgDispatch as OPERATION_TYPE: the id the other
/// OnUpdateRedPointTip listeners hear (LocalMsgType.BAGSLOTCHANGE 100151).
/// </summary>
public enum OPERATION_TYPE
{
	UpdateRedPointTip = 100151
}
