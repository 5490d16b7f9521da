namespace BrinoBexMessage
{
	/// <summary>
	/// Ids NewLoginData.cs passes through MsgDispatch as BrinoBexMessage.PushMsg. Where nothing gives a
	/// number, members keep the order they are first met in, numbered upward from 2903000, above every
	/// id in use, so they cannot collide with another message.
	/// </summary>
	public enum PushMsg
	{
		PUSH_PLAY_MOVIE = 100168,
		PUSH_SITE_BULLENTIN = 100131
	}
}
