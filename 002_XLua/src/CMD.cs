/// <summary>
/// Ids xsqgpanelData.cs passes through MsgDispatch as CMD. Members whose handler another listener
/// registers under a literal id have that id (ResCommonLuaMsg 219). Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2235000, above every id in
/// use; no file sends or hears them under another number.
/// </summary>
public static class CMD
{
	public const int ResCommonLuaMsg = 219;
	public const int UpdateMoney = 175;
	public const int MSG_INTER_SERVER_PLAYER_GRADE_CHANGE = 2235001;
}
