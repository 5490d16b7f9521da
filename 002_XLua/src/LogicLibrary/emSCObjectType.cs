/// <summary>
/// Values of emSCObjectType as BossHeadControllerLogic.cs and its neighbours use them: the ghost
/// types that the other files compare mObjectType with, 501 a player and 502 the server's npc, the
/// monster whose boss blood flag the boss head checks.
/// </summary>
public enum emSCObjectType
{
	emSCObjectTypePlayer = 501,
	emSCObjectTypeNpc = 502
}
