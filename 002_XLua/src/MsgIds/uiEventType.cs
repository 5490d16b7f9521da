/// <summary>
/// Ids FashionSuitItemView.cs passes through MsgDispatch as uiEventType. Members whose handler
/// another listener registers under a literal id have that id (Item_change 1000003).
/// </summary>
public enum uiEventType
{
	Item_change = 1000003
}
