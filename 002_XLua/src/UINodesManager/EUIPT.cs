namespace UINodesManager
{
	/// <summary>
	/// Values of UINodesManager.EUIPT as InnateSkillPanelData.cs and its neighbours use them. Nothing
	/// in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum EUIPT
	{
		ECP_INNATE_SKILL_CHALLENGE
	}
}
