/// <summary>
/// Values of eHelpPanelContent as FBTipCtrlLogic.Lifecycle.cs and its neighbours use them. Nothing in the
/// client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum eHelpPanelContent
{
	MWMKSHBSLabel
}
