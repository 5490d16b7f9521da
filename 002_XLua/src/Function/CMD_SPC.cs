namespace Function
{
	/// <summary>
	/// Function-module notification ids passed through MsgDispatch. Nothing gives the number; it is
	/// put at 2001200, above every id in use.
	/// </summary>
	public static class CMD_SPC
	{
		public const int CMD_SPC_USEFUNC_NTF = 704;
	}
}
