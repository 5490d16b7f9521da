/// <summary>
/// Values of eBasicAttributeType as LittleChatPanelData.cs and its neighbours use them. Nothing in
/// the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum eBasicAttributeType
{
	eBAT_COOL_DOWN
}
