namespace sharedmemory.GameMsg_S2C
{
	/// <summary>
	/// Ids FriendPanelView.cs passes through MsgDispatch as sharedmemory.GameMsg_S2C.MsgID1Enum.
	/// Members whose handler another listener registers under a literal id have that id (CHANGE_INFO
	/// 982, RES_PRIVATE 605).
	/// </summary>
	public enum MsgID1Enum
	{
		CHANGE_INFO = 982,
		RES_PRIVATE = 605
	}
}
