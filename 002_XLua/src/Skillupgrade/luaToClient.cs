namespace Skillupgrade
{
	/// <summary>
	/// Values of Skillupgrade.luaToClient as RotaryContrillerView.cs and its neighbours use them.
	/// RES_QUICK_POS_CHANGE is the "SkillUpgrade" talk 104 that DargLanSkill.cs sends
	/// c_s_change_skill_quickPos with.
	/// </summary>
	public enum luaToClient
	{
		RES_QUICK_POS_CHANGE = 104
	}
}
