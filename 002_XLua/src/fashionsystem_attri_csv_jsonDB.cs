/*
 * Keyed, serializable record holding a DBVector2 array and, separately, one DBVector2 value.
 */
using System;
using UnityEngine;

[System.Serializable]
public class fashionsystem_attri_csv_jsonDBPair
{
	public int Key;
	public fashionsystem_attri_csv_jsonDB Value;
}

[System.Serializable]
public class fashionsystem_attri_csv_jsonDB
{
	public Int32	_id;
	public String	_name;
	public String	_sfeatures;
	public DBVector2[]	_attributecolumn;
	public DBVector2	_add_star_consume;
	/// <summary>
	/// A plain Int32, so nothing in this class checks that it matches another record's _id.
	/// </summary>
	public Int32	_next_id;
}
