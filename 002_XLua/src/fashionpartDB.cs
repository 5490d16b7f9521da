/*
 * Keyed, serializable record of four Int32 fields and two strings.
 */
using System;
using UnityEngine;

[System.Serializable]
public class fashionpartDBPair
{
	public int Key;
	public fashionpartDB Value;
}

[System.Serializable]
public class fashionpartDB
{
	public Int32	_id;
	public String	_name;
	public String	_param;
	public Int32	_openLevel;
	public Int32	_system_id;
	public Int32	_redPointId;
}
