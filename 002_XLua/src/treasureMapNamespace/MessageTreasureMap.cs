namespace treasureMapNamespace
{
	/// <summary>
	/// Values of treasureMapNamespace.MessageTreasureMap as InterClient.TranslateMsg.cs and its neighbours use
	/// them. Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum MessageTreasureMap
	{
		Msg_S_C_Open_Action,
		Msg_S_C_TreasureMap_Award
	}
}
