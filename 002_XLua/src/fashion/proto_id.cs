namespace fashion
{
	/// <summary>
	/// Values of fashion.proto_id as Ranking3DDetailData.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum proto_id
	{
		S_C_RESFASHIONDATA
	}
}
