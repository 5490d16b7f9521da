/// <summary>
/// Values of MSG_MRPG_ACTION as WinLookingForPanelView.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum MSG_MRPG_ACTION
{
	MRPG_RESOURCE_C_OPEN_PANEL,
	MRPG_RESOURCE_RESTORE_ALL
}
