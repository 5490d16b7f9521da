/*
 * Serializable row paired with an int key: name, level and power ints, five numbered award
 * strings, a front-award int and a background texture name.
 */
using System;
using UnityEngine;

[Serializable]
public class jinjie_fb_configDBPair
{
    public int Key;
    public jinjie_fb_configDB Value;
}

[Serializable]
public class jinjie_fb_configDB
{
	public int _id;
	public string _name;
	public int _need_level;
	public int _recommend_power;
	public string _pass_awards1;
	public string _pass_awards2;
	public string _pass_awards3;
	public string _pass_awards4;
	public string _pass_awards5;
	public int _front_awards;
	public string _bg_tex;
}
