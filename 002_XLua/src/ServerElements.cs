/// <summary>
/// Holder of the ServerElements.* types the callers name; only these nested types are used.
/// </summary>
public class ServerElements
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
