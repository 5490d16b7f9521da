/// <summary>
/// Values of eBossType as BossAttertionNoticeTipData.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum eBossType
{
	eBossType_World,
	eBossType_SecrectBoss,
	eBossType_SecretBoss,
	eBossType_FlyBoss,
	eBossType_GodPowerBoss,
	eBossType_MountBoss
}
