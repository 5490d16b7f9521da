public partial class InterClient
{
	/// <summary>
	/// Holds the talk ids of the attribute window (MessageTypes.MSG_TYPE_ATTRIBUTE) that TranslateMsg
	/// routes. It is nested here so that the name hides System.Attribute inside InterClient only.
	/// </summary>
	public static class Attribute
	{
		/// <summary>
		/// Callers cast these to int. Nothing in the client gives the numbers, so members keep the
		/// order they are first met in.
		/// </summary>
		public enum Message
		{
			Msg_SC_SetAttributeIconState,
			Msg_SC_SetAtrIconRedPoint,
			Msg_SC_SetBuyTipsState
		}
	}
}
