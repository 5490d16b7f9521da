/// <summary>
/// Values of GodSkillMessage as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to
/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
/// met in.
/// </summary>
public enum GodSkillMessage
{
	S2C_AllGodSkillDataResult,
	S2C_UpgradeGodSkillResult,
	S2C_NotifyAdvancePanelShow,
	S2C_NotifySkillBarActive,
	S2C_UpdateAutoUpgradeState,
	S2C_UpdateAppearType
}
