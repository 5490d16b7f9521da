namespace copy
{
	/// <summary>
	/// Values of copy.MateState as GlodPanelView.cs and its neighbours use them. Nothing in the client
	/// gives the numbers, so members keep the order they are first met in.
	/// </summary>
	public enum MateState
	{
		enOffline,
		enOnline,
		enInCopy
	}
}
