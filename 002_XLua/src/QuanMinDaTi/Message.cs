namespace QuanMinDaTi
{
	/// <summary>
	/// Values of QuanMinDaTi.Message as InterClient.TranslateMsg.cs and its neighbours use them; callers cast them
	/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
	/// first met in.
	/// </summary>
	public enum Message
	{
		S2C_GeneralQuestion,
		S2C_CurQuestionResult,
		S2C_LQInfo,
		S2C_Gift,
		S2C_RightCount,
		S2C_QuestionEnd,
		S2C_FriendChoose,
		S2C_RankList
	}
}
