/*
 * Holds the settings for showing a model under a parent transform, gathered into one object. The
 * constructor fills every field except showEquip and downType, which keep their initial values of
 * true and 0.
 */
using UnityEngine;

public class PubViewMountShowParam
{
	public PubViewMountShowParam(Transform Parent, int modelId = 0, string mName = "", int lv = 0, PlayerSystemDef def = null, int Pos = 0, bool ShowModelBg = true, bool ShowDown = true, bool ShowTop = true)
	{
		this.parent = Parent;
		this.modelId = modelId;
		this.pos = Pos;
		this.showModelBg = ShowModelBg;
		this.showDown = ShowDown;
		this.showTop = ShowTop;
		this.mName = mName;
		this.lv = lv;
		this.def = def;
	}

	public Transform parent;

	public int modelId;

	public int pos;

	public bool showModelBg = true;

	public bool showDown = true;

	public bool showTop = true;

	public bool showEquip = true;

	public int downType;

	public string mName;

	public int lv;

	public PlayerSystemDef def;
}
