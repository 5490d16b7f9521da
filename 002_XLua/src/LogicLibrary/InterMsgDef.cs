/// <summary>
/// Ids and indexes of the client's inner messages. Nothing in the client gives the numbers, so
/// members keep the order they are first met in.
/// </summary>
public static class InterMsgDef
{
	/// <summary>
	/// Request id QuickSellLogic builds a packet with to read the automatic-decompose quality.
	/// </summary>
	public const int INTER_MSG_ID_AUTO_DECOM_QUALITY_GET = 0;

	/// <summary>
	/// Index into a player's inner value table; only the spirit level is named.
	/// </summary>
	public enum INDEX
	{
		CL_SPIRIT_LEVEL
	}
}
