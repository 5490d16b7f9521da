namespace marry
{
	/// <summary>
	/// Talk ids of the achievement window (MSG_TYPE_ACHIEVE) as InterClient.TranslateMsg.cs routes them;
	/// callers cast them to int. Nothing in the client gives the numbers. The same switch also
	/// takes Mr.Message.S2C_AchieveRedPointInfo (0), and its talk ids must not collide, so these
	/// keep the order they are first met in, numbered on from 1, past the largest other label of
	/// that switch.
	/// </summary>
	public enum Message
	{
		S2C_AllPageInfo = 1,
		S2C_CurrentPageInfo,
		S2C_CurrentArchiveInfo,
		S2C_RankingListInfo
	}
}
