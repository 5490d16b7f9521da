/// <summary>
/// Values of PetSystemMsgBack as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to
/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
/// met in.
/// </summary>
public enum PetSystemMsgBack
{
	MSG_S_C_OPEN_INFO,
	MSG_S_C_ACTIVE_INFO,
	MSG_S_C_LVUP_INFO,
	MSG_S_C_STARUP_INFO,
	MSG_S_C_WASH_INFO,
	MSG_S_C_SAVE_WASH_INFO,
	MSG_S_C_PET_STATE
}
