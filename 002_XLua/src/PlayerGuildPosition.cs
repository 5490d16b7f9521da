/// <summary>
/// Values of PlayerGuildPosition as GuildRebatePanelData.cs and its neighbours use them; callers
/// cast them to and from int. Chairman is guild title 213, the one title that may disband the guild
/// or declare war (GuildMemberPanelView.cs, CityInfoPanelView.cs).
/// </summary>
public enum PlayerGuildPosition
{
	Chairman = 213
}
