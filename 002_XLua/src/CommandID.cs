/// <summary>
/// Ids InterClient.SendReceive.cs passes through MsgDispatch or writes on the wire as CommandID.
/// C_S_DELET_EMAIL is InterMsg.InterProtocol.C_S_Delete_Mail; S_C_CHANGE_NAME is
/// InterProtocol.S_C_ChangeName, the id the name-change listeners hear; VIEW_OPEN_PUB_BG is the
/// id every other sender of a PubBgPrefabParam uses; the two chat messages are the keys that
/// InterClient's dispatch hands S_C_GetChatMsg, InterProtocol.S_C_Cross_Server_Horn_Chat (the reply
/// to the sender's own line) and S_C_Cross_Server_Horn_Chat_Ntfy (a line with its sender's role).
/// Where nothing gives a number, a member takes its place in the declaration (S_C_PLAYER_END, the
/// two-byte end tag read after each message, has to fit in a short).
/// </summary>
public enum CommandID
{
	C_S_DELET_EMAIL = 1002,
	S_C_PLAYER_END = 1,
	S_C_CHANGE_NAME = 132,
	C_S_SELF_PLAYER_CHAT_MSG_RES = 623,
	S_C_PLAYER_CHAT_MSG = 624,
	VIEW_OPEN_PUB_BG = 100202
}
