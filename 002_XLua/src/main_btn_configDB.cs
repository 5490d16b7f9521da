/*
 * Serializable button layout row with an int key: system id, row and position, a move int, icon
 * and background names, and a DBVector2 position.
 */
using System;
using UnityEngine;

[Serializable]
public class main_btn_configDBPair
{
    public int Key;
    public main_btn_configDB Value;
}

[Serializable]
public class main_btn_configDB
{
	public int _system_id;
	public int _row;
	public int _pos;
	public int _need_move;
	public string _icon_name;
	public string _btn_bg_name;
	public string _system_name;
	public DBVector2 _btn_pos;
}
