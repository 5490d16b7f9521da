/// <summary>
/// Values of RankType as ActRankPanelData.cs and its neighbours use them; callers cast them to and
/// from int. Nothing in the client gives the numbers, so members keep the order they are first met
/// in.
/// </summary>
public enum RankType
{
	Level,
	SchoolerLv,
	ExpLv,
	VipLv,
	ArenaRank,
	Camp,
	PetBang,
	GuzhanRank,
	GuzhanJifen
}
