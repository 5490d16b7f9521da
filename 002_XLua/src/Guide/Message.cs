namespace Guide
{
	/// <summary>
	/// Values of Guide.Message as InterClient.TranslateMsg.cs and its neighbours use them. Nothing in the client
	/// gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum Message
	{
		Msg_S2C_GuideDataInfo
	}
}
