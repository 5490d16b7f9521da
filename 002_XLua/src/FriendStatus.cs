/// <summary>
/// Values of FriendStatus as FlowerSystemGetPanelView.cs and its neighbours use them; callers cast
/// them to and from int. MUTUALLYFRIENDS is friend status 100, as FlowerSystemOverPanelView.cs
/// compares GetFriendStatus for the same batch prompt.
/// </summary>
public enum FriendStatus
{
	MUTUALLYFRIENDS = 100
}
