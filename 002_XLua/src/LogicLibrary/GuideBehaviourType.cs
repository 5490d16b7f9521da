/// <summary>
/// Values of GuideBehaviourType as ArenaPanelLogic.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class GuideBehaviourType
{
	public const int DirectNext = 0;
}
