/// <summary>
/// Ids TeamMemberLogic.cs passes through MsgDispatch as MsgIdDef. REMOVE_GROUP_MEMBER is the
/// server's member-left message InterClient dispatches, InterProtocol.S_C_Del_Group_Member 898.
/// Where nothing gives a number, members keep the order they are first met in, numbered upward
/// from 2005000, above every id in use; no file sends or hears them under another number.
/// </summary>
public enum MsgIdDef
{
	UPDATE_GROUP_MEMBER_OTHER_DATA = 2005000,
	UPDATE_GROUP_MEMBER_STATUS = 2005001,
	UPDATE_GROUP_MEMBER_POINT = 2005002,
	SET_GROUP_LEADER = 2005003,
	REMOVE_GROUP_MEMBER = 898
}
