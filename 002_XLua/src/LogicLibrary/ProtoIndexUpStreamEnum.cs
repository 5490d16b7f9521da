/// <summary>
/// Values of ProtoIndexUpStreamEnum as GodSkillPanelLogic.cs and its neighbours use them; callers
/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
/// they are first met in.
/// </summary>
public enum ProtoIndexUpStreamEnum
{
	Msg_C2S_God_Notify_GetAll,
	Msg_C2S_God_Notify_practice,
	C2S_GodSkill_Appearance_Upgrade,
	C2S_GodSkill_Appearance_Wear,
	Msg_C2S_God_Notify_LearnPassivekill,
	Msg_C2S_GetGodNotice,
	Msg_C2S_EnterNotifyCopy,
	Msg_C2S_God_Notify_Break
}
