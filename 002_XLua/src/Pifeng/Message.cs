namespace Pifeng
{
	/// <summary>
	/// Values of Pifeng.Message as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them to
	/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
	/// met in.
	/// </summary>
	public enum Message
	{
		Msg_S_C_MainInfo,
		Msg_S_C_MedicalResult,
		Msg_S_C_SetMainRe,
		Msg_S_C_AutoState,
		Msg_S_C_RightPanel,
		Msg_S_C_Appearance,
		Msg_S_C_SkillInfo,
		Msg_S_C_RedPointInfo
	}
}
