/// <summary>
/// Values of EntityType as SceneUIManager.cs and its neighbours use them; callers cast them to and
/// from int. Nothing in the client gives the numbers, so members keep the order they are first met
/// in.
/// </summary>
public enum EntityType
{
	ENTITY_TYPE_MONSTER,
	ENTITY_TYPE_NPC,
	StepDialog_PreviewIcon,
	Character,
	Monster
}
