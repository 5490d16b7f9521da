/// <summary>
/// Values of GeniusMessage as InnateSkillPanelData.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum GeniusMessage
{
	C_S_Get_All_UnLock_Genius,
	C_S_Upgrade_Genius
}
