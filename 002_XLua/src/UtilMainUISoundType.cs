/// <summary>
/// Chat channel picked in the small chat panel; stored in PlayerPrefs and parsed from the channel
/// button names as an int. Nothing gives the numbers, so members keep the order of
/// LittleChatPanelData's switch.
/// </summary>
public enum UtilMainUISoundType
{
	World,
	GroupCountries,
	Country,
	Guild,
	Team,
	Near
}
