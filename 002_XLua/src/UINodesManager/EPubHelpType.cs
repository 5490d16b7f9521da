namespace UINodesManager
{
	/// <summary>
	/// Values of UINodesManager.EPubHelpType as InnateSkillPanelData.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum EPubHelpType
	{
		EHT_CHARACTER_INNATESKILL
	}
}
