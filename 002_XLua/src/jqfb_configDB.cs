/*
 * Serializable row paired with an int key: id, name, level and power requirements, a sweep item
 * string, an award int and a picture name.
 */
using System;
using UnityEngine;

[Serializable]
public class jqfb_configDBPair
{
    public int Key;
    public jqfb_configDB Value;
}

[Serializable]
public class jqfb_configDB
{
	public int _id;
	public string _name;
	public int _need_level;
	public int _recommend_power;
	public string _sweep_item;
	public int _front_awards;
	public string _pic;
}
