/// <summary>
/// Ids GuildTaskPanelView.cs passes through MsgDispatch as EventID. Members whose handler another
/// listener registers under a literal id have that id (INTER_Task_Change 177). Nothing gives the
/// others; they keep the order they are first met in, numbered upward from 2206000, above every id
/// in use, so they cannot collide with another message.
/// </summary>
public static class EventID
{
	public const int INTER_Task_Change = 177;
	public const int INTER_Game_money_change_Notify = 175;
	public const int TITLE_SYNC_SYSTEM_ATTRIBUTE = 201;
}
