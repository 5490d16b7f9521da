/*
 * Shows a tip prompt with two destinations, jydy and mojie. Each one sends the player there by a
 * flying-shoe teleport when a usable shoe item is in the bag, or else by cross-map auto
 * path-finding. Awake wires the four buttons to their click handlers, and Init only fills the tip
 * text. Both destination handlers first refuse when the current map ID contains "ghcj". They then
 * build a nation-specific map name, look it up in the map table and pick target coordinates. The
 * panel closes whatever the outcome.
 */
using LogicLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GrazingPigTipPanelView : CustomBehavior
{
	public UILabel tipContent_lbl;

	public GameObject jydy_go;

	public GameObject moJie_go;

	public GameObject cancel_go;

	public GameObject maskClose_go;

	public const string panelName = "grazingpigtippanel";

	public const string guildHomeMapName = "ghcj";

	public const string jydyMapName = "jydy";

	public const string moJieMapName = "mojie";

	private BangPaiActivityPanelLogic panelLogic;

	private void AddUIListeners()
	{
		UIEventListener.Get(this.jydy_go).onClick = JydyClick;
		UIEventListener.Get(this.moJie_go).onClick = MoJieClick;
		UIEventListener.Get(this.cancel_go).onClick = CancelClick;
		UIEventListener.Get(this.maskClose_go).onClick = MaskCloseClick;
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	/// <summary>
	/// The param is ignored; the label text comes from the tip table.
	/// </summary>
	public override void Init(object param)
	{
		tipContent_lbl.text = Global.GetTip("GrazePig_Tip");
	}

	public void JydyBtnOnClick()
	{
		if (GetBtnClickResult())
		{
			string text = "jydy";
			// Nation 1 and below use the base map name; higher nations append nation minus one, so
			// nation 3 gives "jydy2".
			if (Global.mInterClient.mMainCharacter.mNation > 1)
			{
				text = "jydy" + (Global.mInterClient.mMainCharacter.mNation - 1);
			}
			if (JsonDB.Get_mapinfoDB(text) != null)
			{
				// The target is a random point from the "DragonEggRandom_Pos" config list; Next's
				// upper bound is exclusive, so every index of the list can come out.
				List<Vector2> posVec = Global.GetPosVec(Global.GetGlobalConfig("DragonEggRandom_Pos"));
				int index = new System.Random().Next(0, posVec.Count);
				float x = posVec[index].x;
				float y = posVec[index].y;
				if (GetShonesId() > 0)
				{
					// A shoe item id above zero means a teleport request; the last-find fields are
					// set first because the request is built from them.
					DisplayMap.mLastFindMap = text;
					DisplayMap.mLastFindMapX = x;
					DisplayMap.mLastFindMapY = y;
					Global.mInterClient.Send_C_S_UseFlyingShoes(DisplayMap.mLastFindMap, DisplayMap.mLastFindMapX, DisplayMap.mLastFindMapY, 0);
				}
				else
				{
					// Without a shoe, the "afmenu" panel is closed before auto path-finding
					// starts.
					UIManager.GetInstance().Close("afmenu");
					DisplayMap.CrossAutoFindRoad(text, x, y, "", 1);
				}
			}
		}
		// Reached on every path, including a refusal and a missing map record.
		ClosePanel();
	}

	public void MoJieBtnOnClick()
	{
		if (GetBtnClickResult())
		{
			string text = "mojie";
			if (Global.mInterClient.mMainCharacter.mNation > 1)
			{
				text = "mojie" + (Global.mInterClient.mMainCharacter.mNation - 1);
			}
			mapinfoDB mapinfoDB = JsonDB.Get_mapinfoDB(text);
			if (mapinfoDB != null)
			{
				// Unlike jydy, the target is the map record's fixed transfer point rather than a
				// random one.
				float x = mapinfoDB._trans_x;
				float y = mapinfoDB._trans_y;
				if (GetShonesId() > 0)
				{
					DisplayMap.mLastFindMap = text;
					DisplayMap.mLastFindMapX = x;
					DisplayMap.mLastFindMapY = y;
					Global.mInterClient.Send_C_S_UseFlyingShoes(DisplayMap.mLastFindMap, DisplayMap.mLastFindMapX, DisplayMap.mLastFindMapY, 0);
				}
				else
				{
					UIManager.GetInstance().Close("afmenu");
					DisplayMap.CrossAutoFindRoad(text, x, y, "", 1);
				}
			}
		}
		ClosePanel();
	}

	private bool GetBtnClickResult()
	{
		bool result = true;
		// This is a substring match, so any map ID containing "ghcj" blocks both destinations and
		// shows the alert.
		if (Global.mInterClient.mMap.mMap_ID.Contains("ghcj"))
		{
			result = false;
			Global.Alert(Global.GetTip("Scene_NoTip_1"));
		}
		return result;
	}

	private void ClosePanel()
	{
		UIManager.GetInstance().Close("grazingpigtippanel");
	}

	/// <summary>
	/// Returns the item id of the first flying-shoe record, in ascending _orderOfuse, whose office
	/// and level limits the character meets and which has at least one copy in the bag; returns 0
	/// when no record qualifies.
	/// </summary>
	public int GetShonesId()
	{
		int result = 0;
		int num = 0;
		List<FlyingShoesDB> list = JsonDB.FlyingShoesDBDict.Values.ToList();
		list.Sort((FlyingShoesDB left_db, FlyingShoesDB right_db) => left_db._orderOfuse.CompareTo(right_db._orderOfuse));
		for (int i = 0; i < list.Count; i++)
		{
			FlyingShoesDB flyingShoesDB = list[i];
			if (num == 0 && flyingShoesDB._officerLimit == 0 && Global.mInterClient.mMainCharacter.mLevel >= flyingShoesDB._openLevel)
			{
				num = flyingShoesDB._nItemId;
			}
			if (result == 0 && Global.mInterClient.mMainCharacter.officeId >= flyingShoesDB._officerLimit && Global.mInterClient.mMainCharacter.mLevel >= flyingShoesDB._openLevel && InterMsg.InterItemDef.GetItemNumInBag(flyingShoesDB._nItemId) > 0)
			{
				result = flyingShoesDB._nItemId;
			}
		}
		return result;
	}

	public void JydyClick(GameObject go)
	{
		PlaySound();
		JydyBtnOnClick();
	}

	public void MoJieClick(GameObject go)
	{
		PlaySound();
		MoJieBtnOnClick();
	}

	public void CancelClick(GameObject go)
	{
		PlaySound();
		ClosePanel();
	}

	public void MaskCloseClick(GameObject go)
	{
		// Closing through the mask plays no sound, unlike Cancel.
		ClosePanel();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
