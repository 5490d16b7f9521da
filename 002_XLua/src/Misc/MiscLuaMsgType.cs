namespace Misc
{
	/// <summary>
	/// Values of Misc.MiscLuaMsgType as DawanjiaPanelView.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum MiscLuaMsgType
	{
		get_dawanjia_award,
		get_weiduandenglu_award
	}
}
