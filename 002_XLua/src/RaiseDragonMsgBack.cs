/// <summary>
/// Values of RaiseDragonMsgBack as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them
/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
/// first met in.
/// </summary>
public enum RaiseDragonMsgBack
{
	MSG_S_C_CulturePanel,
	MSG_S_C_RespondCulture,
	MSG_S_C_RespnondCultureFail,
	MSG_S_C_Wash_Open_Panel,
	MSG_S_C_Respond_Wash,
	MSG_S_C_HuanHua_Result,
	MSG_S_C_UpGradePanel,
	MSG_S_C_RespondUpGrade,
	MSG_S_C_RespondActive
}
