/*
 * Holds a map NPC's table entry, map id string and 2D position.
 */
using UnityEngine;
/// <summary>
/// 地图npc数据结构，主要用于带疑问点的npc（比如发现宝箱宝物之类的）
/// </summary>
public class NpcMapDataStructure {

	public handbook_seedeDB _handbook_seedeDB;
	public string _mMapID;
	public Vector2 _pos;

}
