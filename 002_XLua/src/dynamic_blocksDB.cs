/*
 * Keyed, serializable record of two Int32 fields around one string.
 */
using System;
using UnityEngine;

[System.Serializable]
public class dynamic_blocksDBPair
{
	public int Key;
	public dynamic_blocksDB Value;
}

[System.Serializable]
public class dynamic_blocksDB
{
	public Int32	_blks_id;
	public String	_blks_text;
	public Int32	_ask_server;
}
