/// <summary>
/// Values of DisplayEquipType as YabiaoChangePanelView.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum DisplayEquipType
{
	Fashion_Ride,
	Model_Ride,
	impressTitle,
	NormalSkin,
	Bride
}
