/// <summary>
/// Values of E_Boss_Attention_State as WorldBossPanelView.cs and its neighbours use them. Nothing
/// in the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum E_Boss_Attention_State
{
	E_BAT_OPEN
}
