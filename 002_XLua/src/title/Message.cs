namespace title
{
	/// <summary>
	/// Talk ids of the title (MSG_TYPE_TITLE) window as InterClient.TranslateMsg.cs routes them; callers cast
	/// them to int. Nothing in the client gives the numbers, so members keep the order they are
	/// first met in.
	/// </summary>
	public enum Message
	{
		S2C_TitlePanelInfo,
		S2C_UpdateTitle,
		S2C_UpdateLeftBtnRedPoint,
		S2C_UseName
	}
}
