/// <summary>
/// Values of WindowID as XiaKeBgPanelView.cs and its neighbours use them; callers cast them to and
/// from int. Nothing in the client gives the numbers, so members keep the order they are first met
/// in.
/// </summary>
public enum WindowID
{
	WindowID_XiaKe,
	WindowID_XiaKeZhaoMu,
	WindowID_Activity,
	WindowID_ProperService,
	WINDOWID_HOUSEPET,
	WINDOW_ID_ISLANDMAIN
}
