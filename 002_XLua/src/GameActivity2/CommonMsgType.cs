namespace GameActivity2
{
	/// <summary>
	/// Values of GameActivity2.CommonMsgType as CjzppanelData.cs and its neighbours use them. Nothing
	/// in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum CommonMsgType
	{
		Req_InfiniteTurnplateByLua,
		Rsp_InfiniteTurnplatePanel,
		Rsp_InfiniteTurnplateLottryResult,
		Req_InfiniteTurnplateLottry
	}
}
