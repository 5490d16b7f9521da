namespace DengJiLB
{
	/// <summary>
	/// Values of DengJiLB.Message as InterClient.TranslateMsg.cs and its neighbours use them: the talks of the
	/// level gift window 51 as DengJiLiBaoLogic.cs reads them, 1 all level states, 2 one level's state.
	/// </summary>
	public enum Message
	{
		S2C_LevelState = 1,
		S2C_SendOneLevelState = 2
	}
}
