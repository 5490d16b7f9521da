namespace GameActivity
{
	/// <summary>
	/// Values of GameActivity.ReActivityState as HuoDongCtrlData.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public static class ReActivityState
	{
		public const int eGameActivityState_NotComplish = 0;
		public const int eGameActivityState_GotReward = 1;
		public const int eGameActivityState_WaitOpen = 2;
		public const int eGameActivityState_HistoryOpen = 3;
		public const int eGameActivityState_AllComplete = 4;
		public const int eGameActivityState_DeathOpen = 5;
		public const int eGameActivityState_ToPlayerOpen = 6;
		public const int eGameActivityState_Single = 7;
		public const int eGameActivityState_YetVoid = 8;
		public const int eGameActivityState_Single_Btn = 9;
		public const int eGameActivityState_Activate = 10;
		public const int eGameActivityState_Vip_purchase = 11;
		public const int eGameActivityState_gotopazhang = 12;
	}
}
