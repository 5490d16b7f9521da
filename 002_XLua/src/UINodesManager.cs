/// <summary>
/// Holder of the UINodesManager.* types the callers name; only these nested types are used.
/// </summary>
public class UINodesManager
{
	/// <summary>
	/// Id of the message that builds a panel's shared background; it carries a PubBgPrefabParam, like
	/// the literal senders of 100202.
	/// </summary>
	public const int BUILDPANELBG = 100202;

	/// <summary>
	/// Values of UINodesManager.EPubHelpType as InnateSkillPanelData.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum EPubHelpType
	{
		EHT_CHARACTER_INNATESKILL
	}

	/// <summary>
	/// Values of UINodesManager.EUIPT as InnateSkillPanelData.cs and its neighbours use them. Nothing
	/// in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum EUIPT
	{
		ECP_INNATE_SKILL_CHALLENGE
	}
}
