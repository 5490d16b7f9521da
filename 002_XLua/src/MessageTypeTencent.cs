/// <summary>
/// Values of MessageTypeTencent as AnswerSelectItemData.cs and its neighbours use them. Nothing in
/// the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class MessageTypeTencent
{
	public const int MSG_SELECT_ANSWER = 0;
}
