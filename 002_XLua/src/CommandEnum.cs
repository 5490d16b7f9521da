/// <summary>
/// Ids dragonBagItemView.cs passes through MsgDispatch as CommandEnum. Where nothing gives a
/// number, members keep the order they are first met in, numbered upward from 2223000, above every
/// id in use; no file sends or hears them under another number. ShowNormalTips is 100095: sent with a
/// TipParam, like every literal sender of 100095.
/// </summary>
public static class CommandEnum
{
	public const int ShowNormalTips = 100095;
}
