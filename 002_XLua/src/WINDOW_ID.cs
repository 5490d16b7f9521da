/// <summary>
/// Values of WINDOW_ID as MainPanelIconNotify.cs and its neighbours use them; callers cast them to
/// and from int. The marry system's Lua window is 102, as MarryProposeNotifyPanelDataView.cs checks
/// it; nothing gives the others, which keep the order they are first met in.
/// </summary>
public enum WINDOW_ID
{
	WINDOWS_ID_WD_MAP_GROUND,
	WINDOS_ID_SYSTEM_RED_PACKET,
	WINDOS_ID_FLOWERSYSTEM_DATA,
	WINDOS_ID_RESOURCERECOVER,
	WINDOS_ID_SUMMONSYSTEM_DATA,
	WINDOWS_ID_MARRY_SYSTEM_DATA = 102
}
