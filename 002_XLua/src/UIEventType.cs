/// <summary>
/// Ids PowerAnimation.cs passes through MsgDispatch as UIEventType. Members whose handler another
/// listener registers under a literal id have that id (OnUpdateCheckComplete 100239).
/// </summary>
public static class UIEventType
{
	public const int OnUpdateCheckComplete = 100239;
}
