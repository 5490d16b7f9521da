namespace GlobalEnum
{
	/// <summary>
	/// Values of GlobalEnum.INSTANCE_TEAM_PASS_TYPE as UIMsgReceive.CommonLuaMsg.cs and its neighbours use them;
	/// callers cast them to and from int. Nothing in the client gives the numbers, so members keep the
	/// order they are first met in.
	/// </summary>
	public enum INSTANCE_TEAM_PASS_TYPE
	{
		MARRY,
		ACTIVITY
	}
}
