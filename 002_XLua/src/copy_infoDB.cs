/// <summary>
/// The ids NpcTalkPanelLogic reads from the copy table: the panel the two king characters open
/// instead of the talk panel, and those two characters' npc ids. Nothing in the client gives the
/// numbers, so they keep declaration order.
/// </summary>
public class copy_infoDB
{
	public enum PublicId
	{
		COUNTRY_KING,
	}

	public enum CountryId
	{
		LightKing,
		DarkKing,
	}
}
