/*
 * Serializable row mapping a level to a slot count, paired with an int key.
 */
using System;
using UnityEngine;

[Serializable]
public class level_bag_slotDBPair
{
    public int Key;
    public level_bag_slotDB Value;
}

[Serializable]
public class level_bag_slotDB
{
	public int _level;
	public int _slotcount;
}
