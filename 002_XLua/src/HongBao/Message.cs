namespace HongBao
{
	/// <summary>
	/// Values of HongBao.Message as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to
	/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
	/// met in.
	/// </summary>
	public enum Message
	{
		S2C_RedPacketInfo,
		S2C_ReceiveRedPacket,
		S2C_History,
		S2C_SendResult,
		S2C_ThankResult,
		S2C_SendRedPacketBackData
	}
}
