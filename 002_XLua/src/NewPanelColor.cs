/// <summary>
/// Panel text colours of the newer UI; ColorFormatHelper maps each to its hex value.
/// Each value is the number its name ends with.
/// </summary>
public enum NewPanelColor
{
	white_light_1 = 1,
	blue_dark_2 = 2,
	blue_dark_3 = 3,
	red_light_4 = 4,
	orange_light_5 = 5,
	green_lihgt_6 = 6,
	yellow_light_7 = 7,
	blue_lihgt_8 = 8,
	purple_dark_9 = 9,
	purple_light_10 = 10,
	brown_dark_11 = 11,
	blue_dark_12 = 12,
	black_dark_13 = 13,
	yellow_dark_14 = 14,
	blue_dark_15 = 15
}
