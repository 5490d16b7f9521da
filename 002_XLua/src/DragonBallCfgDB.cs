/*
 * Keyed, serializable record of Int32 and string fields with no arrays.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DragonBallCfgDBPair
{
	public int Key;
	public DragonBallCfgDB Value;
}

[System.Serializable]
public class DragonBallCfgDB
{
	/// <summary>
	/// The pair's Key is a separate field, and nothing in these classes makes it equal this _id.
	/// </summary>
	public Int32	_id;
	public Int32	_type;
	public String	_attributes;
	public Int32	_dragonBallCe;
	public String	_need_item;
	public String	_base_dragonSoul;
	public Int32	_nextid;
}
