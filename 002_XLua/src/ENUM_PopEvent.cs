/// <summary>
/// Ids GuildTaskPanelView.cs passes through MsgDispatch as ENUM_PopEvent. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2217000, above every
/// id in use; no file sends or hears them under another number. ENUM_PopEvent_Tip is 100095: sent with a
/// TipParam, like every literal sender of 100095.
/// </summary>
public static class ENUM_PopEvent
{
	public const int ENUM_PopEvent_Tip = 100095;
}
