/// <summary>
/// Values of Daily as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to and from
/// int. Nothing in the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum Daily
{
	Msg_250_S_C_DailyPanelInfo,
	Msg_250_S_C_DailyPanelInfo_Guan_Yu,
	Msg_250_S_C_DailyPanelInfo_Some_Activity
}
