/// <summary>
/// Values of PanelIdEnum as UIMsgReceive.UIEvents.cs and its neighbours use them; callers cast them to and
/// from int. Nothing in the client gives the numbers, so members keep the order they are first met
/// in.
/// </summary>
public enum PanelIdEnum
{
	Vip
}
