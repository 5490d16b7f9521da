/// <summary>
/// Values of ITEM_ID as MainPanelIconNotify.cs and its neighbours use them; callers cast them to
/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
/// met in.
/// </summary>
public enum ITEM_ID
{
	GUILD_CALL_ITEM_1,
	GUILD_CALL_ITEM_2,
	GUILD_CALL_ITEM_3,
	ITEM_XIANQI_UNLOCK_DOUBLE_EXP
}
