namespace InterMsg
{
	/// <summary>
	/// Values of InterMsg.BaGuaLingFuLvAttr as LLingItemTipPanelView.cs and its neighbours use them.
	/// Nothing in the client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum BaGuaLingFuLvAttr
	{
		GuaFuAttrAdd1,
		GuaFuAttrAdd2
	}
}
