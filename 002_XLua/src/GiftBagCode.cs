/// <summary>
/// Values of GiftBagCode as GameSdkManager.cs and its neighbours use them; callers cast them to and
/// from int. Nothing in the client gives the numbers, so members keep the order they are first met
/// in.
/// </summary>
public enum GiftBagCode
{
	CODE_SUCCESS,
	CODE_PARAM_ERROR,
	CODE_SIGN_ERROR,
	CODE_GIFT_NOT_ON,
	CODE_GIFT_NOT_BEGIN,
	CODE_GIFT_EXPIRE,
	CODE_GIFT_ALREADY_USED,
	CODE_GIFT_USED,
	CODE_NET_CONNECT_ERROR,
	CODE_REQUEST_METHOD_ERROR,
	CODE_REQUEST_REJECT,
	CODE_REQUEST_ARGUMENT_ERROR
}
