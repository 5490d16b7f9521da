/// <summary>
/// Values of E_Boss_Action_Type as WorldBossPanelView.cs and its neighbours use them. Nothing in
/// the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum E_Boss_Action_Type
{
	E_BAT_Attention,
	E_BAT_Cancel
}
