/// <summary>
/// Ids MountSkillPanelView.cs passes through MsgDispatch as EnumViewEvent. Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2231000, above every id
/// in use; no file sends or hears them under another number.
/// OPEN_TIP_VIEW is 100095: sent with a TipParam, like every literal sender of 100095.
/// </summary>
public static class EnumViewEvent
{
	public const int OPEN_TIP_VIEW = 100095;
}
