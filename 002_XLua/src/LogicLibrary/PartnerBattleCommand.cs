/// <summary>
/// Values of PartnerBattleCommand as TeamInFBTipLogic.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum PartnerBattleCommand
{
	C2S_BATTLE_CALL,
	C2S_BATTLE_QUICK_JOIN
}
