/// <summary>
/// Values of GlobalDefine as Player3DLoadRenderComponent.cs and its neighbours use them. The ghost
/// types and INVALID_ID are numbers that nothing in the client gives, so they keep the order they are
/// first met in. The POOL constants are the names of object pools that PoolManager.Spawn and Recycle
/// take: SwimEffectControl recycles its object into "SwimEffectPool", and the other pool names follow
/// that pattern.
/// </summary>
public static class GlobalDefine
{
	public const int GHOST_TYPE_PET = 0;
	public const int GHOST_TYPE_MONSTER = 1;
	public const int INVALID_ID = 2;
	public const int GHOST_TYPE_PLAYER = 3;
	public const string POOL_MODEL_LOADING = "ModelLoadingPool";
	public const int GHOST_TYPE_PLANT = 5;
	public const string POOL_BANNER = "BannerPool";
	public const string POOL_BOSS_GRAVESTONE = "BossGravestonePool";
	public const string SWIM_EFFECT_POOL = "SwimEffectPool";
	public const string BAOKAI_EFFECT_POOL = "BaoKaiEffectPool";
}
