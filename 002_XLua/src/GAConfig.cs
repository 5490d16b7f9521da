/// <summary>
/// Values of GAConfig as HuoDongCtrlData.cs and its neighbours use them. Nothing in the client
/// gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class GAConfig
{
	public const int State_Complete = 0;
	public const int State_GotReward = 1;
}
