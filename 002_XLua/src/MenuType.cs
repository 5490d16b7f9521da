/// <summary>
/// Ids InterClient.Requests.cs passes through MsgDispatch as MenuType. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2212000, above every id in
/// use; no file sends or hears them under another number. MenuType_ConfirmBox is 100095: sent with a
/// TipParam, like every literal sender of 100095.
/// </summary>
public static class MenuType
{
	public const int MenuType_ConfirmBox = 100095;
}
