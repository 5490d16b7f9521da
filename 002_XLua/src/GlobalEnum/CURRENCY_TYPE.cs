namespace GlobalEnum
{
	/// <summary>
	/// Values of GlobalEnum.CURRENCY_TYPE as UIMsgReceive.CommonLuaMsg.cs and its neighbours use them; callers
	/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
	/// they are first met in.
	/// </summary>
	public enum CURRENCY_TYPE
	{
		TYPE_BOSS
	}
}
