namespace OnLineReward
{
	/// <summary>
	/// Values of OnLineReward.SID as FuliPanelView.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum SID
	{
		NOTIFY_C_CLIENT_IS_NEEDSHOW_REWARD_NOTIFY
	}
}
