namespace DengJiLB
{
	/// <summary>
	/// Values of DengJiLB.Message as InterClient.8.cs and its neighbours use them; callers cast them to
	/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
	/// met in.
	/// </summary>
	public enum Message
	{
		S2C_LevelState,
		S2C_SendOneLevelState
	}
}
