/// <summary>
/// Which skill-book list SkillBookDate describes.
/// </summary>
public enum UtilBookType
{
	MountBlood,
	MountSkill
}
