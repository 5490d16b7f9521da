using System;

/// <summary>
/// Pair record for personal_shop_itemDB, keyed by int.
/// </summary>
[Serializable]
public class personal_shop_itemDBPair
{
    public int Key;
    public personal_shop_itemDB Value;
}
