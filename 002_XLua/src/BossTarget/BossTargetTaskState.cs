namespace BossTarget
{
	/// <summary>
	/// Values of BossTarget.BossTargetTaskState as BossTargetPanelData.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum BossTargetTaskState
	{
		Get,
		Done,
		Canget
	}
}
