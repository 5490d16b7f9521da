namespace Lianyun2
{
	/// <summary>
	/// Values of Lianyun2.Message as InterClient.TranslateMsg.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum Message
	{
		S_C_Send_Donate_Data
	}
}
