/// <summary>
/// Ids HookController.cs passes through MsgDispatch as CommonMsgEnum. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2220000, above every id in
/// use; no file sends or hears them under another number.
/// </summary>
public static class CommonMsgEnum
{
	public const int FightStateChanged = 2220000;
	public const int ChangeHkStatus = 100217;
}
