namespace GuildDomainWar
{
	/// <summary>
	/// Values of GuildDomainWar.eMessageType as BpActivetyItemView.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum eMessageType
	{
		EntryGuildWar
	}
}
