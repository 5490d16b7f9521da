/// <summary>
/// Holds the group, team, owner-country id and ally-country flag, all set together by the
/// constructor.
/// </summary>
public class MapItemOwner
{
    public int _groupId;
    public int _teamId;
    public int _ownerCountryId;
    public int _allyCountryFlag;

    public MapItemOwner(int groupId, int teamId, int countryId, int allyCountryFlag)
    {
        _groupId = groupId;
        _teamId = teamId;
        _ownerCountryId = countryId;
        _allyCountryFlag = allyCountryFlag;
    }
}
