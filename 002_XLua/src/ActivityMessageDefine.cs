/// <summary>
/// Ids InvestmentLayoutData.cs passes through MsgDispatch as ActivityMessageDefine. Nothing gives
/// the others; they keep the order they are first met in, numbered upward from 2202000, above every
/// id in use; no file sends or hears them under another number.
/// </summary>
public static class ActivityMessageDefine
{
	public const int SERVER_REWARD_LVL_STATE = 2202000;
	public const int SERVER_REWARD_ETY_STATE = 2202001;
	public const int SERVER_REWARD_RUN_STATE = 2202002;
	public const int SERVER_REWARD_CHANGE = 2202003;
	public const int GameActivity = 2202004;
	public const int C2S_RequestLevelRewardList = 2202005;
	public const int C2S_RequestEquipTrainRewardList = 2202006;
	public const int C2S_RequestEquipCapcityRewardList = 2202007;
}
