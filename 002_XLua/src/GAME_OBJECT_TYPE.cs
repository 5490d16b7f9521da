/// <summary>
/// Values of GAME_OBJECT_TYPE as UtilPlayer3DHelper.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum GAME_OBJECT_TYPE
{
	OT_MONSTER,
	OT_NPC,
	OT_TRANSPORT,
	OT_OFFLINE_HANGUP,
	OT_PLANT
}
