/// <summary>
/// Values of Define as SceneHeadNameItemData.cs and its neighbours use them. Nothing in the client
/// gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class Define
{
	public const int SHOW_SHIP_APPEARANGEID = 0;
	public const int Player_SpecialMode_Hide = 1;
	public const int DOUBLEMOUNT_FOLLOWINFO_STATE_INIT = 2;
	public const int DOUBLEMOUNT_FOLLOWINFO_STATE_CLOSE = 3;
	public const int STATE_PICTURETITLE = 4;

	/// <summary>
	/// State of a task as the server sends it (InterTask.mState). Only TUS_HASNEW, the state of a
	/// newly taken task, is named, and nothing gives its number, so it keeps declaration order.
	/// </summary>
	public enum TASK_USER_STATE
	{
		TUS_HASNEW
	}
}
