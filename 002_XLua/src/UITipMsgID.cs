/// <summary>
/// Ids FourSystemEquipPanelData.cs passes through MsgDispatch as UITipMsgID. Members whose
/// handler another listener registers under a literal id have that id (MSG_REFRESH_RED_POINT
/// 100121).
/// </summary>
public enum UITipMsgID
{
	MSG_REFRESH_RED_POINT = 100121
}
