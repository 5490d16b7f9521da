/*
 * Serializable row that ties an id and a level to a reward string, with an int key.
 */
using System;
using UnityEngine;

[Serializable]
public class level_rewardDBPair
{
    public int Key;
    public level_rewardDB Value;
}

[Serializable]
public class level_rewardDB
{
	public int _id;
	public int _level;
	public string _reward;
}
