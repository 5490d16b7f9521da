namespace hero
{
	/// <summary>
	/// Values of hero.EnumHeroInfluence as XiaKePanelView.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum EnumHeroInfluence
	{
		HINFLUENCE_SHANGWEI,
		HINFLUENCE_SXUHU,
		HINFLUENCE_WUDAI,
		HINFLUENCE_MENGQI
	}
}
