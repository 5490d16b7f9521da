/// <summary>
/// Values of ItemSubType as PubItemInitLogic.cs and its neighbours use them; callers cast them to
/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
/// met in.
/// </summary>
public enum ItemSubType
{
	ARMOR_PET,
	HORSE_SHOES,
	HORSE_WARE,
	HORSE_SADDLE,
	FAZHEN1,
	FAZHEN2,
	FAZHEN3
}
