/// <summary>
/// Values of FashionHelper as Player3DLoadRenderComponent.cs and its neighbours use them: the Dress
/// part numbers that GameMsgReceive.cs passes as literals and UtilPlayerSystemDrawType
/// (UtilItemParam.cs) names, each part by the case that dresses it (the suit halo the fashion suit,
/// the magic soul the god power equip).
/// </summary>
public static class FashionHelper
{
	public const int FASHION_CLOTHID_TYPE = 0;
	public const int FASHION_WEAPONID_TYPE = 1;
	public const int FASHION_WINGID_TYPE = 100;
	public const int FASHION_MOUNTID_TYPE = 200;
	public const int FASHION_HOUSEPETID_TYPE = 2800;
	public const int FASHION_CLOAKID_TYPE = 2900;
	public const int FASHION_TREASUREID_TYPE = 3100;
	public const int FASHION_EQUIPHARDENID_TYPE = 3000;
	public const int FASHION_HUNHUAN_TYPE = 407;
	public const int FASHION_SUITHALO_TYPE = 2400;
	public const int FASHION_MAGICSOUL_TYPE = 3200;
	public const int FASHION_RAISE_DRAGON = 3300;
}
