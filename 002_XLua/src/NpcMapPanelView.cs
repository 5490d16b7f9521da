/*
 * Drives a map panel whose left side shows one of three modes (current map, country map, world
 * map), tracked by mLeftShowType. Awake takes the shared NpcMapViewData model, wires button clicks
 * and MsgDispatch listeners, and groups world-map rows by country. Start then opens the
 * current-map mode. That mode runs through LoadNpcMap: it shows the map, reloads monsters,
 * rebuilds the tag buttons and asks the server for the domain owner, whose reply arrives in
 * ResultDomainDetails. Tag lists draw from one reusable pool of NpcNameView rows, and the country
 * mode draws from a pool of WorldClickView cells; clicking a row goes through GotoFindTarget into
 * a local goto link.
 */
using DG.Tweening;
using InterMsg;
using System;
using System.Collections;
using System.Collections.Generic;
using DataLibrary;
using UnityEngine;
using AllaNor;

public class NpcMapPanelView : CustomBehavior
{
    public UITexture countryBg_tex;
    public GameObject autoGo_go;
    public UILabel guildName_lbl;
    public GameObject select_go;
    public UIGrid miniNpcTag_grid;
    public UISprite countryNameInCurMap_spr;
    public UISprite countryNameInCountryMap_spr;
    public UISprite changeEffect_spr;
    public UILabel playerPos_lbl;
    public UISprite myPointEffect_spr;
    public Transform countryMap_tf;
    public GameObject curMapPanel_go;
    public UILabel curMapName_lbl;
    public UIScrollView minNpc_sv;
    public UIGrid minNpc_grid;
    public GameObject countryMapPanel_go;
    public GameObject worldMapPanel_go;
    public Transform selfFlag_tf;
    public Transform friendCountryFlag_tf;
    public Transform myCountryFlag_tf;
    public UILabel ownerGuild_lbl;
    public Transform countryFlagParent_tf;
    public GameObject curMap_go;
    public UISprite curMap_spr;
    public UILabel curMap_lbl;
    public GameObject countryMap_go;
    public UISprite countryMap_spr;
    public UILabel countryMap_lbl;
    public GameObject worldMap_go;
    public UISprite worldMap_spr;
    public UILabel worldMap_lbl;
    public GameObject close_go;
    public GameObject NpcName_pref;

    /// <summary>
    /// Indexed by tag type: 0 monsters, 1 NPCs, 2 map connections. ShowTagButtons addresses entries
    /// 0, 1 and 2 directly, so the array needs at least three buttons, and each button's
    /// NpcMapBtnItem._index is what SelectTag switches on.
    /// </summary>
    public NpcMapBtnItem[] _mapTagBtns;
    public GameObject WorldClickPrefab;

    public DisplayObjectNpcMap mDisplayNpcMap;
    public GameObject mMapList;
    public bool mChangeMap = true;

    public GameObject mWorldBoxColGo;
    public UILabel mCurMapNameLab;

    public GameObject mCurMapPanel;

    /// <summary>
    /// Indexed by nation id minus one, so nation 1 uses element 0; WorldMapClick skips ids outside
    /// 1..Count.
    /// </summary>
    public List<UnityEngine.Vector3> myCountryFlagPosList;
    /// <summary>
    /// Indexed by the current map's country id minus one; used to place selfFlag_tf in world mode.
    /// </summary>
    public List<UnityEngine.Vector3> selfFlagPosInWorldList;

    private DataLibrary.NpcMapViewData typeObj;
    /// <summary>
    /// Index of the selected tag, or -1 for none. SelectTag returns early when asked for the same
    /// index, so ShowTagButtons resets this to -1 to force a refresh after a map change.
    /// </summary>
    private int mCurTagType = -1;
    /// <summary>
    /// Starts at -1 so the first ClickCurMap from Start is not skipped by its same-mode check.
    /// </summary>
    private int mLeftShowType = -1;//0  currentmap  1  countrymap  2 worldmap
    private NpcNameView mLastClickNpcNameData;

    /// <summary>
    /// These four values are filled by SetMapCenter from the map's little-map settings and feed
    /// GetOffsetX/GetOffsetY.
    /// </summary>
    private int captureRatio = 1;
    private int smallMapAddWidth = 0;
    private int smallMapAddHeight = 0;
    private float scale = 1;

    private Color selectLabColor = new Color(144f / 255, 113f / 255, 101f / 255);
    private Color noSelectLabColor = new Color(144f / 255, 113f / 255, 101f / 255);

    private string selectMapTagSprite = "btn_dt_anniu2";
    private string noSelectMapTagSprite = "btn_dt_anniu1";

    private Color selectMapTagLabEffectColor = new Color(100f / 255, 7f / 255, 9f / 255);
    private Color noSelectMapTagLabEffectColor = new Color(74f / 255, 62f / 255, 58f / 255);

