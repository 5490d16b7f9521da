namespace innate_skill
{
	/// <summary>
	/// Talk ids of the innate skill window (MSG_TYPE_INNATE_SKILL) as InterClient.TranslateMsg.cs routes them;
	/// callers cast them to int. The MSG_normal_SHenBing switch reuses
	/// MSG_S2C_ALL_INNATE_SKILL_INFO as its first talk id (the system data) and follows it with a
	/// bare 2 (the medical info), so it is 1. Nothing gives MSG_S2C_UP_GRADE_RESULT; it follows in
	/// the order it is first met in.
	/// </summary>
	public enum eMsgType
	{
		MSG_S2C_ALL_INNATE_SKILL_INFO = 1,
		MSG_S2C_UP_GRADE_RESULT
	}
}
