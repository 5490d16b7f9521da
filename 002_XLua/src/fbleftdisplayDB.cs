/*
 * Keyed, serializable record whose classes are named fbleftdisplyDB and fbleftdisplyDBPair, the
 * spelling any reference must use.
 */
using System;
using UnityEngine;

[System.Serializable]
public class fbleftdisplyDBPair
{
	public int Key;
	public fbleftdisplyDB Value;
}

[System.Serializable]
public class fbleftdisplyDB
{
	public Int32	_id;
	public Int32	_sort;
	public String	_shortdesp;
	public String	_button;
	public Int32	_tips;
}
