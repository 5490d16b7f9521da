/// <summary>
/// Values of WINDOW_ENUM as UIMsgReceive.CommonLuaMsg.cs and its neighbours use them; callers cast them to and
/// from int. Nothing in the client gives the numbers, so members keep the order they are first met
/// in.
/// </summary>
public enum WINDOW_ENUM
{
	DESP_VIEW,
	FAKE_CHAT_HISTORY_PANEL,
	DAILY_ANSWER
}
