/// <summary>
/// Values of EscortCommonConst as Player3DMain.cs and its neighbours use them. ESCORT_CAR_STATUS_2
/// is 2, the number its name ends with and the status other callers test escortCarStatus against.
/// </summary>
public static class EscortCommonConst
{
	public const int ESCORT_CAR_STATUS_2 = 2;
}
