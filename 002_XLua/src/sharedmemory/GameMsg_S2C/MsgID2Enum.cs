namespace sharedmemory.GameMsg_S2C
{
	/// <summary>
	/// Ids FriendPanelView.cs passes through MsgDispatch as sharedmemory.GameMsg_S2C.MsgID2Enum.
	/// Members whose handler another listener registers under a literal id have that id
	/// (DEL_FRIEND_SUCCESS 100231). Where nothing gives a number, members keep the order they are first
	/// met in, numbered upward from 2901000, above every id in use; no file sends or hears them
	/// under another number.
	/// </summary>
	public enum MsgID2Enum
	{
		DEL_FRIEND_SUCCESS = 100231,
		ADD_FRIEND_OPEN_FRIEND_PANEL = 2901000
	}
}
