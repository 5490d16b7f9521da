/// <summary>
/// Values of RoleAppearance as LeftTopControllerLogic.cs and its neighbours use them; callers cast
/// them to and from int. They are GetAppearanceID keys, as Global.cs reads the head icon at 2200
/// and the head frame at 2000.
/// </summary>
public enum RoleAppearance
{
	head = 2200,
	headbk = 2000
}
