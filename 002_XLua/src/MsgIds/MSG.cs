/// <summary>
/// Ids BulletinPanelData.cs passes through MsgDispatch as MSG. Members whose handler another
/// listener registers under a literal id have that id (COMM_LUA_MESSAGE 219). Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2702000, above every
/// id in use, so they cannot collide with another message.
/// </summary>
public enum MSG
{
	COMM_LUA_MESSAGE = 219,
	UTIL_TOPARTICLE = 2702000
}
