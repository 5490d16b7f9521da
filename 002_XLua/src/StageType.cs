/// <summary>
/// Stage of the wedding event, compared with the server's nActState; each value is the number its
/// name ends with.
/// </summary>
public enum StageType
{
	Stage1 = 1,
	Stage2 = 2,
	Stage3 = 3,
	Stage4 = 4
}
