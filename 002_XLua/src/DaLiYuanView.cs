/// <summary>
/// Holder of the DaLiYuanView.* types the callers name; only these nested types are used.
/// </summary>
public class DaLiYuanView
{
	/// <summary>
	/// Values of DaLiYuanView.PageTyp as EquipDepotLogic.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum PageTyp
	{
		JinBi
	}
}
