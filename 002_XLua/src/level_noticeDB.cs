/*
 * Serializable row paired with an int key: a system name, its open level, an avatar id, a texture,
 * two descriptions and two int settings.
 */
using System;
using UnityEngine;

[Serializable]
public class level_noticeDBPair
{
    public int Key;
    public level_noticeDB Value;
}

[Serializable]
public class level_noticeDB
{
	public string _system_name;
	public int _open_level;
	public int _avata;
	public string _texture;
	public string _desp_main;
	public string _desp_func;
	public int _award_show_front;
	public int _extra_limit;
}
