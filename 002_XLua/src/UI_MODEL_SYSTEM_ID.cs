/// <summary>
/// Values of UI_MODEL_SYSTEM_ID as FashionLiaoTianPanelView.cs and its neighbours use them; callers
/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
/// they are first met in.
/// </summary>
public enum UI_MODEL_SYSTEM_ID
{
	UI_MODEL_SYSTEM_FASHION
}
