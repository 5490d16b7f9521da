/*
 * Unity-serializable record of plain public fields, with no pair class alongside it.
 */
using System;
using UnityEngine;

[System.Serializable]
public class DeadHelpSysDB
{
	public Int32	_id;
	public Int32	_counttimes;
	public String	_can_help_map;
	public String	_tohelpgift;
}
