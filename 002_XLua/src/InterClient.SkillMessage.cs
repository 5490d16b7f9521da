public partial class InterClient
{
	/// <summary>
	/// Lua message ids of the skill-upgrade module. Only ADD_SKILLRETURNPONIT is named and nothing
	/// gives its number, so it keeps declaration order.
	/// </summary>
	public enum SkillMessage
	{
		ADD_SKILLRETURNPONIT
	}
}
