/// <summary>
/// Values of EqType as StoryManager.cs and its neighbours use them; callers cast them to and from
/// int. EQ_TYPE_WING is the GetAppearanceID key the wing id is read at, 100 (FashionSuitPanelView.cs,
/// RoleModeChangeData.cs).
/// </summary>
public enum EqType
{
	EQ_TYPE_WING = 100
}
