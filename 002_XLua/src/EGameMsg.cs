/// <summary>
/// Ids BorderFightPanelView.cs passes through MsgDispatch as EGameMsg. Members whose handler
/// another listener registers under a literal id have that id (MSG_CS 219). Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2008000, above every id
/// in use; no file sends or hears them under another number.
/// MSG_ShowNoticeTip is 100095: sent with a TipParam, like every literal sender of 100095.
/// </summary>
public enum EGameMsg
{
	MSG_CS = 219,
	MSG_ShowNoticeTip = 100095
}
