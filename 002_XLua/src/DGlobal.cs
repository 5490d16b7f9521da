/// <summary>
/// Ids ShopMiddleItemView.cs passes through MsgDispatch as DGlobal. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2210000, above every id in
/// use; no file sends or hears them under another number. MSG_COMMON_TIP_DATA is 100017: sent with a
/// UITextureParam, like the literal senders of 100017.
/// </summary>
public static class DGlobal
{
	public const int MSG_COMMON_TIP_DATA = 100017;
	public const int MSG_BUYTIPS_DATA = 2210001;
}
