/*
 * Lists the transfer destinations a driver NPC offers and lets the player pick one. Init reads
 * "MapData" and the NPC ids from a dictionary. It closes the panel at once if MapData is missing,
 * empty or "0"; otherwise it asks for country strength data. The reply arrives as the
 * "Nation_UpdateCountryStrengthData" message, which fills countryStateDic and then builds the rows
 * in ShowMapBtn. MapData holds a mode before '#' and '|'-separated map ids after it. ShowMapBtn
 * filters the ids by that mode, sizes the background to the row count, and may auto-click one row
 * after a short wait.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using AllaNor;

public class NPCSelectMapPanelView : CustomBehavior {
	public GameObject mask_go;
	public UISprite innerBg_spr;
	public UISprite bg_spr;
	public UILabel curMapName_lbl;
	public UIGrid map_grid;
	public GameObject close_go;
	public GameObject NPCSelectMapItem_pref;
	
	private string mapData = "";
	/// <summary>
	/// Maps a country id to its state. Only the first state received for a country is kept, and
	/// later duplicates are ignored.
	/// </summary>
	private Dictionary<int, Country.CountryState> countryStateDic = new Dictionary<int, Country.CountryState>();

	private uint driverNpcUid;
	private int driverNpcDefId;
	private NPCSelectMapItemView autoClickItem;

	//更新国家状态数据
	private void UpdateCountryStrengthData(object param)
	{
		Country.S_C_CountryStengthData s_c_cs = (Country.S_C_CountryStengthData)param;
		//初始化国家状态数据
		for (int i = 0; i < s_c_cs.list.Count; i++) {
			var node = s_c_cs.list[i];
			if (!countryStateDic.ContainsKey(node.nCountry)) {
				countryStateDic.Add(node.nCountry, (Country.CountryState)node.state);
			}
		}
		// Rows are built only after state data exists, so each row can show its country's state.
		ShowMapBtn();
	}


	//Unity组件添加监听
	//添加点击函数监听
	private void AddUIListeners()
	{
		UIEventListener.Get(close_go).onClick = CloseClick;
		UIEventListener.Get(mask_go).onClick = CloseClick;
	}

	//方法用来接受消息
	private void AddListeners()
	{
		MsgDispatch.AddListener( "Nation_UpdateCountryStrengthData", UpdateCountryStrengthData);
	}

    //方法用来移除消息
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Nation_UpdateCountryStrengthData", UpdateCountryStrengthData);
    }

    private void Awake()
	{
		AddUIListeners ();
		AddListeners ();
        // The background stays hidden until ShowMapBtn has sized it.
        bg_spr.gameObject.AFHide ();
    }

	private void OnDestroy()
	{
		RemoveListeners ();
	}

	public override void Init(object param)
	{
		var d = (Dictionary<string, object>)param;
		// The value is reset so a missing key cannot reuse the map data from an earlier Init.
		mapData = "";
		if (d.ContainsKey("MapData")) {
			mapData = d["MapData"] as string;
		}
        if (string.IsNullOrEmpty(mapData) || mapData.Equals("0"))
        {
            CloseClick(null);
            return;
        }
		if (d.ContainsKey("NpcUid"))
		{
			// This unboxing cast needs the stored value to be exactly a uint. Any other boxed type
			// throws InvalidCastException, and the same holds for the int cast below.
			driverNpcUid = (uint) d["NpcUid"];
		}

		if (d.ContainsKey("NpcDefId"))
		{
			driverNpcDefId = (int) d["NpcDefId"];
		}

		// The answer comes back through the listener registered in AddListeners, which leads to
		// ShowMapBtn.
		Global.mInterClient.LuaMsg ("Country", 220, "");
	}

	//显示可到达的一级目的地
	private void ShowMapBtn()
	{
        // For example, "0#mapA|mapB" gives mode "0" and the list "mapA|mapB". Without a '#',
        // nothing is shown and the panel stays open with its background hidden.
        var mapdatas = mapData.Split('#');
        if (mapdatas.Length < 2)
        {
            return;
        }

		// Auto-selection is used only when exactly two countries have _country_show equal to 1.
		var countryCount = 0;
		foreach (var countryBase in JsonDB.country_baseDBDict.Values)
		{
			if (countryBase._country_show == 1)
			{
				countryCount++;
			}
		}
		
		var needAutoSelect = countryCount == 2;
        autoClickItem = null;

        if (Global.mInterClient != null && Global.mInterClient.mMap != null) {
			var map_data = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
			if (map_data != null) {
				string tip = "";
				var countrydata = JsonDB.Get_country_baseDB(map_data._county);
				if (countrydata != null) {
					tip = StringHelper.BuildString(countrydata._name, "·");
				}
				curMapName_lbl.text = StringHelper.BuildString(tip, map_data._mapname);
				var splitstr = mapdatas[1].Split ('|');
				int count = 0;
				for (int i = 0; i < splitstr.Length; i++) {
					// The current map is never listed as a destination.
					if (!Global.mInterClient.mMap.mMap_ID.Equals (splitstr [i])) {
						var temp = JsonDB.Get_mapinfoDB (splitstr [i]);
						// A row is added when the map has no info, or when neither exclusion
						// applies. Mode "0" hides maps of foreign countries that are not the ally.
						// Mode "1" hides maps in the current map's own country.
						if (temp == null || 
						    (!(mapdatas [0].Equals ("0") && 
						     map_data._county != temp._county &&
						     Global.mInterClient.mMainCharacter.mAllyNation != temp._county) 
						    && 
						    !(mapdatas [0].Equals ("1") && map_data._county == temp._county) )) 
						{
						    // When the map's country has no entry in countryStateDic, the row gets
						    // enStateNone and shows no state text.
						    var nationState = Country.CountryState.enStateNone;
						    var mapInfo = JsonDB.Get_mapinfoDB(splitstr[i]);
						    if (mapInfo != null && countryStateDic.ContainsKey(mapInfo._county))
						    {
						        nationState = countryStateDic[mapInfo._county];
						    }
                            var tempMapItem = Global.AddWidget<NPCSelectMapItemView>(map_grid.transform, NPCSelectMapItem_pref);
                            tempMapItem.InitMapID(mapdatas[0].AFToInt(0), splitstr[i], nationState, driverNpcUid, driverNpcDefId);
                            map_grid.Reposition();
                            count++;

                            // If the last target was an enemy country and two countries are shown,
                            // the row picked is one outside the character's nation. Otherwise it
                            // is a row whose country matches the target map's country. Later rows
                            // overwrite earlier picks, so the last match wins.
                            if (DisplayMap.lastEnermyCountryLoadData != null)
                            {
                                if (!string.IsNullOrEmpty(DisplayMap.lastEnermyCountryLoadData.targetMapId))
                                {
                                    if (DisplayMap.lastEnermyCountryLoadData.countryType ==
                                        FindCountryType.EnermyCountry)
                                    {
                                        if (needAutoSelect && mapInfo != null && mapInfo._county !=
                                            Global.mInterClient.mMainCharacter.mNation)
                                        {
                                            autoClickItem = tempMapItem;
                                        }
                                    }
                                    else
                                    {
                                        var destMapInfo =
                                            JsonDB.Get_mapinfoDB(DisplayMap.lastEnermyCountryLoadData.targetMapId);
                                        var curMapInfo = JsonDB.Get_mapinfoDB(splitstr[i]);
                                        if (destMapInfo != null && curMapInfo != null &&
                                            destMapInfo._county == curMapInfo._county)
                                        {
                                            autoClickItem = tempMapItem;
                                        }
                                    }
                                }
                            }
						}
					}
				}
				// For example, a cellHeight of 60 with 3 rows gives an inner height of 197 and a
				// background height of 365.
				innerBg_spr.height = 17 + (int)(map_grid.cellHeight * count);
                bg_spr.height = innerBg_spr.height + 168;
                bg_spr.gameObject.AFShow ();

                if (autoClickItem != null)
                {
                    StartCoroutine(DelayAutoClickItem());
                }
            }
		} else {
			// The panel closes when there is no client or no current map. If the current map has
			// no info, the panel stays open with its background hidden.
			CloseClick (null);
		}
	}

    private IEnumerator DelayAutoClickItem()
    {
        // The field is checked again after the cached wait before the click is simulated. Clicking
        // sends the transfer and closes this panel.
        yield return WaitForSecondsCache.WaitForSeconds_05;
        if (autoClickItem != null)
        {
            autoClickItem.ClickItemClick(null);
        }
    }

	public void MaskClick(GameObject go)
	{
		// Behaves the same as CloseClick. The mask itself is wired to CloseClick in
		// AddUIListeners.
		UIManager.GetInstance ().Close ("npcselectmappanel");
	}

	public void CloseClick(GameObject go)
	{
		UIManager.GetInstance ().Close ("npcselectmappanel");
	}

	public void PlaySound()
	{
		Global.OpenCloseSound ();
	}
}
