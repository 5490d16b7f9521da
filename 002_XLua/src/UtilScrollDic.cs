/// <summary>
/// Direction for SetScroll: the value is the sign the scroll delta is multiplied by, and None does
/// not scroll.
/// </summary>
public enum UtilScrollDic
{
	Down = -1,
	None = 0,
	Up = 1,
}
