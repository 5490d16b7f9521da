/// <summary>
/// Values of eSYSTEM_ID as FourSystemEquipPanelData.cs and its neighbours use them. Nothing in
/// the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class eSYSTEM_ID
{
	public const int ST_APPEND = 0;
	public const int ST_WING = 1;
	public const int ST_MJ = 2;
	public const int ST_GOD_OBJECT = 3;
	public const int ST_YUWEAPON = 4;
	public const int ST_FWEAPON = 5;
	public const int ST_DWEAPON = 6;
	public const int ST_CAREER_YUWEAPON = 7;
	public const int ST_CAREER_FWEAPON = 8;
}
