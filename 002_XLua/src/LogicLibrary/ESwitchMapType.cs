/// <summary>
/// Values of ESwitchMapType as FuBenWinLogic.cs and its neighbours use them; callers cast them to
/// and from int. SMT_NORMAL is 1, as JingJiWinPanelView.cs and BattleFieldReportView.cs leave with
/// Fly("any", 0, 0, 1).
/// </summary>
public enum ESwitchMapType
{
	SMT_NORMAL = 1
}
