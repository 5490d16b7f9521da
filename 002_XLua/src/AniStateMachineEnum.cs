/// <summary>
/// Groups two index enums for animation states: attack and skill slots, and jump-flying variants.
/// </summary>
public class AniStateMachineEnum
{
	public enum AniStateSkillIndex
	{
		Default,
		Attack1,
		Attack2,
		Attack3,
		Attack4,
		Skill1,
		Skill2,
		Skill3,
		Skill4,
		Skill5,
		Skill6,
		Skill7,
		Skill8
	}

	public enum AniStateJumpFlyingIndex
	{
		Default,
		JumpFlying1,
		JumpFlying2
	}
}
