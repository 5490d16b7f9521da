/// <summary>
/// Values of OBJSTYLE as Player3DMain.cs and its neighbours use them; callers cast them to and from
/// int. They are the ghost types that the other files compare mObjectType with: 500 an npc, 501 a
/// player, 502 a monster, 507 the npc-like objects tested together with 500 (RotaryButton.cs,
/// GameMsgReceive.cs).
/// </summary>
public enum OBJSTYLE
{
	OBJSTYLE_MONSTER = 502,
	OBJSTYLE_PLAYER = 501,
	OBJSTYLE_NPC = 500,
	OBJSTYLE_SERVERNPC = 507
}
