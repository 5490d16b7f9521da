namespace UI3DModelEnum
{
	/// <summary>
	/// Values of UI3DModelEnum.UI3DModelScreen as SectionItem.cs and its neighbours use them; callers
	/// cast them to and from int. Nothing in the client gives the numbers, so members keep the order
	/// they are first met in.
	/// </summary>
	public enum UI3DModelScreen
	{
		WorldOpen
	}
}
