/// <summary>
/// Values of GhostType as GameMsgReceive.cs and its neighbours use them; callers cast them to and
/// from int. TYPE_PET is the pet's ghost type 504, as Player3DTextManager.cs compares the attacker
/// type.
/// </summary>
public enum GhostType
{
	TYPE_PET = 504
}
