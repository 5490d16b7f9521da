/// <summary>
/// Values of GAME_OBJECT_TYPE as UtilPlayer3DHelper.cs and its neighbours use them; callers cast
/// them to and from int. They are compared with mObjectType, the ghost type: 500 an npc, 502 a
/// monster, 507 the plant that is gathered (GameMsgReceive.cs HandleTypePlant, IgnitionLoadingView.cs);
/// nothing gives the others, which keep the order they are first met in.
/// </summary>
public enum GAME_OBJECT_TYPE
{
	OT_TRANSPORT,
	OT_OFFLINE_HANGUP,
	OT_MONSTER = 502,
	OT_NPC = 500,
	OT_PLANT = 507
}
