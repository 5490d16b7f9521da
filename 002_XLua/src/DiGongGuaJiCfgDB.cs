/*
 * Keyed, serializable record in which _levelRange is a single DBVector2 while _monPos is a string
 * array.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DiGongGuaJiCfgDBPair
{
	public int Key;
	public DiGongGuaJiCfgDB Value;
}

[System.Serializable]
public class DiGongGuaJiCfgDB
{
	public String	_name;
	public DBVector2	_levelRange;
	public String[]	_monPos;
	public String	_pic;
}
