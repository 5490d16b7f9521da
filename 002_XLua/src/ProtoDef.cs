/// <summary>
/// Ids JiJin.cs passes through MsgDispatch as ProtoDef. Members whose handler another listener
/// registers under a literal id have that id (NPC_TALK_WINDOW 704). Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2023000, above every id in
/// use, so they cannot collide with another message.
/// </summary>
public enum ProtoDef
{
	NPC_TALK_WINDOW = 704,
	OP_ADD_FRIEND = 100023
}
