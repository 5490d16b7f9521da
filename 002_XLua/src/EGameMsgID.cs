/// <summary>
/// Ids guildShopItemData.cs passes through MsgDispatch as EGameMsgID. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2230000, above every id in
/// use; no file sends or hears them under another number. ItemTipMessageBox is 100095: sent with a
/// TipParam, like every literal sender of 100095.
/// </summary>
public static class EGameMsgID
{
	public const int ItemTipMessageBox = 100095;
}
