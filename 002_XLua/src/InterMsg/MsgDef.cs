namespace InterMsg
{
	/// <summary>
	/// The soul-chain request LLingItemTipPanelView sends, with its operation. Nothing in the client
	/// gives the numbers, so they keep declaration order.
	/// </summary>
	public static class MsgDef
	{
		public const int MSG_SOUL_CHAIN_REQ = 0;

		public enum MSG_SOUL_CHAIN_OPER
		{
			MSG_SOUL_CHAIN_OPER_EQUIP_REQ,
			MSG_SOUL_CHAIN_OPER_UNEQUIP_REQ
		}
	}
}
