namespace guild_turntable
{
	/// <summary>
	/// Talk ids of the guild turntable, which the guild window (MSG_TYPE_GUILDSYSTEM) routes in
	/// InterClient.TranslateMsg.cs; callers cast them to int. Nothing in the client gives the numbers. That
	/// switch also takes the Guild talk ids (1 to 11), and its talk ids must not collide, so these
	/// keep the order they are first met in, numbered on from 12, past the largest Guild label.
	/// </summary>
	public enum MessageGuildTurntable
	{
		MSG_S_C_SendTurntableInfo = 12,
		MSG_S_C_NotifyTurntable
	}
}
