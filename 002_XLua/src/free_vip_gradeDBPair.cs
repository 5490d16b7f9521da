/*
 * Couples an int Key with a free_vip_gradeDB value in a Unity-serializable pair.
 */
using UnityEngine;

[System.Serializable]
public class free_vip_gradeDBPair
{
	public int Key;
	public free_vip_gradeDB Value;
}
