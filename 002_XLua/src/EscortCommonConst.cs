/// <summary>
/// Values of EscortCommonConst as Player3DMain.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class EscortCommonConst
{
	public const int ESCORT_CAR_STATUS_2 = 0;
}
