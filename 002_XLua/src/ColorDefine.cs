/// <summary>
/// Colour numbers for ColorFormatHelper.NewChangeSingleColor. White is 1, the number that helper
/// gives white (ids 1 to 15 follow NewPanelColor, whose 1 is white_light_1).
/// </summary>
public static class ColorDefine
{
	public const int white = 1;
}
