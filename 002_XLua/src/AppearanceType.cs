/// <summary>
/// Values of AppearanceType as MarryProposePanelDataView.cs and its neighbours use them. Nothing in
/// the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class AppearanceType
{
	public const int HAIR = 0;
	public const int HEAD = 1;
	public const int HEAD_BG = 2;
}
