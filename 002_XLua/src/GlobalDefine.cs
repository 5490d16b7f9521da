/// <summary>
/// Values of GlobalDefine as Player3DLoadRenderComponent.cs and its neighbours use them. Nothing in
/// the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class GlobalDefine
{
	public const int GHOST_TYPE_PET = 0;
	public const int GHOST_TYPE_MONSTER = 1;
	public const int INVALID_ID = 2;
	public const int GHOST_TYPE_PLAYER = 3;
	public const int POOL_MODEL_LOADING = 4;
	public const int GHOST_TYPE_PLANT = 5;
	public const int POOL_BANNER = 6;
	public const int POOL_BOSS_GRAVESTONE = 7;
	public const int SWIM_EFFECT_POOL = 8;
	public const int BAOKAI_EFFECT_POOL = 9;
}
