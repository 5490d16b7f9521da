/// <summary>
/// Request ids of the character requests InterClient.cs sends (innerMsgBase is 0, so the value is
/// the id on the wire): InterMsg.InterProtocol.cReqCreateCharacter and cReqDeleteCharacter.
/// </summary>
public static class en_Request_Type
{
	public const int eReqCreateChar = 5;
	public const int eReqDeleteChar = 7;
}
