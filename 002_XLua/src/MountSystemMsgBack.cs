/// <summary>
/// Values of MountSystemMsgBack as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them
/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
/// first met in.
/// </summary>
public enum MountSystemMsgBack
{
	MSG_S_C_MyMountInfo,
	MSG_S_C_RespondButtonInfo,
	MSG_S_C_AdvanceUp,
	MSG_S_C_RespondAdvanceUp,
	MSG_S_C_SkillLearnResultInfo,
	MSG_S_C_BloodUp,
	MSG_S_C_RespondBloodUp,
	MSG_S_C_BloodBreakResultInfo,
	MSG_S_C_BloodSetMainInfo,
	MSG_S_C_WashInfo,
	MSG_S_C_WashtResultInfo,
	MSG_S_C_SaveWashResultInfo,
	MSG_S_C_RenameResultInfo,
	MSG_S_C_CancelSaveWashInfo,
	MSG_S_C_ExtraWahsAndAdvance,
	MSG_S_C_BloodChange
}
