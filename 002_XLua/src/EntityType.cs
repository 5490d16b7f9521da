/// <summary>
/// Values of EntityType as SceneUIManager.cs and its neighbours use them; callers cast them to and
/// from int. SceneUIManager compares them with "objectType", the ghost type (DisplayMap.cs,
/// GameMsgReceive.cs): 502 a monster, 500 an npc; nothing gives the others, which keep the order
/// they are first met in.
/// </summary>
public enum EntityType
{
	StepDialog_PreviewIcon,
	Character,
	Monster,
	ENTITY_TYPE_MONSTER = 502,
	ENTITY_TYPE_NPC = 500
}
