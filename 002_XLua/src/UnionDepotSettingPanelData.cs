/*
 * Runs the guild depot auto-destroy settings dialog. Awake reads each dropdown's allowed range
 * from config, opens the shared background, subscribes to two messages and requests the current
 * settings. Each of the three dropdowns refills its grid from one shared pool of rows. Picking a
 * row comes back as a broadcast from that row, which updates a label and a current value. Confirm
 * sends the current values in one request and closes the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using guildpack;
using static LogicLibrary.UnionSystemLogic;
using System;
using UnityEngine.UI;

public class UnionDepotSettingPanelData : CustomBehavior
{
	public Transform cachePool_tf;
	public GameObject unionDepotSettingItem_pref;
	public Transform bg_tf;
	public UIButton phase_btn;
	public UILabel phaseNum_lbl;
	public UISprite phaseArrow_spr;
	public GameObject phaseSelector_go;
	public UIButton phaseMask_btn;
	public UIScrollView phaseItem_sv;
	public UIGrid phaseItem_grid;
	public UIButton roleQuality_btn;
	public UILabel roleQualityNum_lbl;
	public UISprite roleQualityArrow_spr;
	public GameObject roleQualitySelector_go;
	public UIButton roleQualityMask_btn;
	public UIScrollView roleQualityItem_sv;
	public UIGrid roleQualityItem_grid;
	public UIButton petQuality_btn;
	public UILabel petQualityNum_lbl;
	public UISprite petQualityArrow_spr;
	public GameObject petQualitySelector_go;
	public UIButton petQualityMask_btn;
	public UIScrollView petQualityItem_sv;
	public UIGrid petQualityItem_grid;
	public UIButton cancel_btn;
	public UIButton confirm_btn;

	/// <summary>
	/// Each low/high pair is a dropdown's inclusive range from config and stays 0 if absent. Each
	/// current value starts at 0, changes on a server update or a row pick, and is what Confirm
	/// sends.
	/// </summary>
	private int lowRolePhase;
	private int highRolePhase;
	private int currentRolePhase;
	private int lowRoleQuality;
	private int highRoleQuality;
	private int currentRoleQuality;
	private int lowPetQuality;
	private int highPetQuality;
	private int currentPetQuality;

	/// <summary>
	/// Number of rows handed out since the last UnPool. Rows below this index are in use, and it
	/// never exceeds cacheItemList.Count.
	/// </summary>
	private int cachedItemNum;
	/// <summary>
	/// Every row ever created; one pool serves all three dropdowns.
	/// </summary>
	private List<UnionDepotSettingItemData> cacheItemList = new List<UnionDepotSettingItemData>();

	/// <summary>
	/// Setter-only toggle: true shows the phase dropdown and flips its arrow vertically, false
	/// hides it and restores the arrow. The next two properties do the same for their dropdowns.
	/// </summary>
	private bool PhasePanelOpenStatus
	{
		set
		{
			if (value == true)
			{
				GameObjectExpand.AFShow(phaseSelector_go);
				phaseArrow_spr.flip = UIBasicSprite.Flip.Vertically;
			}
			else
			{
				GameObjectExpand.AFHide(phaseSelector_go);
				phaseArrow_spr.flip = UIBasicSprite.Flip.Nothing;
			}
		}
	}

	private bool RoleQualityPanelOpenStatus
	{
		set
		{
			if (value == true)
			{
				GameObjectExpand.AFShow(roleQualitySelector_go);
				roleQualityArrow_spr.flip = UIBasicSprite.Flip.Vertically;
			}
			else
			{
				GameObjectExpand.AFHide(roleQualitySelector_go);
				roleQualityArrow_spr.flip = UIBasicSprite.Flip.Nothing;
			}
		}
	}

	private bool PetQualityPanelOpenStatus
	{
		set
		{
			if (value == true)
			{
				GameObjectExpand.AFShow(petQualitySelector_go);
				petQualityArrow_spr.flip = UIBasicSprite.Flip.Vertically;
			}
			else
			{
				GameObjectExpand.AFHide(petQualitySelector_go);
				petQualityArrow_spr.flip = UIBasicSprite.Flip.Nothing;
			}
		}
	}

	public void PhaseClick()
	{
		ShowPahseSelector();
	}

	public void PhaseMaskClick()
	{
		PhasePanelOpenStatus = false;
	}

	public void RoleQualityClick()
	{
		ShowRoleQualitySelector();
	}

	public void RoleQualityMaskClick()
	{
		RoleQualityPanelOpenStatus = false;
	}

	public void PetQualityClick()
	{
		ShowPetQualitySelector();
	}

	public void PetQualityMaskClick()
	{
		PetQualityPanelOpenStatus = false;
	}

	public void CancelClick()
	{
		Close();
	}

	/// <summary>
	/// Builds a role entry with stage and quality, and a pet entry with quality only, whose stage
	/// keeps its ItemSet default. If no server data or pick arrived, every value sent is 0.
	/// </summary>
	public void ConfirmClick()
	{
		ItemSet rolePickSet = new ItemSet();
		rolePickSet.nType = (int)DepotCategory.Role;
		rolePickSet.nStage = currentRolePhase;
		rolePickSet.nQuality = currentRoleQuality;
		ItemSet petPickSet = new ItemSet();
		petPickSet.nType = (int)DepotCategory.Pet;
		petPickSet.nQuality = currentPetQuality;
		C_S_Depot_Auto_Destroy_Set_Req req = new C_S_Depot_Auto_Destroy_Set_Req();
		req.info.Add(rolePickSet);
		req.info.Add(petPickSet);
		Global.SendLuaMsg("guild", (int)UnionLogicNetNotifyID.DEPOT_AUTO_DESTORY_SET_REQ, req);
		Close();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	/// <summary>
	/// Reset runs first so every dropdown starts hidden. Both listeners are registered before the
	/// settings request goes out, so the reply can be handled.
	/// </summary>
	private void Awake()
	{
		Reset();

		//	read config
		ReadAutoDestroyConfig();

		PubBgPrefabParam bgParam1 = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("U_D_P_1"), bg_tf, this.Close, PubBgPrefabType.BgType1, 610, 400);
		MsgDispatch.SendMsg((int)CommandID.VIEW_OPEN_PUB_BG, bgParam1);

		MsgDispatch.AddListener("UnionSystemLogic_UPDATE_DEPOT_SETTING_DATA", UpdateDepotSettingData);
		MsgDispatch.AddListener("UnionSystemLogic_CLICK_SELECT_ITEM", OnDepotSettingItemSelect);
		Global.SendLuaMsg("guild", (int)UnionLogicNetNotifyID.DEPOT_AUTO_DESTORY_REQ, "");
	}

	void OnDestroy()
	{
		MsgDispatch.RemoveListener("UnionSystemLogic_UPDATE_DEPOT_SETTING_DATA", UpdateDepotSettingData);
		MsgDispatch.RemoveListener("UnionSystemLogic_CLICK_SELECT_ITEM", OnDepotSettingItemSelect);
	}

	private void Reset()
	{
		phaseNum_lbl.text = "";
		PhasePanelOpenStatus = false;
		roleQualityNum_lbl.text = "";
		RoleQualityPanelOpenStatus = false;
		petQualityNum_lbl.text = "";
		PetQualityPanelOpenStatus = false;
		// Hiding the pool parent keeps parked rows out of view.
		GameObjectExpand.AFHide(cachePool_tf.gameObject);
	}

	/// <summary>
	/// Copies the server reply into labels and current values, and ignores any other payload type.
	/// Role entries set phase and quality, pet entries set quality only, and other types are
	/// skipped. A later entry of the same type overwrites an earlier one.
	/// </summary>
	private void UpdateDepotSettingData(object cmd)
	{
		S_C_Depot_Auto_Destroy_Set_Res res = cmd as S_C_Depot_Auto_Destroy_Set_Res;
		if (res != null)
		{
			for (int i = 0; i < res.setList.Count; i++)
			{
				ItemSet itemSet = res.setList[i];
				switch ((DepotCategory)itemSet.nType)
				{ 
					case DepotCategory.Role:
						phaseNum_lbl.text = itemSet.nStage == 0 ? Global.GetTip("E_S_D_11310") : Global.GetTip("E_S_D_11311", itemSet.nStage);
						currentRolePhase = itemSet.nStage;
						roleQualityNum_lbl.text = itemSet.nQuality == 0 ? Global.GetTip("A_B_P_L_10567") : ColorFormatHelper.GetColorNameByQuality(itemSet.nQuality) + Global.GetTip("U_D_S_P_D_11743");
						currentRoleQuality = itemSet.nQuality;
						break;
					case DepotCategory.Pet:
						petQualityNum_lbl.text = itemSet.nQuality == 0 ? Global.GetTip("A_B_P_L_10569") : ColorFormatHelper.GetColorNameByQuality(itemSet.nQuality) + Global.GetTip("U_D_S_P_D_11742");
						currentPetQuality = itemSet.nQuality;
						break;
				}
			}
		}
	}

	/// <summary>
	/// Handles the broadcast from UnionDepotSettingItemData.BgClick. The row's category chooses
	/// which label, current value and dropdown to update. Level 0 uses the same zero-value tips as
	/// UpdateDepotSettingData.
	/// </summary>
	private void OnDepotSettingItemSelect(object param)
	{
		UnionDepotSettingItemData item = param as UnionDepotSettingItemData;
		if (item == null) return;
		switch (item.category)
		{ 
			case UnionDepotDestroyCategory.RolePhase:
				phaseNum_lbl.text = item.level == 0 ? Global.GetTip("E_S_D_11310") : Global.GetTip("E_S_D_11311", item.level);
				currentRolePhase = item.level;
				PhasePanelOpenStatus = false;
				break;
			case UnionDepotDestroyCategory.RoleQuality:
				roleQualityNum_lbl.text = item.level == 0 ? Global.GetTip("A_B_P_L_10567") : ColorFormatHelper.GetColorNameByQuality(item.level) + Global.GetTip("U_D_S_P_D_11743");
				currentRoleQuality = item.level;
				RoleQualityPanelOpenStatus = false;
				break;
			case UnionDepotDestroyCategory.PetQuality:
				petQualityNum_lbl.text = item.level == 0 ? Global.GetTip("A_B_P_L_10569") : ColorFormatHelper.GetColorNameByQuality(item.level) + Global.GetTip("U_D_S_P_D_11742");
				currentPetQuality = item.level;
				PetQualityPanelOpenStatus = false;
				break;
		}
	}

	/// <summary>
	/// Parses '|'-separated 'low;high' segments for phase, role quality and pet quality, in that
	/// order. For example, '1;5|2;4|3;6' gives phase 1 to 5, role quality 2 to 4 and pet quality 3
	/// to 6. Segments with fewer than two values, and any after the third, are ignored.
	/// </summary>
	private void ReadAutoDestroyConfig()
	{
		global_configDB config = JsonDB.Get_global_configDB("GUILD_DEPOT_DESTROY_SETTING");
		if (config == null) return;
		string[] range = config._var.Split('|');
		for (int i = 0; i < range.Length; ++i)
		{
			string[] vals = range[i].Split(';');
			if (vals.Length >= 2)
			{
				switch (i)
				{ 
					case 0:
						lowRolePhase = StringExpand.AFToInt(vals[0]);
						highRolePhase = StringExpand.AFToInt(vals[1]);	
						break;

					case 1:
						lowRoleQuality = StringExpand.AFToInt(vals[0]);
						highRoleQuality = StringExpand.AFToInt(vals[1]);
						break;

					case 2:
						lowPetQuality = StringExpand.AFToInt(vals[0]);
						highPetQuality = StringExpand.AFToInt(vals[1]);
						break;
				}
			}
		}
	}

	private void Close()
	{
		UIManager.GetInstance().Close("uniondepotsettingpanel");
	}

	private void ShowPahseSelector()
	{
		PhasePanelOpenStatus = true;
		GenerateSelectItems(UnionDepotDestroyCategory.RolePhase, lowRolePhase, highRolePhase, phaseItem_grid, phaseItem_sv);
	}

	private void ShowRoleQualitySelector()
	{
		RoleQualityPanelOpenStatus = true;
		GenerateSelectItems(UnionDepotDestroyCategory.RoleQuality, lowRoleQuality, highRoleQuality, roleQualityItem_grid, roleQualityItem_sv);
	}

	private void ShowPetQualitySelector()
	{
		PetQualityPanelOpenStatus = true;
		GenerateSelectItems(UnionDepotDestroyCategory.PetQuality, lowPetQuality, highPetQuality, petQualityItem_grid, petQualityItem_sv);
	}

	/// <summary>
	/// Parks every pooled row, then places rows from highVal down to lowVal, then adds a 0 row
	/// last. With low 1 and high 3 the grid lists 3, 2, 1, 0.
	/// </summary>
	public void GenerateSelectItems(UnionDepotDestroyCategory category, int lowVal, int highVal, UIGrid grid, UIScrollView scrollView)
	{
		UnPool();

		for (int i = highVal; i >= lowVal; --i)
		{
			GetCacheItem(grid.transform).SetData(category, i);
		}
		GetCacheItem(grid.transform).SetData(category, 0);		// will always downlimit to 0
		// Grid and scroll view are reset only after all rows are placed, so the layout covers
		// every new row.
		grid.Reposition();
		scrollView.ResetPosition();
	}

	/// <summary>
	/// Moves every row under the hidden pool, including rows shown in another dropdown's grid, and
	/// restarts handing out rows from index 0.
	/// </summary>
	private void UnPool()
	{
		for (int i = 0; i < cacheItemList.Count; ++i)
		{
			GameObjectExpand.AFHide(cacheItemList[i].gameObject);
			cacheItemList[i].transform.parent = cachePool_tf;
		}
		cachedItemNum = 0;
	}

	/// <summary>
	/// Past the end of the list, creates a row from the prefab under parent and keeps it. Otherwise
	/// it reuses the pooled row at cachedItemNum, reparents it and shows it. The counter always
	/// advances, so successive calls return distinct rows.
	/// </summary>
	private UnionDepotSettingItemData GetCacheItem(Transform parent)
	{
		UnionDepotSettingItemData item = null;
		if (cachedItemNum >= cacheItemList.Count)
		{
			item = Global.AddWidget<UnionDepotSettingItemData>(parent, unionDepotSettingItem_pref);
			cacheItemList.Add(item);
		}
		else
		{
			item = cacheItemList[cachedItemNum];
			item.transform.parent = parent;
			GameObjectExpand.AFShow(item.gameObject);
		}
		++cachedItemNum;
		return item;
	}
}
