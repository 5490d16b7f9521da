namespace sharedmemory
{
	/// <summary>
	/// Values of sharedmemory.PUNCHLINE_TYPE as FriendPanelView.cs and its neighbours use them. Nothing
	/// in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum PUNCHLINE_TYPE
	{
		PUNCHLINE_PHRIVATE
	}
}
