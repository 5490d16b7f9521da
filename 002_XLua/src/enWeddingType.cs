/// <summary>
/// Values of enWeddingType as MarryWeddingItemDataView.cs and its neighbours use them. Nothing in
/// the client gives the numbers, so members keep the order they are first met in.
/// </summary>
public enum enWeddingType
{
	enWeddingT1,
	enWeddingT2,
	enWeddingT3
}
