namespace Country
{
	/// <summary>
	/// Values of Country.CountryState as NationItemData.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum CountryState
	{
		enStateNone,
		enStateNormal,
		enStateStrong,
		enStateSuper
	}
}
