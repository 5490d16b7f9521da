/// <summary>
/// Values of eActivityType as InvestItemData.cs and its neighbours use them. Nothing in the client
/// gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum eActivityType
{
	E_AT_INVEST_PANEl
}
