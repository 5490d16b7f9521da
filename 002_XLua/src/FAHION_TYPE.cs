/// <summary>
/// Fashion kind as the chat-frame panel passes it to the fashion list and the server. The panel
/// finds its list items by this number, so it equals FashionSysType.LIAOTIANKUANG.
/// </summary>
public enum FAHION_TYPE
{
	FASHION_TYPE_CLOTHES = 5
}
