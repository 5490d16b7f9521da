/*
 * Equipment-viewing panel holding references to equipment, quality, star-level and suit objects;
 * AddUIListeners sends clicks on the quality and star-level objects to QualityClick and
 * StarLvClick.
 */
using UnityEngine;
using AllaNor;
using InterMsg;
using XLua;

public class ViewingPalyerEqView : MonoBehaviour
{
	public GameObject equip_go;
	public Transform specialEquip_tf;
	public Transform tip_tf;

	public GameObject quality_go;
	public UISprite qualityArrow_spr;
	public GameObject starLv_go;
	public UISprite starArrow_spr;

	public Transform hardenSuit_tf;
	public Transform qualitySuit_tf;

	[HotFix]
	void AddUIListeners()
	{
		// Assigning onClick replaces any handler already set on these objects.
		UIEventListener.Get (quality_go).onClick = QualityClick;
		UIEventListener.Get (starLv_go).onClick = StarLvClick;
	}
	[HotFix]
	void AddListeners()
	{
	}

	[HotFix]
	void RemoveListeners()
	{
	}

	[HotFix]
	public void QualityClick(GameObject go)
	{
	}

	[HotFix]
	public void StarLvClick(GameObject go)
	{
	}

	[HotFix]
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
