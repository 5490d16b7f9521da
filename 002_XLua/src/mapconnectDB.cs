/*
 * Serializable link row with an int key: a source map id with float x and y, a point int, a target
 * map id with float x and y, and a special int.
 */
using System;
using UnityEngine;

[Serializable]
public class mapconnectDBPair
{
    public int Key;
    public mapconnectDB Value;
}

[Serializable]
public class mapconnectDB
{
	public int _conn_id;
	public string _srcmapid;
	public float _srcmapx;
	public float _srcmapy;
	public int _point;
	public string _tomapid;
	public float _tomapx;
	public float _tomapy;
	public int _special;
}
