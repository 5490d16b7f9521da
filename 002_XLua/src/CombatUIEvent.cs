/// <summary>
/// Ids PowerAnimation.cs passes through MsgDispatch as CombatUIEvent. Where nothing gives a number,
/// members keep the order they are first met in, numbered upward from 2229000, above every id in
/// use, so they cannot collide with another message.
/// </summary>
public static class CombatUIEvent
{
	public const int PowerAnimation = 100220;
}
