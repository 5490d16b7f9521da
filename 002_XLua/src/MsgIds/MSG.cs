/// <summary>
/// Ids BulletinPanelData.cs passes through MsgDispatch as MSG. Members whose handler another
/// listener registers under a literal id have that id (COMM_LUA_MESSAGE 219). UTIL_TOPARTICLE is
/// 100017: sent with a UtilItemParam, like every literal sender of 100017.
/// </summary>
public enum MSG
{
	COMM_LUA_MESSAGE = 219,
	UTIL_TOPARTICLE = 100017
}
