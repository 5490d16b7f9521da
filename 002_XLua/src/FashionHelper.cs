/// <summary>
/// Values of FashionHelper as Player3DLoadRenderComponent.cs and its neighbours use them. Nothing
/// in the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class FashionHelper
{
	public const int FASHION_CLOTHID_TYPE = 0;
	public const int FASHION_WEAPONID_TYPE = 1;
	public const int FASHION_WINGID_TYPE = 2;
	public const int FASHION_MOUNTID_TYPE = 3;
	public const int FASHION_HOUSEPETID_TYPE = 4;
	public const int FASHION_CLOAKID_TYPE = 5;
	public const int FASHION_TREASUREID_TYPE = 6;
	public const int FASHION_EQUIPHARDENID_TYPE = 7;
	public const int FASHION_HUNHUAN_TYPE = 8;
	public const int FASHION_SUITHALO_TYPE = 9;
	public const int FASHION_MAGICSOUL_TYPE = 10;
	public const int FASHION_RAISE_DRAGON = 11;
}
