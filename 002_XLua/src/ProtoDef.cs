/// <summary>
/// Ids JiJin.cs passes through MsgDispatch as ProtoDef. Members whose handler another listener
/// registers under a literal id have that id (NPC_TALK_WINDOW 704); OP_ADD_FRIEND is
/// LocalMsgType.ADDFRIEND 100023, sent like its literal senders.
/// </summary>
public enum ProtoDef
{
	NPC_TALK_WINDOW = 704,
	OP_ADD_FRIEND = 100023
}
