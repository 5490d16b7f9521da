namespace BrinoBexMessage
{
	/// <summary>
	/// Ids NewLoginData.cs passes through MsgDispatch as BrinoBexMessage.PushMsg: the LocalMsgType ids
	/// LoginController listens on (PLAY_GAME_MOVIE, OPENMAINBULLENTIN).
	/// </summary>
	public enum PushMsg
	{
		PUSH_PLAY_MOVIE = 100168,
		PUSH_SITE_BULLENTIN = 100131
	}
}
