/// <summary>
/// Values of C2GS_SetInscriptionType as lightWeaponInlayPanelView.cs and its neighbours use them.
/// Nothing in the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class C2GS_SetInscriptionType
{
	public const int Take = 0;
	public const int Set = 1;
}
