/// <summary>
/// Empty model class for the match screen; it declares no members.
/// </summary>
public class MatchPanelLogic : ModelBase
{
}
