/// <summary>
/// Values of FriendChangeOpType as TeamMemberOperateLogic.cs and its neighbours use them; callers
/// cast them to and from int. They are the FriendChange relation codes FriendAttributePanelLogic.cs
/// sends: 100 add a friend, 20 add to the black list.
/// </summary>
public enum FriendChangeOpType
{
	AddFriend = 100,
	AddBlackList = 20
}
