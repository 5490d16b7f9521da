/// <summary>
/// Holder of the SettingView.* types the callers name; only these nested types are used.
/// </summary>
public class SettingView
{
	/// <summary>
	/// Values of SettingView.PageType as QuickSellLogic.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum PageType
	{
		DecomposeSetting
	}
}
