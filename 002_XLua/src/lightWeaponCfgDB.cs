/*
 * Serializable row paired with an int key: an id plus name, icon and talent icon strings.
 */
using System;
using UnityEngine;

[Serializable]
public class lightWeaponCfgDBPair
{
    public int Key;
    public lightWeaponCfgDB Value;
}

[Serializable]
public class lightWeaponCfgDB
{
	public int _id;
	public string _lightWeapon_name;
	public string _lightWeapon_icon;
	public string _talen_icon;
}
