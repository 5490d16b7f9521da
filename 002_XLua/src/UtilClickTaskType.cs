/// <summary>
/// Kind of task the mini task panel should click first. Nothing gives the numbers, so members keep
/// the order of MiniTaskControllerData.ClickFirstTask's switch.
/// </summary>
public enum UtilClickTaskType
{
	Main,
	Reward,
	Guild,
	Border,
	Branch,
	Yabiao,
	Pig,
	Daily
}
