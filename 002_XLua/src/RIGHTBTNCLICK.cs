/// <summary>
/// Values of RIGHTBTNCLICK as ProperServicePanelData.cs and its neighbours use them; callers cast
/// them to and from int. RIGHT_CODE_RECHARGE is system 1108, the recharge panel the other files
/// open (IconsManagerLogic.cs, ChangeNamePanelData.cs).
/// </summary>
public enum RIGHTBTNCLICK
{
	RIGHT_CODE_RECHARGE = 1108
}
