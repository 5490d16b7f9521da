namespace Game
{
	/// <summary>
	/// Values of Game.GAME_OBJECT_TYPE as UtilPlayer3DHelper.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum GAME_OBJECT_TYPE
	{
		OT_NPC,
		OT_MONSTER,
		OT_PLAYER,
		OT_TRANSPORT,
		OT_OFFLINE_HANGUP,
		OT_PLANT,
		OT_CLONE
	}
}
