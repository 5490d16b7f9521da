/*
 * Drives a boss list panel made of reusable rows kept in cacheItems. Rows are shown or hidden by
 * index and never destroyed. ShowNormalMonster fills the rows from static monster config filtered
 * to the current map, and FreshCrossServerBossPanel fills them from a server message. Rows report
 * clicks through the MsgDispatch message that Awake subscribes to and OnDestroy removes.
 * OnClickLabel moves a highlight sprite onto the clicked row and sends a goto link built from that
 * row's data. AutoClickItem clicks the row for a pending boss id one second later.
 * WorldBossLayerItemData is a separate layer row that labels itself and broadcasts its own clicks.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using UnityEngine;
using AllaNor;
using XLua;

  /// <summary>
  /// A single layer row: SetLayerData stores the layer number, and a click sends the row itself as
  /// the message payload.
  /// </summary>
  public class WorldBossLayerItemData : MonoBehaviour
  {
      //层Item
      public UISprite bg_spr;
      public UILabel layer_lbl;

      //当前层数 
      public int mIndex;

      //颜色
      public Color layerSelectColor, layerUnSelectColor;

      #region ButtonMethod
      [DoNotToLua]
      public void PlaySound() {
          Global.OpenCloseSound();
      }
      #endregion

      #region APIMethod  

      //层数数据
      public void SetLayerData(int layer, string map_name) {
          mIndex = layer;
          // The layer value indexes Global.NumberToCharacter directly, so it has to lie within
          // that table.
          layer_lbl.text = Global.NumberToCharacter[layer] + Global.GetTip("E_P_L_11341");
      }
      public void ClickLayerItem() {
          MsgDispatch.SendMsg("WorldBossLayerItemData_ClickLayerItem", this);
      }
      #endregion
  }

  public class WorldBossLeftPanelData : MonoBehaviour
  {

      public UIScrollView scrollView_sv;
      public UIScrollBar scrollBar_sbar;
      public UISprite selectEffect_spr;
      public UIGrid itemsParent_grid;
      public bool isInWorldBossScene;//是否在世界Boss的地图内
      public GameObject WorldBossLeftPanelItem_pref;
      /// <summary>
      /// Rows are reused by index across refreshes and hidden rather than destroyed when a list
      /// shrinks. Both fill methods leave the active rows as a leading run, which LuaCall relies on
      /// when it counts them.
      /// </summary>
      private List<WorldBossLeftPanelItemData> cacheItems = new List<WorldBossLeftPanelItemData>();

      [HideInInspector]
      private Coroutine waitClickItem;

      #region ButtonMethod
      [DoNotToLua]
      public void PlaySound() {
          Global.OpenCloseSound();
      }

      void Awake() {
          MsgDispatch.AddListener("WorldBossLeftPanelItemData_ClickLabel", OnClickLabel);
      }

      void OnEnable() {
          if (isInWorldBossScene) {
              Global.SendLuaMsg("WorldBoss", 200, "");
          }
      }

      void OnDestroy() {
          MsgDispatch.RemoveListener("WorldBossLeftPanelItemData_ClickLabel", OnClickLabel);
      }

      private void LuaCall() {
          // Counting the active rows gives the next free slot, so normal monsters are appended
          // after the rows already shown. For example, 3 active rows give startIndex 3, and the
          // highlight and scroll position are kept.
          int index = 0;
          foreach (var item in cacheItems) {
              if (item.gameObject.activeSelf) {
                  index += 1;
              }
          }


          ShowNormalMonster(index);
      }
      #endregion
      #region APIMethod
      //轮询自动打开状态栏 call in lua
      private void AutoClickItem() {
          // A cached id of zero means nothing is pending. The id is cleared at the first active
          // row with that boss id, so one pending id triggers at most one click.
          if (BossAttertionNoticeTipData.Instance != null && BossAttertionNoticeTipData.Instance.cachedWorldBossId != 0) {
              //1.寻找通过服务端检索通过worldbossId寻找指定定位的对象并触发OnClickLabel方法
              foreach (var item in cacheItems) {
                  if (item.gameObject.activeSelf && item.mDB != null && item.mDB._boss_id == BossAttertionNoticeTipData.Instance.cachedWorldBossId) {
                      if (waitClickItem != null) {
                          StopCoroutine(waitClickItem);
                      }
                      // StartCoroutine needs an active object, so the click is scheduled only when
                      // the panel is active, but the pending id is cleared either way.
                      if (gameObject.activeInHierarchy) {
                          waitClickItem = StartCoroutine(WaitClickItem(item));
                      }
                      BossAttertionNoticeTipData.Instance.cachedWorldBossId = 0;
                      break;
                  }
              }
          }
      }

      [DoNotToLua]
      private IEnumerator WaitClickItem(WorldBossLeftPanelItemData itemData) {
          // The click and the scroll bar value, computed from the row's transform, happen one
          // second after scheduling.
          yield return WaitForSecondsCache.WaitForSeconds_1;
          OnClickLabel(itemData);
          scrollBar_sbar.value = Global.GetScrollBarValue(itemsParent_grid, scrollView_sv, itemData.transform);
      }

      public void ShowNormalMonster(int startIndex = 0) {
          // A startIndex of 0 means a full rebuild: the highlight is hidden now and the scroll
          // position is reset at the end. A nonzero value appends rows and leaves both alone.
          if (startIndex == 0) {
              GameObjectExpand.AFHide(selectEffect_spr.gameObject);
          }
          int cacheIndex = startIndex;
          // Only type-0 entries are used. Each entry's _pos is a ';'-separated list of 'map_x_y'
          // strings.
          foreach (var db in JsonDB.handbook_seedeDBDict.Values) {
              if (db._type == 0) {
                  var posArr = db._pos.Split(';');
                  if (posArr.Length > 0) {
                      List<string> posList = new List<string>();
                      bool hasSameMap = false;
                      for (int i = 0; i < posArr.Length; i++) {
                          // For example, 'mapA_120_45' gives the map 'mapA' and the stored
                          // position '120_45'. Parts with fewer than three pieces are ignored.
                          var jsonPosArr = posArr[i].ToString().Split('_');
                          if (jsonPosArr.Length > 2) {
                              var mapName = jsonPosArr[0];
                              var sameNameMaps = new List<string>() {
                                mapName
                            };
                              // The first country-map record whose _sameNameDiffCountry list
                              // contains this map replaces the single name with that whole list.
                              // The position then counts when the player is on any map in the
                              // group.
                              foreach (var countryMapDB in JsonDB.CountryMapDBDict.Values) {
                                  var sameNameDiffCountryList = countryMapDB._sameNameDiffCountry.Split(';').ToList();
                                  if (sameNameDiffCountryList.Contains(mapName)) {
                                      sameNameMaps = sameNameDiffCountryList;
                                      break;
                                  }
                              }
                              // A position not on the current map is skipped and the scan goes on
                              // with this monster's remaining positions.
                              if (!sameNameMaps.Contains(Global.mInterClient.mMap.mMap_ID)) {
                                  continue;
                              }
                              hasSameMap = true;
                              // The row at cacheIndex is shown, or created, for each matching
                              // position. Later matches for the same monster only show it again,
                              // so one row holds all of that monster's positions.
                              if (cacheIndex < cacheItems.Count) {
                                  GameObjectExpand.AFShow(cacheItems[cacheIndex].gameObject);
                              }
                              else {
                                  var newItem = Global.AddWidget<WorldBossLeftPanelItemData>(itemsParent_grid.transform, WorldBossLeftPanelItem_pref);
                                  cacheItems.Add(newItem);
                              }
                              posList.Add(StringHelper.BuildString(jsonPosArr[1], '_', jsonPosArr[2]));
                          }
                      }
                      // A monster gets a row only if at least one of its positions is on the
                      // current map.
                      if (hasSameMap) {
                          cacheItems[cacheIndex].SetStaticInfo(db._name, db._lv, posList, Global.GetTip("TIP_WorldBossLEFTPANEL_NORAMALMONSTER"));
                          cacheIndex += 1;
                      }
                  }
              }
          }
          if (cacheIndex < cacheItems.Count) {
              for (int i = cacheIndex; i < cacheItems.Count; i++) {
                  GameObjectExpand.AFHide(cacheItems[i].gameObject);
              }
          }
          // repositionNow asks the grid to lay out on its next update instead of at once.
          itemsParent_grid.repositionNow = true;
          if (startIndex == 0) {
              scrollView_sv.ResetPosition();
          }
      }

      private int ComparedWorldBoss(WorldBoss.sWorldBossInfo left, WorldBoss.sWorldBossInfo right) {
          if (left.nWorldBossID < right.nWorldBossID) {
              return -1;
          }
          return 0;
      }

      public void FreshCrossServerBossPanel(ServerInfoProto.SC_LeftBossWindow msg, Dictionary<string, System.DateTime> dateTimeDic) {
          if (msg != null) {
              // Cross-server data marks the panel as outside the world boss scene, so later
              // OnEnable calls skip the Lua request.
              isInWorldBossScene = false;
              // Rows are built one per boss in order when none exist or the shown rows do not
              // match the list; otherwise only rows whose stored boss name matches are updated.
              if (cacheItems.Count == 0 || !IsSameCrossBossList(msg)) {
                  for (int i = 0; i < msg.LeftBossInfoList.Count; i++) {
                      WorldBossLeftPanelItemData item = null;
                      if (cacheItems.Count > i) {
                          item = cacheItems[i];
                          if (!item.gameObject.activeSelf) {
                              GameObjectExpand.AFShow(item.gameObject);
                          }
                      }
                      else {
                          item = Global.AddWidget<WorldBossLeftPanelItemData>(itemsParent_grid.transform, WorldBossLeftPanelItem_pref);
                          cacheItems.Add(item);
                      }
                      // deathSecond is the number of seconds from now until the time stored for
                      // this boss name, or 0 when no time is stored. For example, a time 90.5 s
                      // ahead gives 90, and a time in the past gives a negative value.
                      var deathSecond = 0;
                      string bossInfo = msg.LeftBossInfoList[i].sBossName;
                      bool containsBoss = dateTimeDic.ContainsKey(bossInfo);
                      if (containsBoss) {
                          var timeSpan = dateTimeDic[bossInfo] - System.DateTime.Now;
                          deathSecond = (int)timeSpan.TotalSeconds;
                      }

                      item.SetCrossServerBossInfo(msg.LeftBossInfoList[i], deathSecond);
                  }
                  // Rows beyond the new list are hidden so that the active rows stay a leading
                  // run.
                  if (msg.LeftBossInfoList.Count < cacheItems.Count) {
                      for (int i = msg.LeftBossInfoList.Count; i < cacheItems.Count; i++) {
                          GameObjectExpand.AFHide(cacheItems[i].gameObject);
                      }
                  }
                  itemsParent_grid.Reposition();
              }
              else {
                  // When the list is unchanged, each entry updates the first row with the same
                  // stored name, and entries with no matching row are skipped.
                  for (int i = 0; i < msg.LeftBossInfoList.Count; i++) {
                      for (int j = 0; j < cacheItems.Count; j++) {
                          string bossInfo = cacheItems[j].mCrossBossInfo.sBossName;
                          if (bossInfo == msg.LeftBossInfoList[i].sBossName) {
                              var deathSecond = 0;
                              bool containsBoss = dateTimeDic.ContainsKey(bossInfo);
                              if (containsBoss) {
                                  var timeSpan = dateTimeDic[bossInfo] - System.DateTime.Now;
                                  deathSecond = (int)timeSpan.TotalSeconds;
                              }
                              cacheItems[j].SetCrossServerBossInfo(msg.LeftBossInfoList[i], deathSecond);
                              break;
                          }
                      }
                  }
              }
          }
      }

      private bool IsSameCrossBossList(ServerInfoProto.SC_LeftBossWindow msg) {
          // The lists match only if there are at least as many rows as entries, exactly the first
          // N rows are active, and each active row's stored name equals the entry at the same
          // index. For example, 3 rows with 2 entries match only if the third row is hidden.
          if (cacheItems.Count < msg.LeftBossInfoList.Count) {
              return false;
          }
          for (int i = 0; i < cacheItems.Count; i++) {
              bool shouldShow = i < msg.LeftBossInfoList.Count;
              if (cacheItems[i].gameObject.activeSelf != shouldShow) {
                  return false;
              }
              if (shouldShow && (cacheItems[i].mCrossBossInfo == null || cacheItems[i].mCrossBossInfo.sBossName != msg.LeftBossInfoList[i].sBossName)) {
                  return false;
              }
          }
          return true;
      }

      private void OnClickLabel(object param) {
          var item = param as WorldBossLeftPanelItemData;
          if (item != null) {
              GameObjectExpand.AFShow(selectEffect_spr.gameObject);
              // Parenting the highlight to the row at a fixed local offset makes it move with that
              // row when the list scrolls.
              selectEffect_spr.transform.parent = item.transform;
              selectEffect_spr.transform.localPosition = new UnityEngine.Vector3(135, -22, 0);
              if (!selectEffect_spr.gameObject.activeSelf) {
                  GameObjectExpand.AFShow(selectEffect_spr.gameObject);
              }
              // World boss rows go to the config position. Otherwise, cross-server rows go to
              // their own coordinates, and static monster rows go to one of their stored
              // positions.
              if (item.mInfo != null) {
                  WorldBossDB db = JsonDB.Get_WorldBossDB(item.mInfo.nWorldBossID);
                  if (db != null) {
                      var sendMsg = "event:local_goto_" + db._pos + '_' + db._name + "_100";
                      XmlDataParse.mInstance.ParseLinkText(sendMsg);
                  }
              }
              else {
                  if (item.mCrossBossInfo != null) {
                      // The text after the first occurrence of the separator tip is used, with one
                      // character skipped. If the separator is absent, IndexOf returns -1 and the
                      // whole name is kept.
                      int index = item.mCrossBossInfo.sBossName.IndexOf(Global.GetTip("S_B_L_P_D_11596"));
                      string msg = item.mCrossBossInfo.sBossName.Substring(index + 1);
                      var sendMsg = StringHelper.BuildString("event:local_gotopos_", item.mCrossBossInfo.iX, '_', item.mCrossBossInfo.iY, '_', msg);
                      XmlDataParse.mInstance.ParseLinkText(sendMsg);
                  }
                  else {
                      // The integer Random.Range excludes its upper bound, so any stored position
                      // can be picked.
                      var index = UnityEngine.Random.Range(0, item.staticPosList.Count);
                      var sendMsg = StringHelper.BuildString("event:local_gotopos_", item.staticPosList[index], '_' + item.staticName);
                      XmlDataParse.mInstance.ParseLinkText(sendMsg);
                  }
              }
          }
      }
      #endregion
  }
