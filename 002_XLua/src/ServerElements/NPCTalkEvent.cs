namespace ServerElements
{
	/// <summary>
	/// Values of ServerElements.NPCTalkEvent as RechargeActivityLogic.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum NPCTalkEvent
	{
		REQUEST_ENTER
	}
}
