/// <summary>
/// Ids PowerAnimation.cs passes through MsgDispatch as CombatUIEvent: the LocalMsgType id of the
/// same message (PLAY_POWER_UP_ANIMATION).
/// </summary>
public static class CombatUIEvent
{
	public const int PowerAnimation = 100220;
}
