/// <summary>
/// Values of MapCopyCommand as TeamInFBTipLogic.cs and its neighbours use them; callers cast them
/// to and from int. Nothing in the client gives the numbers, so members keep the order they are
/// first met in, starting past the values they share a switch with: BATTLE is a window id beside
/// PlayerBattleCommand.BATTLE (0), and C2S_BATTLE_QUICK_JOIN a talk id beside GroupSelectCommand's
/// three (0 to 2).
/// </summary>
public enum MapCopyCommand
{
	BATTLE = 1,
	C2S_BATTLE_QUICK_JOIN = 3,
	C2S_MemberAnswer
}
