/// <summary>
/// Values of TitleMsgID as TitleData.cs and its neighbours use them; callers cast them to and from
/// int. Nothing in the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum TitleMsgID
{
	TITLE_GETDATA,
	TITLE_JIHUO,
	TITLE_USE
}
