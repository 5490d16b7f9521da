/// <summary>
/// Values of SKILL_TYPE as ShenJiangSkillItemView.cs and its neighbours use them; callers cast them
/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
/// first met in.
/// </summary>
public enum SKILL_TYPE
{
	BATTLE_SKILL,
	GOLD_GODSKILL_CONST
}
