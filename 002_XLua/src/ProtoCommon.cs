/// <summary>
/// Protocol commands as Ranking3DDetailData sends them through ActionDispatcher. Nothing in the
/// client gives the number, so it keeps declaration order.
/// </summary>
public static class ProtoCommon
{
	public const int CS_REQ_RELATION_APPLY = 0;
}
