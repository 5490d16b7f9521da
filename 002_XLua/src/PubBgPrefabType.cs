/// <summary>
/// Which shared background prefab a panel shows.
/// </summary>
public enum PubBgPrefabType
{
	BgType0 = 0,
	BgType1 = 1,
	BgType2 = 2
}
