/// <summary>
/// Values of PlayerSystemId as PubItemInitLogic.cs and its neighbours use them; callers cast them to
/// and from int. They are the mPlayerSystemLevelDic system ids, the UtilPlayerSystemType numbers of
/// UtilItemParam.cs, which FaZhenSystemPanelView.cs (300) and TraceSystemPanelView.cs (401) read.
/// </summary>
public enum PlayerSystemId
{
	WING = 100,
	HORSE = 200,
	AT_FAZHEN = 300,
	FOOTPRINT = 401,
	AT_JADE = 407,
	CLOAK = 408,
	AT_TRUMP = 409
}
