/// <summary>
/// Values of E_Boss_Attention_Type as WorldBossPanelView.cs and its neighbours use them; callers
/// cast them to and from int. The world boss follow type is 1, as WorldBossPanelData.cs sends it.
/// </summary>
public enum E_Boss_Attention_Type
{
	_E_BAT_WorldBoss = 1
}
