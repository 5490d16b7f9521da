namespace GameActivity2
{
	/// <summary>
	/// Values of GameActivity2.TALK_ID as ActRankPanelData.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum TALK_ID
	{
		GameActivity_C_Get_RankActivityData
	}
}
