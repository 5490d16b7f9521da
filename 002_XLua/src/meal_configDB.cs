/*
 * Serializable row with an int key: begin and end time strings, an award type and award, and three
 * sprite or button name strings.
 */
using System;
using UnityEngine;

[Serializable]
public class meal_configDBPair
{
    public int Key;
    public meal_configDB Value;
}

[Serializable]
public class meal_configDB
{
	public int _id;
	public string _begin_tm;
	public string _end_tm;
	public int _award_type;
	public string _award;
	public string _titleSprName;
	public string _typePictureName;
	public string _btnName;
}
