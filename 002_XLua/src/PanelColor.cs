/// <summary>
/// Panel text colours; ColorFormatHelper maps each to its hex value and Color.
/// Each value is the number its name ends with.
/// </summary>
public enum PanelColor
{
	brown_light_1 = 1,
	brown_dark_2 = 2,
	blue_light_3 = 3,
	yellow_light_4 = 4,
	green_light_5 = 5,
	red_6 = 6,
	grey_7 = 7,
	white_middle_8 = 8,
	white_dark_9 = 9,
	purple_dark_10 = 10,
	brown_dark_11 = 11,
	purple_light_20 = 20,
	white_21 = 21,
	white_dark_22 = 22,
	green_dark_23 = 23,
	blue_dark_24 = 24,
	orange_dark_25 = 25,
	purple_dark_26 = 26,
	grey_27 = 27,
	yellow_dark_28 = 28,
	orange_light_29 = 29,
	brown_dark_30 = 30,
	orange_dark_31 = 31,
	pink_32 = 32
}
