/// <summary>
/// Values of GodWeaponSystemMsg as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them
/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
/// first met in.
/// </summary>
public enum GodWeaponSystemMsg
{
	MSG_S_C_GodWeaponInfo,
	MSG_S_C_GodWeaponLevelUp_Resule,
	MSG_S_C_GodUseNewState_Resule
}
