/// <summary>
/// Panel and system ids HongBaoLogic.cs passes to SystemOpenUtil and UIManager as OpenGUIID. No
/// caller gives their numbers; they keep the order they are first met in, numbered upward from
/// 2307000, above every panel id in use, so they cannot open another panel.
/// </summary>
public static class OpenGUIID
{
	public const int FIRST_RECHARGE = 2307000;
}
