/*
 * Serializable row paired with an int key, with the same fields as jqfb_configDB: id, name, level,
 * power, sweep item, award and picture.
 */
using System;
using UnityEngine;

[Serializable]
public class jyfb_configDBPair
{
    public int Key;
    public jyfb_configDB Value;
}

[Serializable]
public class jyfb_configDB
{
	public int _id;
	public string _name;
	public int _need_level;
	public int _recommend_power;
	public string _sweep_item;
	public int _front_awards;
	public string _pic;
}
