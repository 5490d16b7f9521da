/// <summary>
/// Values of eBossType as BossAttertionNoticeTipData.cs and its neighbours use them: the boss type
/// codes of NewBossViewData.lua.cs (1 world, 2 cross-server, 3 secret, 4 mount, 7 god power), which
/// name the same notice type; nothing gives the fly boss, which keeps the order it is first met in.
/// </summary>
public enum eBossType
{
	eBossType_FlyBoss,
	eBossType_World = 1,
	eBossType_SecrectBoss = 2,
	eBossType_SecretBoss = 3,
	eBossType_GodPowerBoss = 7,
	eBossType_MountBoss = 4
}
