namespace Summon
{
	/// <summary>
	/// Values of Summon.Server2ClientMsg as InterClient.Requests.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum Server2ClientMsg
	{
		S_C_AckCanUseSummon
	}
}