    /// <summary>
    /// First tag found visible by ShowTagButtons, which checks NPCs, then monsters, then
    /// connections; -1 when none is visible.
    /// </summary>
    private int mDefaultTagType = -1;

    /// <summary>
    /// Country shown in country mode; WorldMapClick sets it to 0, and CreatWorldClickObjs shows no
    /// cells for 0.
    /// </summary>
    private int curSelectCountry = 2;
    /// <summary>
    /// World-map rows keyed by _in_country; built once in Awake and read by CreatWorldClickObjs.
    /// </summary>
    private Dictionary<int, List<worldmapDB>> worldMapDBDic = new Dictionary<int, List<worldmapDB>>();
    /// <summary>
    /// Pool of city cells under mWorldBoxColGo; cells are hidden and reused, never removed.
    /// </summary>
    private List<WorldClickView> ClickObjs = new List<WorldClickView>();
    /// <summary>
    /// Flag objects keyed by their child name under countryFlagParent_tf parsed as int;
    /// Dictionary.Add throws if two children share a name.
    /// </summary>
    private Dictionary<int, GameObject> selectCountyFlagDic = new Dictionary<int, GameObject>();

    /// <summary>
    /// One row pool shared by all three tags; rows past the current list length are hidden rather
    /// than destroyed.
    /// </summary>
    private List<NpcNameView> npcNameList = new List<NpcNameView>();
    /// <summary>
    /// Map whose data is listed; it can differ from the player's map when a city is opened through
    /// ClickCity.
    /// </summary>
    private string curShowMapId = "";

    // 我的位置传送点
    private Transform mMyPoint;

    /// <summary>
    /// Buttons are wired once from Awake.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(curMap_go).onClick = CurMapClick;
        UIEventListener.Get(countryMap_go).onClick = CountryMapClick;
        UIEventListener.Get(worldMap_go).onClick = WorldMapClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
        for (int i = 0; i < this._mapTagBtns.Length; i++)
        {
            UIEventListener.Get(this._mapTagBtns[i].gameObject).onClick = this.SelectTag;
        }

