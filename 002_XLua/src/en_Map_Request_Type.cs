/// <summary>
/// Request ids of the map and chat requests InterClient.cs sends (innerMsgBase is 0, so the value
/// is the id on the wire), as InterMsg.InterProtocol numbers the same requests: NormalChat
/// cReqNormalChat, MapChat cReqMapChat, the private, GM, world, country, ally, horn and guild
/// chats their own cReq... ids, Turn cReqTurn, freshHPMP cReqFreshHPMP, Fly cReqFly, UseSkill
/// cReqUseSkill and UseLeap C_S_TriggerJump (its reply, 128, carries the same start, end and type).
/// </summary>
public static class en_Map_Request_Type
{
	public const int eChatRequest = 613;
	public const int eMapChatRequest = 601;
	public const int ePrivateChatRequest = 604;
	public const int eGMChatRequest = 626;
	public const int eWorldChatRequest = 619;
	public const int eCountryChatRequest = 627;
	public const int eCountryAllyChatRequest = 630;
	public const int eHornChatRequest = 616;
	public const int eGuildChatRequest = 607;
	public const int eTurnRequest = 104;
	public const int eHpomRequest = 116;
	public const int eFlyRequest = 197;
	public const int eSkillRequest = 109;
	public const int eLeapRequest = 127;
}
