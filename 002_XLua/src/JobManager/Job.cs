namespace JobManager
{
	/// <summary>
	/// Values of JobManager.Job as SelectRolePanelView.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum Job
	{
		BingFengYongZhe1,
		ShenBingYongZhe2,
		HunDunJianLing3,
		SheJiYuGui4,
		JueDiMoZhu5,
		ZhanZhengWeiShi6
	}
}
