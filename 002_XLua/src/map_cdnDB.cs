/*
 * Serializable row keyed by string, holding one string array, _depe_res.
 */
using System;
using UnityEngine;

[Serializable]
public class map_cdnDBPair
{
    public string Key;
    public map_cdnDB Value;
}

[Serializable]
public class map_cdnDB
{
	public string[] _depe_res;
}
