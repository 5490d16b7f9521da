/*
 * Carries one ranking entry: role id, rank, rank type, a dictionary and its panel.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;

public class RankItemData
{
	public long roleId;
	public int rank;
	public int rankType;
	public Dictionary<object, object> dic;
	public RankingPanelView panelData;
}
