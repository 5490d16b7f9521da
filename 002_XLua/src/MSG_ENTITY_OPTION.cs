/// <summary>
/// Values of MSG_ENTITY_OPTION as StoryManager.cs and its neighbours use them; callers cast them to
/// and from int. Each member has the gender number that StoryManager.SetBindingObjs matches it with
/// in a track name ("_200", "_201").
/// </summary>
public enum MSG_ENTITY_OPTION
{
	ENTITY_OPTION_FEMALE_WARRIOR = 200,
	ENTITY_OPTION_FEMALE_MAGE = 201
}
