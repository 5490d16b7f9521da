/*
 * Serializable row paired with an int key: id, award and level ints, a label, five numbered reward
 * strings starting at 2, and a fashion id.
 */
using System;
using UnityEngine;

[Serializable]
public class lieximoku_configDBPair
{
    public int Key;
    public lieximoku_configDB Value;
}

[Serializable]
public class lieximoku_configDB
{
	public int _id;
	public int _dis_award;
	public int _need_level;
	public string _up_label;
	public string _rise_raward_2;
	public string _rise_raward_3;
	public string _rise_raward_4;
	public string _rise_raward_5;
	public string _rise_raward_6;
	public int _fashion_id_df;
}
