/// <summary>
/// Values of InterGroupMemberStatus as TeamMemberOperateLogic.cs and its neighbours use them;
/// callers cast them to and from int. They are the member status numbers: 1 offline
/// (InterGroupMember.hasOfflineMember), 2 following (mTeamLogic.GoTo_Click).
/// </summary>
public enum InterGroupMemberStatus
{
	InGroup_Offline = 1,
	InGroup_Follow = 2
}
