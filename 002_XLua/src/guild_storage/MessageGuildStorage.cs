namespace guild_storage
{
	/// <summary>
	/// Talk ids of the guild storage, which the guild window (MSG_TYPE_GUILDSYSTEM) routes in
	/// InterClient.TranslateMsg.cs; callers cast them to int. Nothing in the client gives the numbers. That
	/// switch also takes the Guild (1 to 11) and guild_turntable (12, 13) talk ids, and its talk
	/// ids must not collide, so these keep the order they are first met in, numbered on from 14,
	/// past the largest label of that switch.
	/// </summary>
	public enum MessageGuildStorage
	{
		MSG_S_C_DepositItem = 14,
		MSG_S_C_ExtractItem,
		MSG_S_C_UdpateMoney,
		MSG_S_C_UpdateSetting
	}
}
