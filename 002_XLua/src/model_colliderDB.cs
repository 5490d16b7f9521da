/*
 * Serializable collider row with an int key: radius, height and center Y stored as ints.
 */
using System;
using UnityEngine;

[Serializable]
public class model_colliderDBPair
{
    public int Key;
    public model_colliderDB Value;
}

[Serializable]
public class model_colliderDB
{
	public int _radius;
	public int _height;
	public int _centerY;
}
