/// <summary>
/// Values of ClientMethodHanderS2C as InterClient.TranslateMsg.cs and its neighbours use them; callers cast
/// them to and from int. Nothing in the client gives the numbers, so members keep the order they
/// are first met in.
/// </summary>
public enum ClientMethodHanderS2C
{
	ClientClientMethodHanderS2C_OpenCopyWindow,
	ClientClientMethodHanderS2C_ReplyMarryCopyBuy
}
