/// <summary>
/// Values of GuildWarMsgType as GuildWarLeftPanelData.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum GuildWarMsgType
{
	Msg_C2S_GuildWar_Request_Get_Score,
	Msg_C2S_GuildWar_Request_Monster_Info
}
