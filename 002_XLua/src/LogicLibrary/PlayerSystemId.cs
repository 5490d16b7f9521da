/// <summary>
/// Values of PlayerSystemId as PubItemInitLogic.cs and its neighbours use them; callers cast them
/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
/// first met in.
/// </summary>
public enum PlayerSystemId
{
	WING,
	HORSE,
	AT_FAZHEN,
	FOOTPRINT,
	AT_JADE,
	CLOAK,
	AT_TRUMP
}
