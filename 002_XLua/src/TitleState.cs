/// <summary>
/// Values of TitleState as TitleData.cs and its neighbours use them; callers cast them to and from
/// int. Nothing in the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum TitleState
{
	NONE,
	ACTIVE,
	ON_USE,
	UNUSED
}
