/// <summary>
/// Ids AwakePanelData.cs passes through MsgDispatch as ESSENTIAL_EVENT. Members whose handler
/// another listener registers under a literal id have that id (ESSENTIAL_ANTECALL_UPDATE 1000003).
/// </summary>
public enum ESSENTIAL_EVENT
{
	ESSENTIAL_ANTECALL_UPDATE = 1000003
}
