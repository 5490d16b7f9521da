namespace trump
{
	/// <summary>
	/// Talk ids of the normal shen bing window (MSG_normal_SHenBing) as InterClient.TranslateMsg.cs routes
	/// them; callers cast them to int. Nothing in the client gives the numbers. That switch also
	/// takes innate_skill.eMsgType.MSG_S2C_ALL_INNATE_SKILL_INFO (1) and a bare 2, and its talk ids
	/// must not collide, so these keep the order they are first met in, numbered on from 3, past
	/// the largest other label of that switch.
	/// </summary>
	public enum Message
	{
		Msg_S_C_To_Client_Trump_Zhenshen_Result = 3,
		Msg_S_C_To_Client_Trump_Auto_State,
		Msg_S_C_To_Client_Normal_Shenbing_Default_Info_
	}
}
