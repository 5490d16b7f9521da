namespace Misc
{
	/// <summary>
	/// Values of Misc.sub_msg_id as ProperServicePanelData.cs and its neighbours use them. Nothing in
	/// the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum sub_msg_id
	{
		msg_c_gm_info_req,
		msg_s_c_gm_info_ntfy
	}
}
