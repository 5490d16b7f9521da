namespace NpcContentSpace
{
	/// <summary>
	/// Values of NpcContentSpace.eNpcContent as LittleChatPanelData.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum eNpcContent
	{
		eNpcContent_ScorezBar
	}
}
