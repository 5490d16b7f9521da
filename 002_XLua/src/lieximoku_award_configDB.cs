/*
 * Serializable row, paired with an int key, giving an award int for the rank band from _min_rank
 * to _max_rank.
 */
using System;
using UnityEngine;

[Serializable]
public class lieximoku_award_configDBPair
{
    public int Key;
    public lieximoku_award_configDB Value;
}

[Serializable]
public class lieximoku_award_configDB
{
	public int _id;
	public int _min_rank;
	public int _max_rank;
	public int _awards_front;
}
