namespace Lobby2RoleMessageDefine
{
	/// <summary>
	/// Values of Lobby2RoleMessageDefine.EM_Lobby2RoleAPP2NetLogDotType as Interface9151sdk.cs and its
	/// neighbours use them; callers cast them to and from int. Nothing in the client gives the numbers,
	/// so members keep the order they are first met in.
	/// </summary>
	public enum EM_Lobby2RoleAPP2NetLogDotType
	{
		APP_2_NET_CHAT,
		APP_2_NET_NEW_ROLE,
		APP_2_NET_LOGID,
		APP_2_NET_LOGOFF,
		APP_2_NET_PLAYER_LOG
	}
}
