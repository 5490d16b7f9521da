/// <summary>
/// Ids HookController.cs passes through MsgDispatch as CommTipMsgEnum. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2221000, above every
/// id in use; no file sends or hears them under another number. BattleTip is 100095: sent with a
/// TipParam, like every literal sender of 100095.
/// </summary>
public static class CommTipMsgEnum
{
	public const int BattleTip = 100095;
}
