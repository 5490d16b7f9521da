/*
 * Serializable row giving an attribute array and the total level it needs, with an int key.
 */
using System;
using UnityEngine;

[Serializable]
public class lightWeaponInscriptionSuitDBPair
{
    public int Key;
    public lightWeaponInscriptionSuitDB Value;
}

[Serializable]
public class lightWeaponInscriptionSuitDB
{
	public int _needTotalLevel;
	public DBVector2[] _attr;
}
