/// <summary>
/// Values of E_Boss_Attention_Type as WorldBossPanelView.cs and its neighbours use them; callers
/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
/// they are first met in.
/// </summary>
public enum E_Boss_Attention_Type
{
	_E_BAT_WorldBoss
}
