/// <summary>
/// Values of EquipBitFlag as DisplayMap.cs and its neighbours use them; callers cast them to and
/// from int. They are the GetAppearanceID keys GameMsgReceive.cs reads for each Dress part in the
/// same order as DisplayMap.cs, each the number of its part (UtilItemParam.cs names 407 HunHuan and
/// 3100 TREASURE).
/// </summary>
public enum EquipBitFlag
{
	TeXiao = 100,
	FrontDecoration = 200,
	BackDecoration = 3000,
	Throne = 2900,
	HunHuan = 407,
	HunGu = 2800,
	Treasure = 3100,
	GhostBroom = 2400,
	NewMagicSoul = 3200,
	MiJing = 3300
}
