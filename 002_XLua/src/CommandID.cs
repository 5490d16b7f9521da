/// <summary>
/// Ids InterClient.9.cs passes through MsgDispatch as CommandID. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2010000, above every id in
/// use, so they cannot collide with another message.
/// </summary>
public enum CommandID
{
	C_S_DELET_EMAIL = 2010000,
	S_C_PLAYER_END = 2010001,
	S_C_CHANGE_NAME = 2010002,
	C_S_SELF_PLAYER_CHAT_MSG_RES = 2010003,
	S_C_PLAYER_CHAT_MSG = 2010004,
	VIEW_OPEN_PUB_BG = 2010005
}
