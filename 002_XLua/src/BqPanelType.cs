/// <summary>
/// Tab of the BaoQi panel. The values are the button ids 131801 to 131805 that BaoQiPanelView parses
/// from the button names, in the order of its switch.
/// </summary>
public enum BqPanelType
{
	BaoQi_Base = 131801,
	BaoQi_UpLevel = 131802,
	BaoQi_UpStar = 131803,
	BaoQi_FuLing = 131804,
	BaoQi_Synthetic = 131805
}
