/// <summary>
/// Ids NewPlayerTipsData.cs passes through MsgDispatch as MsgId. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2214000, above every id in
/// use; no file sends or hears them under another number.
/// </summary>
public static class MsgId
{
	public const int ClearQueue = 2214000;
	public const int ClickUI = 2214001;
}
