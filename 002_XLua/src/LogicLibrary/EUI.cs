/// <summary>
/// Values of EUI as GuildWarPanelLogic.cs and its neighbours use them; callers cast them to and from
/// int. FortuneBonusPopPanel is system 992, the reward popup the other files open with the same
/// "rewards", "time" and "otherTip" keys (AnswerPanelData.cs, ExperiencePanelLogic.cs).
/// </summary>
public enum EUI
{
	FortuneBonusPopPanel = 992
}
