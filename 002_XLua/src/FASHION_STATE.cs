/// <summary>
/// State of a fashion item as the server sends it (FashionData.nState): 0 not activated, 1 activated
/// and not worn, 2 worn, as the other fashion panels read the same field.
/// </summary>
public enum FASHION_STATE
{
	FASHION_STATE_UNWEAR = 0,
	FASHION_STATE_WEARWILL = 1,
	FASHION_STATE_WEARING = 2
}
