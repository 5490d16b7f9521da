using System;

/// <summary>
/// Pair record for personal_shop_baseDB, keyed by int.
/// </summary>
[Serializable]
public class personal_shop_baseDBPair
{
    public int Key;
    public personal_shop_baseDB Value;
}
