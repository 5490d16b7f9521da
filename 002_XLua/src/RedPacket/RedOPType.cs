namespace RedPacket
{
	/// <summary>
	/// Values of RedPacket.RedOPType as RedPacketThankPanelView.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public static class RedOPType
	{
		public const int ROT_SendWorld = 0;
	}
}
