/*
 * Serializable row paired with an int key: an id, a name, award text and dialogue text.
 */
using System;
using UnityEngine;

[Serializable]
public class kufuconfigDBPair
{
    public int Key;
    public kufuconfigDB Value;
}

[Serializable]
public class kufuconfigDB
{
	public int _id;
	public string _name;
	public string _awards;
	public string _dialogue;
}
