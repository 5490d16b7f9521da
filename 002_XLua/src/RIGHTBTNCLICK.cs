/// <summary>
/// Values of RIGHTBTNCLICK as ProperServicePanelData.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum RIGHTBTNCLICK
{
	RIGHT_CODE_RECHARGE
}
