/// <summary>
/// Values of UIDefine as NpcTalkPanelLogic.cs and its neighbours use them. Nothing in the client
/// gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum UIDefine
{
	NPCDIALOG,
	NPCDIALOG2,
	ACT_GONGCHENGLUEDI,
	UI_TEAM_OTHER_PANEL
}
