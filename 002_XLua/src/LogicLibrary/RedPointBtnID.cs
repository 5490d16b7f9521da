/// <summary>
/// Values of RedPointBtnID as LeftTopControllerLogic.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class RedPointBtnID
{
	public const int RPBTN_Assistance = 0;
	public const int RPBTN_VIP_Packge = 1;
}
