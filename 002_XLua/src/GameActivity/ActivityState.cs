namespace GameActivity
{
	/// <summary>
	/// Values of GameActivity.ActivityState as SevenDayInvestPanelData.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public static class ActivityState
	{
		public const int activityStateMoney = 0;
	}
}
