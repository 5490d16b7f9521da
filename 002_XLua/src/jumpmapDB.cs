/*
 * Serializable jump row: a source map id, turn and down points as Unity Vector2, a DBVector2 point
 * array and animation ids.
 */
using System;
using UnityEngine;

[Serializable]
public class jumpmapDBPair
{
    public int Key;
    public jumpmapDB Value;
}

[Serializable]
public class jumpmapDB
{
	public string _srcmapid;
	public Vector2 _turnplot;
	public DBVector2[] _jumpplot;
	public Vector2 _donwplot;
	public int[] _jumpAniID;
}
