/// <summary>
/// Values of EGAMEACTIVITY as XingYunZhuanPanLogic.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum EGAMEACTIVITY
{
	EGA_LUCKWHEEL_REQ,
	EGA_LUCKWHEEL_ACK,
	EGA_USELUCKWHEEL_ACK,
	EGA_LUCKWHEEL_NOTIFY
}
