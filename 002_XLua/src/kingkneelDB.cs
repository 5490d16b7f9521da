/*
 * Serializable row with one reward text field, paired with an int key.
 */
using System;
using UnityEngine;

[Serializable]
public class kingkneelDBPair
{
    public int Key;
    public kingkneelDB Value;
}

[Serializable]
public class kingkneelDB
{
	public string _t_reward;
}
