/*
 * Serializable skill row with an int key: buff id, level, required strengthen level and next
 * level.
 */
using System;
using UnityEngine;

[Serializable]
public class lightWeaponSkillDBPair
{
    public int Key;
    public lightWeaponSkillDB Value;
}

[Serializable]
public class lightWeaponSkillDB
{
	public int _buff_id;
	public int _level;
	public int _needStrengthenLv;
	public int _next_level;
}
