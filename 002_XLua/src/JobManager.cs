/// <summary>
/// Holder of the JobManager.* types the callers name; only these nested types are used.
/// </summary>
public class JobManager
{
	/// <summary>
	/// Values of JobManager.Job as SelectRolePanelView.cs and its neighbours use them. Each value is the
	/// job number its name ends with.
	/// </summary>
	public enum Job
	{
		BingFengYongZhe1 = 1,
		ShenBingYongZhe2 = 2,
		HunDunJianLing3 = 3,
		SheJiYuGui4 = 4,
		JueDiMoZhu5 = 5,
		ZhanZhengWeiShi6 = 6
	}
}
