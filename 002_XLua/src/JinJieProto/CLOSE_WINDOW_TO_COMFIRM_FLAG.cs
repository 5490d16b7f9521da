namespace JinJieProto
{
	/// <summary>
	/// Values of JinJieProto.CLOSE_WINDOW_TO_COMFIRM_FLAG as JinJiePanelData.cs and its neighbours use
	/// them. Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum CLOSE_WINDOW_TO_COMFIRM_FLAG
	{
		TO_COMFIRM_FLAG
	}
}
