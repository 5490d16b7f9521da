/// <summary>
/// Values of EMBossType as BossHeadControllerLogic.cs and its neighbours use them. Members whose
/// names end in a number have that number.
/// </summary>
public enum EMBossType
{
	BOSS_TYPE_4 = 4,
	BOSS_TYPE_7 = 7
}
