// Stand-in for NGUI's UIPopupList: a drop-down list; only its legacy event type is named by the program's script
// bridges.

public class UIPopupList : UIWidgetContainer
{
	public delegate void LegacyEvent(string val);
}
