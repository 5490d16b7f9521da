/// <summary>
/// Values of OBJSTYLE as Player3DMain.cs and its neighbours use them; callers cast them to and from
/// int. Nothing in the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum OBJSTYLE
{
	OBJSTYLE_MONSTER,
	OBJSTYLE_PLAYER,
	OBJSTYLE_NPC,
	OBJSTYLE_SERVERNPC
}
