/// <summary>
/// Ids FourSystemEquipPanelData.cs passes through MsgDispatch as LuaMsgType. Members whose
/// handler another listener registers under a literal id have that id (ITEM_CHANGE 1000003).
/// </summary>
public enum LuaMsgType
{
	ITEM_CHANGE = 1000003
}
