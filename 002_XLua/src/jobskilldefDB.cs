/*
 * Serializable per-job skill row paired with an int key: fixed numbered skill and attack ids,
 * several text lists, and int arrays for mount and hook skills.
 */
using System;
using UnityEngine;

[Serializable]
public class jobskilldefDBPair
{
    public int Key;
    public jobskilldefDB Value;
}

[Serializable]
public class jobskilldefDB
{
	public int _job;
	public int _skill1;
	public int _skill2;
	public int _skill3;
	public int _skill4;
	public int _skill5;
	public int _skill6;
	public int _skill7;
	public int _skill8;
	public int _skillx1;
	public int _skillx2;
	public int _attack1;
	public int _attack2;
	public int _attack3;
	public int _attack4;
	public string _fightlist_near;
	public string _fightlist_far;
	public string _skill_tick;
	public string _fightlist_arena;
	public string _skill_type;
	/// <summary>
	/// These arrays can hold any number of ids, unlike the fixed numbered skill fields above.
	/// </summary>
	public int[] _mount_skills;
	public int[] _hookskilllist;
	public string _can_move_action;
	public string _job_name;
}
