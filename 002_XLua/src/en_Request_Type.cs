/// <summary>
/// Values of en_Request_Type as InterClient.cs and its neighbours use them. Nothing in the client
/// gives the numbers, so members keep the order they are first met in.
/// </summary>
public static class en_Request_Type
{
	public const int eReqCreateChar = 0;
	public const int eReqDeleteChar = 1;
}
