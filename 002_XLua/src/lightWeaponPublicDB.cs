/*
 * Serializable row holding one array of inscription unlock levels, with an int key.
 */
using System;
using UnityEngine;

[Serializable]
public class lightWeaponPublicDBPair
{
    public int Key;
    public lightWeaponPublicDB Value;
}

[Serializable]
public class lightWeaponPublicDB
{
	public DBVector2[] _inscription_unLock_level;
}
