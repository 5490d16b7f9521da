/// <summary>
/// Values of AttentionType as GodPowerBossPanelView.cs and its neighbours use them; callers cast
/// them to and from int. GodPower is 7, the god power boss code of NewBossViewData.lua.cs; the other
/// boss panels send their own codes (1, 2, 3, 5, 6) with the same follow requests.
/// </summary>
public enum AttentionType
{
	GodPower = 7
}
