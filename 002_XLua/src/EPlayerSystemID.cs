/// <summary>
/// Values of EPlayerSystemID as UnionDepotPanelData.cs and its neighbours use them: the
/// mPlayerSystemLevelDic system ids, the UtilPlayerSystemType numbers of UtilItemParam.cs, which
/// FaZhenSystemPanelView.cs (300) and TraceSystemPanelView.cs (401) read.
/// </summary>
public enum EPlayerSystemID
{
	Horse = 200,
	Wing = 100,
	Fazhen = 300,
	Foot = 401,
	Jade = 407,
	Cape = 408,
	Trump = 409
}
