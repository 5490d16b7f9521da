/// <summary>
/// Ids GodBeastPanelView.cs passes through MsgDispatch as MSGDefine. Members whose handler another
/// listener registers under a literal id have that id (MSG_Item_Change 1000003).
/// </summary>
public enum MSGDefine
{
	MSG_Item_Change = 1000003
}
