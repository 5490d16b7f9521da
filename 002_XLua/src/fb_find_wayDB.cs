/*
 * Keyed, serializable record of two strings and one DBVectorF2 value.
 */
using System;
using UnityEngine;

[System.Serializable]
public class fb_find_wayDBPair
{
	public int Key;
	public fb_find_wayDB Value;
}

[System.Serializable]
public class fb_find_wayDB
{
	public String	_map_id;
	public DBVectorF2	_born_coord;
	public String	_mon_pos;
}
