/*
 * Serializable step row with an int key: base and talent attributes and cost as arrays, the next
 * step, a description and a model id.
 */
using System;
using UnityEngine;

[Serializable]
public class lightWeaponStepDBPair
{
    public int Key;
    public lightWeaponStepDB Value;
}

[Serializable]
public class lightWeaponStepDB
{
	public int _id;
	public int _step;
	public DBVector2[] _base_attributes;
	public DBVector2[] _talent_attributes;
	public DBVector2[] _consume;
	public int _next_step;
	public string _desc;
	public int _lightWeapon_model;
}
