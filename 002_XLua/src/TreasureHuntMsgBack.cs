/// <summary>
/// Values of TreasureHuntMsgBack as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them
/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
/// first met in.
/// </summary>
public enum TreasureHuntMsgBack
{
	MSG_S_C_OPEN_INFO,
	MSG_S_C_TREASURE_LOTTERY,
	MSG_S_C_CHANGE_POND
}
