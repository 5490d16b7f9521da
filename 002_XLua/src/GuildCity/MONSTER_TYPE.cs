namespace GuildCity
{
	/// <summary>
	/// Values of GuildCity.MONSTER_TYPE as GuildWarTopPanelData.cs and its neighbours use them; callers
	/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
	/// they are first met in.
	/// </summary>
	public enum MONSTER_TYPE
	{
		MONSTER_YELLOW,
		MONSTER_BLUE,
		MONSTER_RED
	}
}
