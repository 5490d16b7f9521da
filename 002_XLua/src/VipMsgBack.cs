/// <summary>
/// Values of VipMsgBack as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to and
/// from int. Nothing in the client gives the numbers, so members keep the order they are first met
/// in.
/// </summary>
public enum VipMsgBack
{
	MSG_S_C_VIPINFOLIST,
	MSG_S_C_ADDJBINFO,
	MSG_S_C_PRIVILEGE_UPDATE
}
