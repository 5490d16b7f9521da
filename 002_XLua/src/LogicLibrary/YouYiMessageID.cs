/// <summary>
/// Ids RunBusinessTaskPanelLogic.cs passes through MsgDispatch as YouYiMessageID. Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2232000, above every id
/// in use; no file sends or hears them under another number.
/// MessageCommonShowTip is 100095: sent with a TipParam, like every literal sender of 100095.
/// </summary>
public static class YouYiMessageID
{
	public const int MessageCommonShowTip = 100095;
}
