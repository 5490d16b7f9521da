/// <summary>
/// Chat channel of a message, as the server's message type number (ChatItemParam.itemType).
/// 0 to 5, 9 and 10 follow the numbered cases in ChatItemData; 6 is the system message and 7 the
/// horn (speaker) message, as ChatMessage and InterClient set them. None means no channel chosen.
/// </summary>
public enum NewChatType
{
	None = -1,
	Normal = 0,
	WORLD = 1,
	GUILD = 2,
	TEAM = 3,
	FUJIN = 4,
	ZHUBO = 5,
	SYSTEM = 6,
	HORN = 7,
	Country = 9,
	CountryAlly = 10
}
