namespace amulet
{
	/// <summary>
	/// The charm preview's track types and award states as GongMingPanelData compares them. Nothing in
	/// the client gives the numbers, so they keep declaration order.
	/// </summary>
	public class amulet_data_proto
	{
		public enum C_Amuletpreview_Type
		{
			IT_CULTURE
		}

		public enum C_Amuletpreview_Awardstate
		{
			STATE_NONE_AWARD,
			STATE_TOGET_AWARD,
			STATE_AWARD_HASGET
		}
	}
}
