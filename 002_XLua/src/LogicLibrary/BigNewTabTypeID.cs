/// <summary>
/// Panel and system ids BigNewIconLogic.cs passes to SystemOpenUtil and UIManager as
/// BigNewTabTypeID. No caller gives their numbers; they keep the order they are first met in,
/// numbered upward from 2302000, above every panel id in use, so they cannot open another panel.
/// </summary>
public static class BigNewTabTypeID
{
	public const int NewBigEvent = 2302000;
}
