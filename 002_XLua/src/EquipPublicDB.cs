/*
 * Keyed, serializable record made mostly of strings, plus two DBVector3 arrays.
 */
using System;
using UnityEngine;

[System.Serializable]
public class EquipPublicDBPair
{
	public int Key;
	public EquipPublicDB Value;
}

[System.Serializable]
public class EquipPublicDB
{
	public String	_canHardenPos;
	public String	_canSignatureDressPos;
	public String	_canInlayGemPos;
	public String	_inlayCanDressPos;
	public String	_inlayHoleOpenRule;
	public String	_gemSubtypeName;
	/// <summary>
	/// Shares its DBVector3 element type with EscortPrincessRankAwardsDB._awards.
	/// </summary>
	public DBVector3[]	_PlyHardenPerfectItem;
	public DBVector3[]	_MountHardenPerfectItem;
	public String	_capeDecomposeItem;
}
