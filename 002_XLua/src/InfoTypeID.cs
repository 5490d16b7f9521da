/// <summary>
/// Ids UnionDepotPanelData.cs passes through MsgDispatch as InfoTypeID. Members whose handler
/// another listener registers under a literal id have that id (EInfoType_ItemChange 1000003).
/// </summary>
public enum InfoTypeID
{
	EInfoType_ItemChange = 1000003
}
