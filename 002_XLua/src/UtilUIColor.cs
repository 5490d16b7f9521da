/// <summary>
/// Named UI text colours; ColorFormatHelper maps them to hex strings and Colors.
/// No caller relies on the numbers; members are in the order ColorFormatHelper and its callers name them.
/// </summary>
public enum UtilUIColor
{
	Green,
	Red,
	Orange,
	Brown_Light,
	Brown_Dark,
	blue_Light,
	blue,
	Yellow_Light,
	Yellow_Dark,
	E_GREEN,
	E_RED,
	Green_Deep_Drak
}
