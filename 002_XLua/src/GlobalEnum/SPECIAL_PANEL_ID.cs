namespace GlobalEnum
{
	/// <summary>
	/// Values of GlobalEnum.SPECIAL_PANEL_ID as UIMsgReceive.CommonLuaMsg.cs and its neighbours use them; callers
	/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
	/// they are first met in.
	/// </summary>
	public enum SPECIAL_PANEL_ID
	{
		NORMAL_EXPERIENCE_PANEL
	}
}
