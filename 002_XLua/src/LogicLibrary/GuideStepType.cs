/// <summary>
/// Values of GuideStepType as MiniTaskPanelLogic.cs and its neighbours use them; callers cast them
/// to and from int. WIDGET is guide type 1, as MiniTaskControllerData.cs and GuidePanelData.cs
/// compare _guide_type with the move target.
/// </summary>
public enum GuideStepType
{
	WIDGET = 1
}
