/*
 * Serializable jump data row paired with an int key: path type, height, middle points as a Vector2
 * array, and a time and speed for each of the leap, flying and landing phases.
 */
using System;
using UnityEngine;

[Serializable]
public class jumpmapdataDBPair
{
    public int Key;
    public jumpmapdataDB Value;
}

[Serializable]
public class jumpmapdataDB
{
	public int _jumpani;
	public int _pathtype;
	public Vector2 _donwplot;
	public int _jumphight;
	public Vector2[] _jumpMiddlePointData;
	public int _leaptime;
	public int _flyingtime;
	public int _landingtime;
	public int _leapspeed;
	public int _flyingspeed;
	public int _landingspeed;
}
