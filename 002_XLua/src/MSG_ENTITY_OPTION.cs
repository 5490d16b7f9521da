/// <summary>
/// Values of MSG_ENTITY_OPTION as StoryManager.cs and its neighbours use them; callers cast them to
/// and from int. Nothing in the client gives the numbers, so members keep the order they are first
/// met in.
/// </summary>
public enum MSG_ENTITY_OPTION
{
	ENTITY_OPTION_FEMALE_WARRIOR,
	ENTITY_OPTION_FEMALE_MAGE
}
