/// <summary>
/// Ids EquipBagView.cs passes through MsgDispatch as NotifyDef. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2218000, above every id in
/// use; no file sends or hears them under another number. COMMON_TIPS is 100095: sent with a TipParam,
/// like every literal sender of 100095.
/// </summary>
public static class NotifyDef
{
	public const int COMMON_TIPS = 100095;
}
