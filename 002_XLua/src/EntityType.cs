/// <summary>
/// Values of EntityType as SceneUIManager.cs and its neighbours use them; callers cast them to and
/// from int. SceneUIManager compares them with "objectType", the ghost type (DisplayMap.cs,
/// GameMsgReceive.cs): 502 a monster, 500 an npc. StepDialog_PreviewIcon is the model id 3001,
/// UI3DModelMgr.UISystemUID's NewFunctionPreviewSystem1 (FunctionPreviewItemData.cs takes the 3002
/// one); nothing gives the tab filters, which follow (0 is the tab for all).
/// </summary>
public enum EntityType
{
	ENTITY_TYPE_MONSTER = 502,
	ENTITY_TYPE_NPC = 500,
	StepDialog_PreviewIcon = 3001,
	Character,
	Monster
}
