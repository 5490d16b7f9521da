/// <summary>
/// Request ids InterClient.cs sends (innerMsgBase is 0, so the value is the id on the wire), as
/// InterMsg.InterProtocol numbers them: cReqGetChartInfo, cReqAddDepotSlot and cReqCrossPlay.
/// </summary>
public static class en_Con_Request_Type
{
	public const int eReqChartInfo = 160;
	public const int eReqAddDepotSlot = 155;
	public const int eReqCrossPlay = 14;
}
