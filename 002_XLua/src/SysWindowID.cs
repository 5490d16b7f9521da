/// <summary>
/// Values of SysWindowID as AddFriendPanelView.cs and its neighbours use them; callers cast them to
/// and from int. AddFriend is Lua window 63, whose talk 100 AddFriendPanelData.cs reads the same
/// way.
/// </summary>
public enum SysWindowID
{
	AddFriend = 63
}
