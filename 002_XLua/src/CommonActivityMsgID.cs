/// <summary>
/// Values of CommonActivityMsgID as GuildRebatePanelData.cs and its neighbours use them; callers
/// cast them to and from int. MSG_FIND_ONCLICK is the C2S_ButtonClick talk 300 of "GameActivity"
/// (SevenDayInvestPanelData.cs, InvestmentAwardItemData.cs); nothing gives the guild rebate ids,
/// which keep the order they are first met in.
/// </summary>
public enum CommonActivityMsgID
{
	MSG_FIND_GUILDREBATE_GETPERSONAWARDS,
	MSG_FIND_GUILDREBATE_GETPANEL,
	MSG_FIND_PUSH_GUILDREBATE_REMAINTIME,
	MSG_FIND_GUILDREBATE_PERSONREBATERANK,
	MSG_FIND_GUILDREBATE_GUILDREBATERANK,
	MSG_FIND_ONCLICK = 300
}
