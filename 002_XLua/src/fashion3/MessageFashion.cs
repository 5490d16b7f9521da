namespace fashion3
{
	/// <summary>
	/// Talk ids of the fashion (MSG_TYPE_FASHION) window as InterClient.TranslateMsg.cs routes them; callers
	/// cast them to int. Nothing in the client gives the numbers, so members keep the order they
	/// are first met in.
	/// </summary>
	public enum MessageFashion
	{
		s_c_to_client_fashion_part_info_,
		s_c_to_client_fashion_suite_info_,
		s_c_to_client_fashion_red_point_info_,
		s_c_to_client_update_fashion_,
		s_c_to_client_fashion_suit_act_attr_num_,
		s_c_to_client_update_halo_info_,
		s_c_to_client_update_fashion_all_attr_,
		s_c_to_client_fashion_stars_,
		s_c_to_client_sync_fashion_stars_,
		s_c_to_client_fashion_suite_num_
	}
}