        // Each child of countryMap_tf must be named with a nation id, since int.Parse throws on
        // other names. Locked nations are greyed but still wired; SelectCountry repeats the lock
        // check and alerts instead.
        foreach (Transform countryTf in countryMap_tf)
        {
            bool limit = !NationSystemPanelViewData.GetNationIDShow(int.Parse(countryTf.name));
            Global.SetGreyRecursively(countryTf.gameObject, limit);

            foreach (Transform child in countryTf)
            {
                UIEventListener.Get(child.gameObject).onClick = SelectCountry;
            }
        }
    }

    /// <summary>
    /// Message names here must match RemoveListeners exactly, or OnDestroy leaves handlers bound to
    /// a destroyed view.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener("npcMap_ShowEffectMask", ShowEffectMask);
        MsgDispatch.AddListener("npcMap_GotoFindTarget", GotoFindTarget);
        MsgDispatch.AddListener("npcMap_GetMyPoint", GetMyPoint);
        MsgDispatch.AddListener("npcMap_ClickCity", ClickCity);
        MsgDispatch.AddListener("Guild_DomainInfoDetails", ResultDomainDetails);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("npcMap_ShowEffectMask", ShowEffectMask);
        MsgDispatch.RemoveListener("npcMap_GotoFindTarget", GotoFindTarget);
        MsgDispatch.RemoveListener("npcMap_GetMyPoint", GetMyPoint);
        MsgDispatch.RemoveListener("npcMap_ClickCity", ClickCity);
        MsgDispatch.RemoveListener("Guild_DomainInfoDetails", ResultDomainDetails);
    }

    public void CurMapClick(GameObject go)
    {
        ClickCurMap();
    }

    /// <summary>
    /// Opens the country that owns the player's map when mapinfoDB gives a positive _county; for a
    /// map with _county 0 or no row, it falls back to the player's own nation.
    /// </summary>
    public void CountryMapClick(GameObject go)
    {
        if (Global.mInterClient != null && Global.mInterClient.mMap != null)
        {
            mapinfoDB objDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);

            if (objDB != null && objDB._county > 0)
            {
                ClickCountryMap(objDB._county);
            }
            else
            {
                ClickCountryMap(Global.mInterClient.mMainCharacter.mNation);
            }
        }
    }

    public void WorldMapClick(GameObject go)
    {
        // Already in world mode, so the panel is not rebuilt.
        if (mLeftShowType == 2)
        {
            return;
        }

        // Clearing the country lets a later ClickCountryMap for the previous country go through.
        curSelectCountry = 0;
        mLeftShowType = 2;
        changeEffect_spr.gameObject.AFHideShow();
        curMap_spr.spriteName = noSelectMapTagSprite;
        curMap_lbl.effectStyle = UILabel.Effect.None;
        countryMap_spr.spriteName = noSelectMapTagSprite;
        countryMap_lbl.effectStyle = UILabel.Effect.None;
        worldMap_spr.spriteName = selectMapTagSprite;
        worldMap_lbl.effectStyle = UILabel.Effect.Outline;

        curMapPanel_go.AFHide();
        countryMapPanel_go.AFHide();
        worldMapPanel_go.AFShow();

        if (Global.mInterClient != null && Global.mInterClient.mMap != null)
        {
            mapinfoDB objDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);

            // Shows the world flag whose key equals the current map's country.
            if (objDB != null && selectCountyFlagDic.ContainsKey(objDB._county))
            {
                selectCountyFlagDic[objDB._county].gameObject.AFShow();
            }
        }

        if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
        {
            // Nation 2 places the flag at myCountryFlagPosList[1]; ids of 0 or above Count leave
            // the flag where it was.
            if (Global.mInterClient.mMainCharacter.mNation > 0 && Global.mInterClient.mMainCharacter.mNation <= myCountryFlagPosList.Count)
            {
                myCountryFlag_tf.localPosition = myCountryFlagPosList[Global.mInterClient.mMainCharacter.mNation - 1];
            }
            // The ally flag is shown only when the ally nation id indexes the list.
            if (Global.mInterClient.mMainCharacter.mAllyNation > 0 && Global.mInterClient.mMainCharacter.mAllyNation <= myCountryFlagPosList.Count)
            {
                friendCountryFlag_tf.gameObject.AFShow();
                friendCountryFlag_tf.localPosition = myCountryFlagPosList[Global.mInterClient.mMainCharacter.mAllyNation - 1];
            }
        }

        if (Global.mInterClient != null && Global.mInterClient.mMap != null)
        {
            mapinfoDB objDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);

            if (objDB != null && objDB._county > 0 && objDB._county <= selfFlagPosInWorldList.Count)
            {
                selfFlag_tf.localPosition = selfFlagPosInWorldList[objDB._county - 1];
            }
        }
    }


    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("npcmappanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }


    /// <summary>
    /// Unity runs Awake before Start, so typeObj is set before Start's ClickCurMap reaches
    /// LoadNpcMap, which uses it.
    /// </summary>
    private void Awake()
    {
        this.typeObj = ModelManager.Instance.Get<DataLibrary.NpcMapViewData>();
        mCurMapNameLab.text = Global.mInterClient.mMap.mName;

        // Each grid reposition also resets the scroll view so the list starts at its top.
        this.minNpc_grid.onReposition = ResetPosition;

        this.AddUIListeners();
        this.AddListeners();

        LoadWorldMapData();

        foreach (Transform tf in countryFlagParent_tf)
        {
            // Names are converted with AFToInt so they can match mapinfoDB _county values.
            selectCountyFlagDic.Add(tf.name.AFToInt(), tf.gameObject);
        }
    }

    /// <summary>
    /// Clears the two effects that LoadEffect loaded, by the same names.
    /// </summary>
    private void OnDestroy()
    {
        this.RemoveListeners();
        UIEffectManager.Instance.ClearUIEffect("ditu_qiehuanyun_effect");
        UIEffectManager.Instance.ClearUIEffect("biaoshiguangquan_effect");
    }

    /// <summary>
    /// mLeftShowType is still -1 here, so ClickCurMap runs fully for the player's map.
    /// </summary>
    private void Start()
    {
        ClickCurMap();
        LoadEffect();
    }

    private void Update()
    {
        if (DisplayMap.mTarget != null)
        {
            // Coordinates are truncated by the int cast, so a target at x 12.7, z 40.2 shows
            // "12,40".
            this.playerPos_lbl.text = ((int)DisplayMap.mTarget.GetTransformX()).ToString() + "," + ((int)DisplayMap.mTarget.GetTransformZ()).ToString();

            if (DisplayMap.mIsCrossAuto)
            {
                this.autoGo_go.AFShow();
            }
            else
            {
                this.autoGo_go.AFHide();
            }
        }
    }

    /// <summary>
    /// 加载特效
    /// </summary>
    private void LoadEffect()
    {
        // The switch-cloud effect is parented to changeEffect_spr, which the mode switches hide
        // and reshow to replay it.
        UIEffectParam param1 = new UIEffectParam();
        param1.effectName = "ditu_qiehuanyun_effect";
        param1.parentTf = changeEffect_spr.transform;
        param1.uiCenterSprite = changeEffect_spr;
        UIEffectManager.Instance.LoadUIEffect(param1, GarteRel.StaticData.SourceLoderType.EFECT);

        // The marker ring effect is parented to myPointEffect_spr.
        UIEffectParam param2 = new UIEffectParam();
        param2.effectName = "biaoshiguangquan_effect";
        param2.parentTf = myPointEffect_spr.transform;
        param2.uiCenterSprite = myPointEffect_spr;
        UIEffectManager.Instance.LoadUIEffect(param2, GarteRel.StaticData.SourceLoderType.EFECT);

    }

    private void LoadWorldMapData()
    {
        // Rows are grouped by _in_country; the first row of a country creates its list.
        foreach (var item in JsonDB.worldmapDBDict.Values)
        {
            if (worldMapDBDic.ContainsKey(item._in_country))
            {
                worldMapDBDic[item._in_country].Add(item);
            }
            else
            {
                worldMapDBDic.Add(item._in_country, new List<worldmapDB>() { item });
            }
        }
    }

    private void ResetPosition()
    {
        this.minNpc_sv.ResetPosition();
    }

    /// <summary>
    /// 显示页签按钮
    /// </summary>
    /// <param name="map_id"></param>
    private void ShowTagButtons(string map_id)
    {
        // Tags are shown or hidden by what the map has, and their labels come from mapinfoDB
        // _map_tag.
        if (Global.mInterClient == null)
        {
            return;
        }
        if (Global.mInterClient.mMap == null)
        {
            return;
        }

        Dictionary<int, string> dic = new Dictionary<int, string>();

        mapinfoDB objDB = JsonDB.Get_mapinfoDB(map_id);
        if (objDB != null && !string.IsNullOrEmpty(objDB._map_tag))
        {
            // Format is "type;label" entries joined by '|', so "1;NPC|0;Mobs" yields {1:"NPC",
            // 0:"Mobs"}; each entry needs a ';' because map_tags[1] is read unconditionally, and a
            // repeated type keeps its last label.
            string[] tags = objDB._map_tag.Split('|');
            foreach (var item in tags)
            {
                string[] map_tags = item.Split(';');
                dic[map_tags[0].AFToInt()] = map_tags[1];
            }
        }

        // Check order decides the default tag: if NPCs exist the default is 1, even when monsters
        // and connections exist too.
        mDefaultTagType = -1;
        //NPC
        if ((map_id.Equals(Global.mInterClient.mMap.mMap_ID) && Global.mInterClient.mMap.mMiniNpc.Count > 0) || UtilGameHelper.GetMapNpc(map_id).Count > 0)
        {
            _mapTagBtns[1].gameObject.AFShow();
            if (dic.ContainsKey(1))
            {
                UILabel lb = _mapTagBtns[1].GetComponentInChildren<UILabel>();
                if (lb != null)
                {
                    lb.text = dic[1];
                }
            }
            if (mDefaultTagType == -1)
            {
                mDefaultTagType = 1;
            }
        }
        else
        {
            _mapTagBtns[1].gameObject.AFHide();
        }

        //怪
        if (typeObj.mMonsterList.Count > 0)
        {
            _mapTagBtns[0].gameObject.AFShow();
            if (dic.ContainsKey(0))
            {
                UILabel lb = _mapTagBtns[0].GetComponentInChildren<UILabel>();
                if (lb != null)
                {
                    lb.text = dic[0];
                }
            }

            if (mDefaultTagType == -1)
            {
                mDefaultTagType = 0;
            }
        }
        else
        {
            _mapTagBtns[0].gameObject.AFHide();
        }

        //门
        if (UtilGameHelper.GetMapConn(curShowMapId).Count > 0)
        {
            _mapTagBtns[2].gameObject.AFShow();
            if (dic.ContainsKey(2))
            {
                UILabel lb = _mapTagBtns[2].GetComponentInChildren<UILabel>();
                if (lb != null)
                {
                    lb.text = dic[2];
                }
            }
            if (mDefaultTagType == -1)
            {
                mDefaultTagType = 2;
            }
        }
        else
        {
            _mapTagBtns[2].gameObject.AFHide();
        }

        miniNpcTag_grid.Reposition();
        // Forcing mCurTagType to -1 makes SelectTag refill the list even if the default index
        // equals the previous tag.
        if (mDefaultTagType >= 0)
        {
            mCurTagType = -1;
            SelectTag(_mapTagBtns[mDefaultTagType].gameObject);
        }
    }


    /// <summary>
    /// Opens current-map mode for map_id, or for the player's map when map_id is empty. It returns
    /// at once when already in this mode, even if a different map_id is passed.
    /// </summary>
    public void ClickCurMap(string map_id = "")
    {
        if (mLeftShowType == 0)
        {
            return;
        }
        changeEffect_spr.gameObject.AFHideShow();
        mLeftShowType = 0;

        mWorldBoxColGo.AFHide();

        mCurMapPanel.AFShow();
        curMapPanel_go.AFShow();

        countryMapPanel_go.AFHide();
        worldMapPanel_go.AFHide();

        curMap_spr.spriteName = selectMapTagSprite;
        curMap_lbl.effectStyle = UILabel.Effect.Outline;
        countryMap_spr.spriteName = noSelectMapTagSprite;
        countryMap_lbl.effectStyle = UILabel.Effect.None;
        worldMap_spr.spriteName = noSelectMapTagSprite;
        worldMap_lbl.effectStyle = UILabel.Effect.None;

        if (Global.mInterClient != null && Global.mInterClient.mMap != null && string.IsNullOrEmpty(map_id))
        {
            map_id = Global.mInterClient.mMap.mMap_ID;
        }

        LoadNpcMap(map_id);
        // The country name sprite is cleared and shown only when some world-map row has _srcmapid
        // equal to the shown map; the first match wins.
        countryNameInCurMap_spr.spriteName = "";
        countryNameInCurMap_spr.gameObject.AFHide();
        foreach (var item in JsonDB.worldmapDBDict.Values)
        {
            if (item._srcmapid.Equals(curShowMapId))
            {
                countryNameInCurMap_spr.spriteName = GetCountrySpriteNameInCountry(item._in_country);
                countryNameInCurMap_spr.gameObject.AFShow();
                break;
            }
        }

        // Highlights the player's map among the city cells.
        ShowSelectMapEffect();
    }

    public void ShowSelectMapEffect()
    {
        // Uses the player's map id, not curShowMapId.
        string mapId = Global.mInterClient.mMap.mMap_ID;

        for (int i = 0; i < ClickObjs.Count; i++)
        {
            ClickObjs[i].ShowSelectEffect(mapId);
        }
    }

    /// <summary>
    /// Order matters: curShowMapId must be set first because ShowTagButtons and SelectTag read it,
    /// and the monster list is cleared before LoadMonsterData refills it so entries from the
    /// previous map do not remain.
    /// </summary>
    public void LoadNpcMap(string map_id)
    {
        curShowMapId = map_id;

        if (mDisplayNpcMap != null)
        {
            mDisplayNpcMap.ShowMap(map_id);
        }

        this.typeObj.mMonsterList.Clear();
        this.typeObj.LoadMonsterData(map_id);

        this.ShowTagButtons(map_id);

        guildName_lbl.text = "";
        // The guild label stays hidden and empty until ResultDomainDetails handles the reply to
        // this request.
        var req = new GuildDomainWar.C_S_GetDomainInfo();
        req.sDomainId = map_id;
        guildName_lbl.gameObject.AFHide();
        Global.SendLuaMsg("GuildDomainWar", 101, req);

    }

    /// <summary>
    /// 领地信息返回
    /// </summary>
    /// <param name="param"></param>
    private void ResultDomainDetails(object param)
    {
        // Any reply shows the label. An empty guild name, or a parameter of another type, falls
        // back to the tip text for key "N_G_H".
        var resp = param as GuildDomainWar.S_C_DomainInfo;
        guildName_lbl.gameObject.AFShow();
        if (resp != null && !string.IsNullOrEmpty(resp.sCaptureDomainGuildName))
        {
            guildName_lbl.text = resp.sCaptureDomainGuildName;
        }
        else
        {
            guildName_lbl.text = Global.GetTip("N_G_H");
        }
    }

    /// <summary>
    /// Skips when the country panel is already open on the same country. Otherwise it switches to
    /// mode 1, rebuilds the city cells and loads that country's name sprite and background; ids
    /// outside 1..3 give empty names.
    /// </summary>
    public void ClickCountryMap(int country)
    {
        if (countryMapPanel_go.activeSelf && country == curSelectCountry)
        {
            return;
        }

        curSelectCountry = country;
        mLeftShowType = 1;
        changeEffect_spr.gameObject.AFHideShow();

        curMapPanel_go.AFHide();
        mCurMapPanel.AFHide();
        countryMapPanel_go.AFShow();
        worldMapPanel_go.AFHide();

        mWorldBoxColGo.AFShow();

        curMap_spr.spriteName = noSelectMapTagSprite;
        curMap_lbl.effectStyle = UILabel.Effect.None;
        countryMap_spr.spriteName = selectMapTagSprite;
        countryMap_lbl.effectStyle = UILabel.Effect.Outline;
        worldMap_spr.spriteName = noSelectMapTagSprite;
        worldMap_lbl.effectStyle = UILabel.Effect.None;

        CreatWorldClickObjs();

        countryNameInCountryMap_spr.spriteName = GetCountrySpriteNameInWorld(curSelectCountry);
        LoadBgTexture(countryBg_tex, GetCountryBgTextureName(curSelectCountry));
    }

    /// <summary>
    /// 选择页签
    /// </summary>
    /// <param name="go"></param>
    public void SelectTag(GameObject go)
    {
        // The clicked object must carry NpcMapBtnItem; its _index chooses the list filled below.
        int index = go.GetComponent<NpcMapBtnItem>()._index;

        if (index == mCurTagType)
        {
            return;
        }

        select_go.AFHide();

        mCurTagType = index;

        int length = _mapTagBtns.Length;
        for (int i = 0; i < length; i++)
        {
            if (i == index)
            {
                _mapTagBtns[i]._btnSprite.spriteName = "btn_anniu_t";
                _mapTagBtns[i]._btnLabel.color = selectLabColor;

            }
            else
            {
                _mapTagBtns[i]._btnSprite.spriteName = "btn_anniu_t1";
                _mapTagBtns[i]._btnLabel.color = noSelectLabColor;
            }
        }

        // Number of pool rows used by this tag; rows from this index on are hidden after the
        // switch.
        int maxLength = 0;
        switch (index)
        {
            case 0:
                this.typeObj.mEliteMonsterNameDataList.Clear();

                maxLength = typeObj.mMonsterList.Count;
                for (int i = 0; i < typeObj.mMonsterList.Count; i++)
                {
                    // The pool grows only when the list is longer than any earlier one; existing
                    // rows are reshown and refilled.
                    if (i >= this.npcNameList.Count)
                    {
                        NpcNameView temp = Global.AddWidget<NpcNameView>(minNpc_grid.transform, this.NpcName_pref);
                        this.npcNameList.Add(temp);
                    }
                    else
                    {
                        this.npcNameList[i].gameObject.AFShow();
                    }
                    this.npcNameList[i].InitData(this.typeObj.mMonsterList[i]);

                    // On the player's own map, the row whose definition id matches the last find
                    // target gets the select marker.
                    if (Global.mInterClient.mMap != null && curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID))
                    {
                        if (DisplayMap.mLastFindTargetName.Equals(this.npcNameList[i].mDefID.ToString()))
                        {
                            select_go.transform.parent = npcNameList[i].transform;
                            select_go.transform.AFReset();
                            select_go.AFHideShow();
                        }
                    }
                    if (this.typeObj.mMonsterList[i].ContainsKey("monsterType"))
                    {
                        int monsterType = AFUtil.ParseInt(typeObj.mMonsterList[i]["monsterType"].ToString());
                        // Types 1 to 3 inclusive are collected; other values, including 0, are
                        // not.
                        if (monsterType > 0 && monsterType < 4)   // 怪物类型 1-精英怪 2-BOSS 3-精英塔防怪
                        {
                            this.typeObj.mEliteMonsterNameDataList.Add(this.npcNameList[i]);
                        }
                    }
                    // Repositioning triggers onReposition, which resets the scroll view.
                    minNpc_grid.Reposition();
                }
                // After the monster rows are built, a BossStateDis message is sent through LuaMsg
                // with code 100.
                Global.mInterClient.LuaMsg("BossStateDis", 100, "");
                break;
            case 1:
                List<InterMapMiniNpc> miniNpcs;

                // Live mini-NPC data for the player's map, static data for any other map.
                if (Global.mInterClient.mMap != null && curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID))
                    miniNpcs = Global.mInterClient.mMap.mMiniNpc;
                else
                    miniNpcs = UtilGameHelper.GetMapNpc(curShowMapId);

                maxLength = miniNpcs.Count;
                for (int i = 0; i < miniNpcs.Count; i++)
                {
                    InterMapMiniNpc npc = miniNpcs[i];
                    if (i >= npcNameList.Count)
                    {
                        NpcNameView temp = Global.AddWidget<NpcNameView>(minNpc_grid.transform, this.NpcName_pref);
                        npcNameList.Add(temp);
                    }
                    else
                    {
                        npcNameList[i].gameObject.AFShow();
                    }
                    // Keys read by NpcNameView.InitData; NPC rows carry level 0 and the NPC
                    // definition id.
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param.Add("type", index);
                    param.Add("level", 0);
                    param.Add("name", npc.DDNpcName());
                    param.Add("posx", npc.mX);
                    param.Add("posy", npc.mY);
                    param.Add("defID", npc.mNpcDefId);

                    npcNameList[i].InitData(param);

                    if (Global.mInterClient.mMap != null && curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID))
                    {
                        if (!string.IsNullOrEmpty(DisplayMap.mLastFindTargetName) && DisplayMap.mLastFindTargetName.Equals(this.npcNameList[i].mDefID.ToString()))
                        {
                            select_go.transform.parent = npcNameList[i].transform;
                            select_go.transform.AFReset();
                            select_go.AFHideShow();
                        }
                    }
                    minNpc_grid.Reposition();
                }
                break;
            case 2:
                List<InterMapConn> mapConnList = UtilGameHelper.GetMapConn(curShowMapId);

                maxLength = mapConnList.Count;

                for (int i = 0; i < mapConnList.Count; i++)
                {
                    InterMapConn conn = mapConnList[i];
                    if (i >= this.npcNameList.Count)
                    {
                        NpcNameView temp = Global.AddWidget<NpcNameView>(minNpc_grid.transform, this.NpcName_pref);
                        this.npcNameList.Add(temp);
                    }
                    else
                    {
                        this.npcNameList[i].gameObject.AFShow();
                    }
                    // Connection rows carry the required level and the destination map name, and
                    // have no defID key.
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param.Add("type", index);
                    param.Add("level", conn.mNeedLevel);
                    param.Add("name", conn.mDesMapName);
                    param.Add("posx", conn.mFromX);
                    param.Add("posy", conn.mFromY);
                    this.npcNameList[i].InitData(param);

                    // This branch reads mMap without the null check used in the other two tags.
                    if (curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID))
                    {
                        if (DisplayMap.mLastFindTargetName.Equals(this.npcNameList[i].mDefID.ToString()))
                        {
                            select_go.transform.parent = npcNameList[i].transform;
                            select_go.transform.AFReset();
                            select_go.AFHideShow();
                        }
                    }
                    minNpc_grid.Reposition();
                }
                break;
            default:
                break;
        }

        // Hides leftover rows from a longer earlier list; for example, 8 pooled rows and 3
        // connections hide rows 3 to 7.
        for (int i = maxLength; i < npcNameList.Count; i++)
        {
            npcNameList[i].gameObject.AFHide();
        }

        // Tells the map display which point type to show for the chosen tag.
        this.mDisplayNpcMap.ShowNPCPointType(index);
    }

    public void SelectCountry(GameObject go)
    {
        // The clicked child's parent is named with the nation id, as wired in AddUIListeners.
        int nationID = int.Parse(go.transform.parent.name);
        if (!NationSystemPanelViewData.GetNationIDShow(nationID))
        {
            // 只有开启国家战活动才跳转
            Global.Alert(Global.GetTip("LOCK_Nation_Tip"));
        }
        else
        {
            ClickCountryMap((go.transform.parent.name.AFToInt()));
        }
    }

    /// <summary>
    /// Hides every cell first, then reuses cells in order for the selected country's rows, so cells
    /// beyond the new count stay hidden.
    /// </summary>
    public void CreatWorldClickObjs()
    {
        LoggerHelper.Debug("地图页面==玩家当前地图-->" + Global.mInterClient.mMap.mMap_ID);

        for (int i = 0; i < ClickObjs.Count; i++)
        {
            WorldClickView worldClickView = ClickObjs[i];

            if (worldClickView != null)
            {
                worldClickView.gameObject.AFHide();
            }
        }

        int curShowLength = 0;

        // Country 0 (world mode) or a country with no rows leaves all cells hidden.
        if (curSelectCountry > 0 && worldMapDBDic.ContainsKey(curSelectCountry))
        {
            foreach (var item in worldMapDBDic[curSelectCountry])
            {
                // Rows above the player's level are skipped without using a slot: at level 30 with
                // rows at levels 20, 35 and 10, two cells fill slots 0 and 1.
                if (Global.mInterClient.mMainCharacter.mLevel >= item._map_showLevel)
                {
                    if (curShowLength >= ClickObjs.Count)
                    {
                        var prefab = Global.AddWidget<WorldClickView>(mWorldBoxColGo.transform, WorldClickPrefab);
                        ClickObjs.Add(prefab);
                    }
                    else
                    {
                        ClickObjs[curShowLength].gameObject.AFShow();
                    }

                    WorldClickView objView = ClickObjs[curShowLength];

                    if (objView != null)
                    {
                        objView.gameObject.AFShow();
                        objView.InitMap(item);
                        objView.ShowSelectEffect(Global.mInterClient.mMap.mMap_ID);
                    }
                    curShowLength++;
                }
            }
        }
    }

    public void ShowEffectMask(object param)
    {
        // Hides the city click layer.
        mWorldBoxColGo.AFHide();
    }

    /// <summary>
    /// The parameter is the clicked row's GameObject. The marker moves to it, auto fight and the
    /// fly-shoe state are turned off, the map display pans to the row's point, and a local goto
    /// link is parsed.
    /// </summary>
    private void GotoFindTarget(object param)
    {
        select_go.AFHide();

        GameObject go = param as GameObject;
        if (go != null)
        {

            mLastClickNpcNameData = go.GetComponent<NpcNameView>();
            if (mLastClickNpcNameData != null)
            {
                select_go.transform.parent = mLastClickNpcNameData.transform;
                select_go.transform.AFReset();
                select_go.AFHideShow();
            }

            DisplayMap.SetmAutoFightState(0);
            DisplayMap.mStartAutoFight = false;
            MsgDispatch.SendMsg(LocalMsgType.FLYSHOESTATE, 0);


            NpcNameView targetView = go.GetComponent<NpcNameView>();

            Vector2 vector = new Vector2(targetView.mX, targetView.mY);

            if (this.mDisplayNpcMap != null)
            {
                Dictionary<string, object> param2 = new Dictionary<string, object>();
                param2.Add("vector2", new Vector2(targetView.mX, targetView.mY));
                this.mDisplayNpcMap.ClickNPCItem(param2);
            }


            FindCountryType findType = FindCountryType.TargetCountry;

            // For map "1001", point (12, 40) and defID 5 the link is
            // "event:local_goto_1001_12_40_5_" followed by the int value of findType.
            XmlDataParse.mInstance.ParseLinkText("event:local_goto_" + curShowMapId + "_" + vector.x + "_" + vector.y + "_" + targetView.mDefID + "_" + ((int)findType), "");
        }
    }

    private void GetMyPoint(object param)
    {
        // The parameter is cast directly, so a value that is not a Transform throws
        // InvalidCastException.
        mMyPoint = (Transform)param;
    }

    private IEnumerator DelayMoveToMyPoint()
    {
        // Waits 0.01 seconds of real time, so a paused timeScale does not delay it.
        yield return new WaitForSecondsRealtime(0.01f);
    }

    private void ClickCity(object param)
    {
        // Non-string or empty parameters are ignored.
        string map_id = param as string;

        if (string.IsNullOrEmpty(map_id))
        {
            return;
        }

        ClickCurMap(map_id);
    }

    private void NpcMapPanelCenter()
    {
    }

    private void SetMapCenter()
    {
        // Reads the little-map settings of the player's map; with no row the previous values stay.
        mapinfoDB objDB = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);

        if (objDB != null)
        {
            // Scale is at least 1: 0.5 becomes 1, while 2 stays 2.
            scale = objDB._littlemap_scale > 1 ? objDB._littlemap_scale : 1;

            // The x, y and z parts are truncated to int as ratio, extra width and extra height.
            captureRatio = (int)objDB._littlemap_output.x;
            smallMapAddWidth = (int)objDB._littlemap_output.y;
            smallMapAddHeight = (int)objDB._littlemap_output.z;
        }
    }

    private float GetOffsetX()
    {
        // Half the scaled extra width: width 100, ratio 2, scale 1.5 gives 100 * 2 * 1.5 / 2 =
        // 150.
        return smallMapAddWidth * captureRatio * scale / 2;
    }

    private float GetOffsetY()
    {
        // Negative half of the scaled extra height: height 80, ratio 2, scale 1.5 gives -120.
        return -smallMapAddHeight * captureRatio * scale / 2;
    }

    private void LoadBgTexture(UITexture uITexture = null, string textureName = "")
    {
        // Does nothing for a null texture; the path is the common texture folder plus textureName.
        if (uITexture != null)
        {
            var parm = new UITextureParam(uITexture.gameObject);
            parm.texturePath = StringHelper.BuildString(AssetsManager.data_CommonTexPath, textureName);
            parm.texture = uITexture;
            UITextureManager.Instance.LoadTexture(parm);
        }
    }

    /// <summary>
    /// 获取国家名的地图位置
    /// </summary>
    /// <param name="country"></param>
    /// <returns></returns>
    private string GetCountrySpriteNameInWorld(int country)
    {
        // Countries 1 to 3 map to sprite names; any other id returns an empty string.
        string name = "";
        switch (country)
        {
            case 1:
                name = "img_dt_xian";
                break;
            case 2:
                name = "img_dt_mo";
                break;
            case 3:
                name = "img_dt_yao";
                break;
        }
        return name;
    }

    private string GetCountrySpriteNameInCountry(int country)
    {
        // Same mapping as GetCountrySpriteNameInWorld; unknown ids give an empty string.
        string name = "";
        switch (country)
        {
            case 1:
                name = "img_dt_xian";
                break;
            case 2:
                name = "img_dt_mo";
                break;
            case 3:
                name = "img_dt_yao";
                break;
        }
        return name;
    }
    /// <summary>
    /// 获取国家背景图贴图名
    /// </summary>
    /// <param name="country"></param>
    /// <returns></returns>
    private string GetCountryBgTextureName(int country = 1)
    {
        // Unknown ids give an empty name, so LoadBgTexture would get just the folder path.
        string name = "";
        switch (country)
        {
            case 1:
                name = "img_dt_xiandt";
                break;
            case 2:
                name = "img_dt_mdt";
                break;
            case 3:
                name = "img_dt_yaodt";
                break;
        }
        return name;
    }
}
