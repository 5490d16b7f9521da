/// <summary>
/// Values of MapCopyCommand as TeamInFBTipLogic.cs and its neighbours use them; callers cast them
/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
/// first met in.
/// </summary>
public enum MapCopyCommand
{
	BATTLE,
	C2S_BATTLE_QUICK_JOIN,
	C2S_MemberAnswer
}
