/// <summary>
/// Values of SkillType as FlyShoeButton.cs and its neighbours use them. Nothing in the client gives
/// the numbers, so members keep the order they are first met in.
/// </summary>
public static class SkillType
{
	public const int ST_FLY = 0;
}
