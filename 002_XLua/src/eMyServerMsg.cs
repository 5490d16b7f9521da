/// <summary>
/// Values of eMyServerMsg as BTNewPlayerPanelData.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum eMyServerMsg
{
	MSG_NEWHAND_GUIDE_FINISH
}
