namespace SystemOpenDef
{
	/// <summary>
	/// Values of SystemOpenDef.eSysOpenType as BlockbusterPanelView.cs and its neighbours use them;
	/// callers cast them to and from int. Nothing in the client gives the numbers, so members keep the
	/// order they are first met in.
	/// </summary>
	public enum eSysOpenType
	{
		eSysOpen_CampWarBlockbuster,
		eSysOpen_DomainWarBlockbuster,
		eSysOpen_GuildWar,
		eSysOpen_CampWar
	}
}
