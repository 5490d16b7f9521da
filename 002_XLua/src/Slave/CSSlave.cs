namespace Slave
{
	/// <summary>
	/// Values of Slave.CSSlave as PubShenJIangPanelView.cs and its neighbours use them. Nothing in the
	/// client gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum CSSlave
	{
		ID_C_S_ReqSlaveFollow,
		ID_C_S_ReqSlaveRegain
	}
}
