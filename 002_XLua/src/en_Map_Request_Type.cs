/// <summary>
/// Values of en_Map_Request_Type as InterClient.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class en_Map_Request_Type
{
	public const int eChatRequest = 0;
	public const int eMapChatRequest = 1;
	public const int ePrivateChatRequest = 2;
	public const int eGMChatRequest = 3;
	public const int eWorldChatRequest = 4;
	public const int eCountryChatRequest = 5;
	public const int eCountryAllyChatRequest = 6;
	public const int eHornChatRequest = 7;
	public const int eGuildChatRequest = 8;
	public const int eTurnRequest = 9;
	public const int eHpomRequest = 10;
	public const int eFlyRequest = 11;
	public const int eSkillRequest = 12;
	public const int eLeapRequest = 13;
}
