/// <summary>
/// Values of TeamMemberType as TeamMemberOperateLogic.cs and its neighbours use them; callers cast
/// them to and from int. Commander is member type 1, the leader (InterGroupMember.mIsCommder,
/// MiniMemberData.cs).
/// </summary>
public enum TeamMemberType
{
	Commander = 1
}
