namespace CharacterExFieldDef
{
	/// <summary>
	/// Values of CharacterExFieldDef.BATTLE_STATE as Player3DMain.cs and its neighbours use them;
	/// callers cast them to and from int. IN_BATTLE is 1, as the other files compare mBattleState
	/// (HookController.cs, SkillUtil.cs).
	/// </summary>
	public enum BATTLE_STATE
	{
		IN_BATTLE = 1
	}
}
