/// <summary>
/// Ids MountBloodlinesView.cs passes through MsgDispatch as Notify_Type. Members whose handler
/// another listener registers under a literal id have that id (NType_MountBallood 1000003).
/// </summary>
public enum Notify_Type
{
	NType_MountBallood = 1000003
}
