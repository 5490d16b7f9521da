/// <summary>
/// Ids UIMsgReceive.2.cs passes through MsgDispatch as GuildMailProtoDefine. Members whose handler
/// another listener registers under a literal id have that id (SC_SYN 1005). Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2020000, above every id
/// in use, so they cannot collide with another message.
/// </summary>
public enum GuildMailProtoDefine
{
	SCNEW = 2020000,
	SC_SYN = 1005,
	CSON = 2020001,
	CSOF = 2020002
}
