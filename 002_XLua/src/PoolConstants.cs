/// <summary>
/// Names of the effect object pools that Player3DLoadRenderComponent spawns from and recycles into,
/// in the pattern of the pool names the client spells out ("SwimEffectPool", "UIEffectPool").
/// </summary>
public static class PoolConstants
{
	public const string UP_MOUNT_EFFECT_POOL = "UpMountEffectPool";
	public const string BOSS_FOOT_CIRCLE_POOL = "BossFootCirclePool";
	public const string JUMP_TRAIL_EFFECT_POOL = "JumpTrailEffectPool";
}
