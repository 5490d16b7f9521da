/// <summary>
/// Values of EnumRedPointType as MountWashPanelView.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class EnumRedPointType
{
	public const int MountUpItem = 0;
}
