/// <summary>
/// Which country's copy of a map or NPC auto-routing heads for. None (0) is what an unparsed type in
/// a route link gives; nothing gives the other numbers, so they keep the order DisplayMap first names
/// them in.
/// </summary>
public enum FindCountryType
{
	None = 0,
	TargetCountry,
	SameCountry,
	EnermyCountry
}
