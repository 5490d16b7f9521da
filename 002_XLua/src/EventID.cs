/// <summary>
/// Ids GuildTaskPanelView.cs passes through MsgDispatch as EventID. Members whose handler another
/// listener registers under a literal id, or the server's message InterClient dispatches, have that
/// id (INTER_Task_Change 177, INTER_Game_money_change_Notify 175, TITLE_SYNC_SYSTEM_ATTRIBUTE
/// InterProtocol.cNotifyTitleSysAttributeChange 201).
/// </summary>
public static class EventID
{
	public const int INTER_Task_Change = 177;
	public const int INTER_Game_money_change_Notify = 175;
	public const int TITLE_SYNC_SYSTEM_ATTRIBUTE = 201;
}
