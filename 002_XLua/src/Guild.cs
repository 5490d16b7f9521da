/// <summary>
/// Talk ids of the guild window (MSG_TYPE_GUILDSYSTEM, 33) as InterClient.TranslateMsg.cs routes them; callers
/// cast them to int. Nothing in the client gives the numbers. Talk 0 of window 33 is the guild
/// donation info UnionHallPanelData.cs reads, so these keep the order they are first met in,
/// numbered on from 1.
/// </summary>
public enum Guild
{
	S_C_Send_Create_Succ = 1,
	S_C_Send_MainGuild_Info,
	S_C_Send_GuildInfo,
	S_C_Send_Change_Job,
	S_C_Send_Interior,
	S_C_Send_Interior_UpLv,
	S_C_Send_Change_Flag,
	S_C_Send_Welfare,
	S_C_Send_WagePanel,
	Msg_S_Dissolve_Succ,
	S_C_Send_Invite_Join_Node
}
