/*
 * Builds one destination row in a map-selection list. The row shows a map's name, an optional
 * country icon and a country-state suffix, and a click sends an NPC transfer request and closes
 * the selection panel. InitMapID stores the driver NPC ids and the map id that ClickItemClick
 * later packs into the request, so it has to run before a click is handled. Awake wires the click
 * on clickItem_go.
 */
using UnityEngine;

public class NPCSelectMapItemView : MonoBehaviour
{
	
	public UISprite countryIcon_spr;
	public UILabel mapName_lbl;
	public GameObject clickItem_go;

	/// <summary>
	/// These three fields are set only in InitMapID and are read only by ClickItemClick.
	/// </summary>
	private uint driverNpcUid;
	private int driverNpcDefId;
	private string mapId;


	private void AddUIListeners()
	{
		UIEventListener.Get(clickItem_go).onClick = ClickItemClick;
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		AddUIListeners ();
		AddListeners ();
	}
		
	private void OnDestroy()
	{
		RemoveListeners ();
	}

	//地图id信息， 地图状态，当前国家状态
	public void InitMapID(int map_type, string id,Country.CountryState state, uint driver_uid, int driver_def_id)
	{
        mapId = id;
        driverNpcUid = driver_uid;
        driverNpcDefId = driver_def_id;

        var map_data = JsonDB.Get_mapinfoDB (id);
		if (map_data != null) {
			// A _county of zero or less counts as no country, and the icon is hidden.
			if (map_data._county > 0) {
				countryIcon_spr.gameObject.AFShow ();
				countryIcon_spr.spriteName = Global.GetCountryIconName (map_data._county);
				countryIcon_spr.MakePixelPerfect ();
			} else {
				countryIcon_spr.gameObject.AFHide ();
			}
			string tip = "";
			string state_str = "";

			var countrydata = JsonDB.Get_country_baseDB (map_data._county);
			// The country prefix and state text appear only when map_type is 1 or the map belongs
			// to the character's ally nation. Otherwise both stay empty and only the map name
			// shows.
			if (map_type == 1 || Global.mInterClient.mMainCharacter.mAllyNation == map_data._county) {
				if (countrydata != null) {
					tip = StringHelper.BuildString (countrydata._name, "·");
				}
				if (Global.mInterClient.mMainCharacter.mNation == map_data._county) {
					state_str = Global.GetTip ("C&N_P_C_M_I_V&1", GetNationState (state, false));
				} else if (Global.mInterClient.mMainCharacter.mAllyNation == map_data._county) {
					state_str = Global.GetTip ("C&N_P_C_M_I_V&2", GetNationState (state, false));
				} else {
					state_str = GetNationState (state,true);
				}
			}
				
			// The color tag tints the prefix and the map name. The state text is appended after
			// the closing "[-]", so it keeps its own color.
			mapName_lbl.text = StringHelper.BuildString ("[927A71]", tip, map_data._mapname, "[-]",state_str);
		}
	}

	/// <summary>
	/// is_enermy selects tips 6 to 8 instead of 3 to 5. Any other state, such as enStateNone passed
	/// by the panel when no state is known, returns an empty string.
	/// </summary>
	public string GetNationState(Country.CountryState state, bool is_enermy = false )
	{
		switch (state) {
		case Country.CountryState.enStateNormal:
			return is_enermy ? Global.GetTip("C&N_P_C_M_I_V&6"): Global.GetTip("C&N_P_C_M_I_V&3");
		case Country.CountryState.enStateStrong:
			return is_enermy ? Global.GetTip("C&N_P_C_M_I_V&7"): Global.GetTip("C&N_P_C_M_I_V&4");
		case Country.CountryState.enStateSuper:
			return is_enermy ? Global.GetTip("C&N_P_C_M_I_V&8") : Global.GetTip("C&N_P_C_M_I_V&5");
		}
		return "";
	}

	public void ClickItemClick(GameObject go)
	{
		// The request reuses the ids stored by InitMapID and goes out as message 115 on the "misc"
		// channel. The panel is closed right after sending, without waiting for a reply.
		var package = new Misc.C_S_NpcTransfer ();
		package.nNpcId = driverNpcUid;
		package.nNpcDefId = driverNpcDefId;
		package.sDestMapId = mapId;
		Global.SendLuaMsg ("misc", 115, package);
		UIManager.GetInstance ().Close ("npcselectmappanel");
	}

	public void PlaySound()
	{
		Global.OpenCloseSound ();
	}
}
