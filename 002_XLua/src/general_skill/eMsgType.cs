namespace general_skill
{
	/// <summary>
	/// Talk ids of the skill (MSG_TYPE_SKILL) window as InterClient.TranslateMsg.cs routes them; callers cast
	/// them to int. Nothing in the client gives the numbers, so members keep the order they are
	/// first met in.
	/// </summary>
	public enum eMsgType
	{
		S2C_Update_Practice_Skill_,
		S2C_Update_XueXi_General_Skill_,
		S2C_Update_Forget_General_Skill_,
		S2C_Update_XiDian_General_Skill_,
		S2C_Update_Skill_Lan_
	}
}
