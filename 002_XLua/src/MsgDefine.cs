/// <summary>
/// Values of MsgDefine as InterClient.4.cs and its neighbours use them; callers cast them to and
/// from int. Nothing in the client gives the numbers, so members keep the order they are first met
/// in.
/// </summary>
public enum MsgDefine
{
	PLAYER_CHANGE,
	PICK_UP_EFFECT,
	NOTIFY_GEM_POSE_CHANGE,
	ShopTyp
}
