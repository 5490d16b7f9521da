/*
 * Drives the NPC map panel: it draws a map image, marks the player, map exits, monsters and NPCs
 * on it, and turns clicks on it into pathfinding or flying requests. All work arrives as
 * MsgDispatch messages, which the constructor subscribes to and OnDestroy unsubscribes from. Awake
 * stores the panel component, and every handler that checks it returns early until then. ShowMap
 * picks a map and starts the texture load, whose callback sizes the panel and then places all
 * markers. Each marker converts world coordinates to texture coordinates with
 * ParseUnityToTexturePos, and clicks go back through ParseTextureToUnityPos. Several handlers read
 * and reset shared static DisplayMap route state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using AllaNor;

namespace DataLibrary
{
	/// <summary>
	/// 大地图界面逻辑
	/// </summary>
	internal class DisplayObjectNpcMapViewData
	{
		/// <summary>
		/// Panel component received in Awake; most handlers return early while it is null.
		/// </summary>
		private DisplayObjectNpcMap m_data;

		/// <summary>
		/// Image name of the shown map. It keeps its last non-empty value when a map has no picture
		/// name. It also serves as the texture cache key in LoadMap and as the map name given to
		/// GameRecastManager.
		/// </summary>
		private string mMapFileName; //小地图文件名

		/// <summary>
		/// Last loaded map texture, reused by LoadMap when the widget name still matches
		/// mMapFileName.
		/// </summary>
		private Texture mCurMapTexture;//地图图片数据

		private Texture mWorldMapTexture;

		/// <summary>
		/// World map entry chosen by ClickWorldMap. FlyToWorldMap consumes it, and CommonLuaMsg
		/// clears it when the reply refuses the flight.
		/// </summary>
		private worldmapDB mFlyWorldMapData;

		/// <summary>
		/// Monster markers whose handbook type is 1, 2 or 3. ShowNPCPoint appends to it.
		/// </summary>
		private List<MiniMapNpcPointData> mEliteMonsterNameList; //需要显示名字的怪（本服第一关怪，精英怪， 首领怪， boss）

		/// <summary>
		/// Pool of map exit markers reused by index in LoadMiniMap; markers past the current exit
		/// count are hidden rather than destroyed.
		/// </summary>
		private List<MiniMapNpcPointData> mConnPointList;

		/// <summary>
		/// Starts at -1 so the first ShowNPCPointType call only records the type without drawing.
		/// </summary>
		private int mShowType; //显示点的类型

		/// <summary>
		/// Id of the map being displayed, which may differ from the map the player is on; many
		/// branches compare it with Global.mInterClient.mMap.mMap_ID.
		/// </summary>
		private string curShowMapId;

		/// <summary>
		/// Set by DoubleClickNpcMap and read, then reset, by the next DelayClickEvent run.
		/// </summary>
		private bool isDoubleClick = false;

		/// <summary>
		/// Pending delayed click; a new click or double click stops it so only the latest one acts.
		/// </summary>
		private Coroutine waitForDoubleClickCor;

		private Coroutine loadMapCor;

		/// <summary>
		/// Scratch copy of the target's navigation points, refilled on every ShowLine call.
		/// </summary>
		private List<Vector3> showLinePoint;

		public DisplayObjectNpcMapViewData()
		{
			this.mMapFileName = "";

			this.mEliteMonsterNameList = new List<MiniMapNpcPointData>();

			this.mConnPointList = new List<MiniMapNpcPointData>();

			this.mShowType = -1;

			this.curShowMapId = "";

			this.showLinePoint = new List<Vector3>();

			// The same thirteen handlers are removed in OnDestroy; both use this instance's method
			// groups so the removal matches the registration.
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_Awake", this.Awake);
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_Start", this.Start);
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_Update", this.Update);
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_OnDestroy", this.OnDestroy);
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_UpdataPlayerPoint", this.UpdataPlayerPoint);
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_ClickNPCItem", this.ClickNPCItem);
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_ClickNpcMap", this.ClickNpcMap);
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_DoubleClickNpcMap", this.DoubleClickNpcMap);
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_ShowMap", this.ShowMap);
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_ShowLine", this.ShowLine);
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_ClickWorldMap", this.ClickWorldMap);
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_FlyToWorldMap", this.FlyToWorldMap);
			MsgDispatch.AddListener("DisplayObjectNpcMapLogic_ShowNPCPointType", this.ShowNPCPointType);
		}
		/// <summary>
		/// Called after each texture load completes; its body is empty.
		/// </summary>
		private void InitOffsetMsg()
		{
		}
		/// <summary> 
		/// 当界面创建的时候调用
		/// </summary>
		private void Awake(object param)
		{
			// Only the first panel passed in is kept; later Awake messages are ignored while one
			// is stored.
			if (this.m_data != null)
			{
				return;
			}
			this.m_data = (DisplayObjectNpcMap)param;
			this.m_data.mUpdateTimeInterval = 1200;
		}
		//调用起始，资源初始化 
		private void Start(object param)
		{
			// Sets up the camp war header, the click probe and the player arrow, then resets the
			// route display.
			if (this.m_data == null)
			{
				return;
			}
			// Country icons show only on the map whose id IsCampWarMap matches; they need both the
			// war info and its announcement to get sprites and labels.
			if (this.IsCampWarMap())
			{
				this.m_data.xzCountryIcon_spr.gameObject.AFShow();
				this.m_data.beCountryIcon_spr.gameObject.AFShow();
				if (NationSystemPanelViewData.warInfoList != null)
				{
					Country.CampWarStu campWarAnnounce = NationSystemPanelViewData.warInfoList.campWarAnnounce;
					if (campWarAnnounce != null)
					{
						int attackCountryId = campWarAnnounce.attackCountryId;
						int defenseCountryId = campWarAnnounce.defenseCountryId;
						this.m_data.xzCountryIcon_spr.spriteName = this.GetCountrySpriteNameInWorld(attackCountryId);
						this.m_data.beCountryIcon_spr.spriteName = this.GetCountrySpriteNameInWorld(defenseCountryId);
						// The side the local player is on decides which tip goes to which label:
						// belonging to, or allied with, the attacker puts N_M_P_5 on the attacker
						// label, otherwise the two tips swap.
						if (Global.mInterClient.mMainCharacter.mNation == attackCountryId || Global.mInterClient.mMainCharacter.mAllyNation == attackCountryId)
						{
							this.m_data.xzCountry_lbl.text = Global.GetTip("N_M_P_5", new object[0]);
							this.m_data.beCountry_lbl.text = Global.GetTip("N_M_P_6", new object[0]);
						}
						else
						{
							this.m_data.xzCountry_lbl.text = Global.GetTip("N_M_P_6", new object[0]);
							this.m_data.beCountry_lbl.text = Global.GetTip("N_M_P_5", new object[0]);
						}
					}
				}
			}
			else
			{
				this.m_data.xzCountryIcon_spr.gameObject.AFHide();
				this.m_data.beCountryIcon_spr.gameObject.AFHide();
			}
			// The probe is moved to the panel's parent so that, in DelayClickEvent, its
			// localPosition lives in the same space as this panel's localPosition and the two can
			// be subtracted.
			if (this.m_data.mGetClickLocPos != null)
			{
				this.m_data.mGetClickLocPos.parent = this.m_data.transform.parent;
				this.m_data.mGetClickLocPos.localPosition = new Vector3(0f, 0f, -6f);
				this.m_data.mGetClickLocPos.localScale = new Vector3(1f, 1f, 1f);
			}
			// Arrow rotation is 180 minus the client angle, so an angle of 90 gives 90 degrees and
			// 0 gives 180.
			this.m_data.playerTrans.transform.localEulerAngles = new Vector3(0f, 0f, (float)(180 - DisplayMap.mTarget.GetAngleForClient()));
			this.ShowFindingLine();
		}
		//当界面释放的时候调用
		private void OnDestroy(object param)
		{
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_Awake", this.Awake);
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_Start", this.Start);
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_Update", this.Update);
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_OnDestroy", this.OnDestroy);
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_UpdataPlayerPoint", this.UpdataPlayerPoint);
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_ClickNPCItem", this.ClickNPCItem);
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_ClickNpcMap", this.ClickNpcMap);
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_DoubleClickNpcMap", this.DoubleClickNpcMap);
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_ShowMap", this.ShowMap);
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_ShowLine", this.ShowLine);
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_ClickWorldMap", this.ClickWorldMap);
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_FlyToWorldMap", this.FlyToWorldMap);
			MsgDispatch.RemoveListener("DisplayObjectNpcMapLogic_ShowNPCPointType", this.ShowNPCPointType);
		}
		//循环逻辑
		private void Update(object param)
		{
			// Clears the drawn route when the player has no target or the shown map is another
			// map, but only once the stored route and the drawn dots are down to at most one each.
			if (this.m_data == null)
			{
				return;
			}
			if (null == DisplayMap.mTarget || !this.curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID))
			{
				if (DisplayMap.mNpcMapLinePosList.Count <= 1 && this.m_data.LineTransform.childCount <= 1)
				{
					this.m_data.mEndPoint.AFHide();
					if (this.m_data.LineTransform.childCount > 0)
					{
						// Object.Destroy is deferred to the end of the frame, so removing children
						// while enumerating the transform does not change the enumeration.
						foreach (Transform transform in this.m_data.LineTransform)
						{
							UnityEngine.Object.Destroy(transform.gameObject);
						}
					}
				}
			}
		}

		/// <summary>
		/// Maps country ids 1, 2 and 3 to world map sprite names; any other id gives an empty
		/// sprite name.
		/// </summary>
		private string GetCountrySpriteNameInWorld(int country)
		{
			string result;
			if (country != 1)
			{
				if (country != 2)
				{
					if (country != 3)
					{
						result = "";
					}
					else
					{
						result = "img_dt_yao";
					}
				}
				else
				{
					result = "img_dt_mo";
				}
			}
			else
			{
				result = "img_dt_xian";
			}
			return result;
		}

		/// <summary>
		/// True only when a map is loaded and its id equals the camp war map id.
		/// </summary>
		private bool IsCampWarMap()
		{
			return Global.mInterClient.mMap != null && Global.mInterClient.mMap.mMap_ID.Equals("zyz");
		}

		/// <summary>
		/// Unless a cross-map auto route is running, the stored route points, end name, position
		/// text and end marker are cleared so a reopened panel starts without a route.
		/// </summary>
		private void ShowFindingLine()
		{
			if (Global.mInterClient == null || Global.mInterClient.mMap == null)
			{
				return;
			}
			if (!DisplayMap.mIsCrossAuto)
			{
				DisplayMap.mNpcMapLinePosList.Clear();
				DisplayMap.mNpcPosShowText = "";
				this.m_data.mEndPoint.AFHide();
				DisplayMap.mNpcMapEndName = "";
			}
		}

		/// <summary>
		/// Called periodically to move the player marker and drop line dots that exceed the stored
		/// route count.
		/// </summary>
		public void UpdataPlayerPoint(object param)
		{
			if (this.m_data == null)
			{
				return;
			}
			if (this.m_data.LineTransform.childCount > DisplayMap.mNpcMapLinePosList.Count)
			{
				// Removes the excess from the front: with 5 dots and 3 stored route points,
				// children 0 and 1 are destroyed. Destruction is deferred, so childCount stays the
				// same for the whole loop.
				for (int i = 0; i < this.m_data.LineTransform.childCount - DisplayMap.mNpcMapLinePosList.Count; i++)
				{
					if (i < this.m_data.LineTransform.childCount)
					{
						UnityEngine.Object.Destroy(this.m_data.LineTransform.GetChild(i).gameObject);
					}
				}
			}
			if (null != this.m_data.playerTrans)
			{
				// The marker's parent is moved, not the marker itself, and sits at z -5; the arrow
				// child only carries the rotation.
				Vector2 vector = this.ParseUnityToTexturePos(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ());
				this.m_data.playerTranParent.transform.localPosition = new Vector3(vector.x, vector.y, -5f);
			}
			this.m_data.playerTrans.transform.localEulerAngles = new Vector3(0f, 0f, (float)(180 - DisplayMap.mTarget.GetAngleForClient()));
		}

		/// <summary>
		/// Switches the displayed map to the id passed in and restarts the texture load; markers
		/// are placed only after the texture arrives.
		/// </summary>
		public void ShowMap(object param)
		{
			if (this.m_data == null)
			{
				return;
			}
			// The route line is visible only when the shown map is the one the player stands on.
			this.curShowMapId = (param as string);
			if (this.curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID))
			{
				this.m_data.LineTransform.gameObject.AFShow();
			}
			else
			{
				this.m_data.LineTransform.gameObject.AFHide();
			}
			// Cancels an unfinished load so a fast switch between maps cannot finish with an older
			// map.
			if (this.loadMapCor != null)
			{
				this.m_data.StopCoroutine(this.loadMapCor);
				this.loadMapCor = null;
			}
			string mapPic = "";
			mapinfoDB mapDB = JsonDB.Get_mapinfoDB(this.curShowMapId);
			if (mapDB != null)
			{
				mapPic = mapDB._map_pic_name;
			}
			if (!string.IsNullOrEmpty(mapPic))
			{
				this.mMapFileName = mapPic;
			}
			// For another map, its name is passed to GameRecastManager.LoadOtherMap so that
			// DelayClickEvent can later test clicks with fixpositionMapID under the same name; the
			// player marker is hidden there.
			if (!Global.mInterClient.mMap.mMap_ID.Equals(this.curShowMapId))
			{
				GameRecastManager._instance.LoadOtherMap(this.mMapFileName);
				this.m_data.playerTranParent.gameObject.AFHide();
			}
			else
			{
				this.m_data.playerTranParent.gameObject.AFShow();
				// This early placement uses the widget's current size; LoadMiniMap places the
				// marker again once the new texture has resized the widget.
				Vector2 vector = this.ParseUnityToTexturePos(DisplayMap.mTarget.GetTransformX(), DisplayMap.mTarget.GetTransformZ());
				this.m_data.playerTranParent.transform.localPosition = new Vector3(vector.x, vector.y, -5f);
			}
			this.loadMapCor = this.m_data.StartCoroutine(this.LoadMap());
		}

		/// <summary>
		/// Starts the texture request, or reuses the cached texture when the widget already carries
		/// this map's name.
		/// </summary>
		IEnumerator LoadMap()
		{
			UITextureParam param = new UITextureParam(this.m_data.mNpcMap.gameObject);
			param.texturePath = AssetsManager.data_mmPath + this.mMapFileName;
			param.loadDoneAction = new Action<Texture, UITextureParam>(this.LoadMiniMapDone);
			param.texture = this.m_data.mNpcMap;
			// The widget name acts as the cache key: a new file name renames the widget, clears
			// its texture and requests the file with LoadMiniMapDone as callback.
			if (null == this.mCurMapTexture || !this.m_data.mNpcMap.name.Equals(this.mMapFileName))
			{
				this.m_data.mNpcMap.name = this.mMapFileName;
				param.texture.mainTexture = null;
				UITextureManager.Instance.ClearTexture(param.texture);
				UITextureManager.Instance.LoadTexture(param, true);
			}
			else
			{
				this.LoadMiniMap(this.mCurMapTexture, param);
			}
			yield return null;
		}
		/// <summary>
		/// 加载小地图
		/// </summary>
		private void LoadMiniMapDone(Texture tex, UITextureParam texParam)
		{
			// Resizes the widget to the texture and centres the layout around x 360. A 600 pixel
			// wide map puts the panel at 360-300=60, the guild label at 360-(300-16)=76 and the
			// position label's parent at 402+(300-146)=556. Integer division drops the odd pixel,
			// so 601 behaves like 600.
			if (tex != null && this.m_data)
			{
				this.mCurMapTexture = tex;
				this.InitOffsetMsg();
				if (texParam.texture != null)
				{
					texParam.texture.width = tex.width;
					texParam.texture.height = tex.height;
				}
				this.m_data.transform.AFSetX((float)(360 - tex.width / 2));
				NpcMapPanelView npcMapPanelView = this.m_data.GetComponentInParent<NpcMapPanelView>();
				if (npcMapPanelView != null)
				{
					npcMapPanelView.guildName_lbl.transform.AFSetX((float)(360 - (tex.width / 2 - 16)));
					npcMapPanelView.playerPos_lbl.transform.parent.AFSetX((float)(402 + (tex.width / 2 - 146)));
				}
				this.LoadMiniMap(this.mCurMapTexture, texParam);
			}
		}
		/// <summary>
		/// 加载地图
		/// </summary>
		private void LoadMiniMap(Texture bid, UITextureParam texParam)
		{
			// Needs a texture and a loaded map. Places the player marker, the exit markers and the
			// monster or NPC markers, and redraws the route for an active cross-map walk.
			if (bid == null || Global.mInterClient == null || Global.mInterClient.mMap == null)
			{
				return;
			}
			if (bid != null)
			{
				this.m_data.mNameLab.enabled = true;
				float transformX = DisplayMap.mTarget.GetTransformX();
				float transformZ = DisplayMap.mTarget.GetTransformZ();
				Vector2 vector = this.ParseUnityToTexturePos(transformX, transformZ);
				this.m_data.playerTranParent.transform.localPosition = new Vector3(vector.x, vector.y, -5f);
				// Exits come from UtilGameHelper.GetMapConn for the shown map; each reuses the
				// pooled marker at the same index or creates one named conn, which ShowNPCPoint
				// never removes because it matches only npc and monster.
				List<InterMsg.InterMapConn> mapConn = UtilGameHelper.GetMapConn(this.curShowMapId);
				for (int i = 0; i < mapConn.Count; i++)
				{
					InterMsg.InterMapConn interMapConn = mapConn[i];
					MiniMapNpcPointData miniMapNpcPointData = null;
					if (i < this.mConnPointList.Count)
					{
						miniMapNpcPointData = this.mConnPointList[i];
						miniMapNpcPointData.gameObject.AFShow();
					}
					else
					{
						miniMapNpcPointData = Global.AddWidget<MiniMapNpcPointData>(this.m_data.ItemMyTransform, this.m_data.mMapNpcPoint.gameObject);
						miniMapNpcPointData.name = "conn";
						this.mConnPointList.Add(miniMapNpcPointData);
					}
					// The exit's mFromY is used as the world z coordinate in the conversion.
					Vector2 vector2 = this.ParseUnityToTexturePos((float)interMapConn.mFromX, (float)interMapConn.mFromY);
					miniMapNpcPointData.transform.localPosition = new Vector3(vector2.x, vector2.y, -1f);
					Dictionary<string, object> dictionary = new Dictionary<string, object>();
					dictionary.Add("type", 2);
					dictionary.Add("name", interMapConn.mDesMapName);
					dictionary.Add("pos", new Vector2((float)interMapConn.mFromX, (float)interMapConn.mFromY));
					// Label side by texture x: below 100 gives right and above 540 gives left.
					// Between those, a y below 78 gives right, as at (300, 50); at (300, -200) no
					// rot entry is added.
					if (vector2.x < 100f)
					{
						dictionary.Add("rot", "right");
					}
					else if (vector2.x > 540f)
					{
						dictionary.Add("rot", "left");
					}
					else if (vector2.y < 78f)
					{
						if (vector2.x > 540f)
						{
							dictionary.Add("rot", "left");
						}
						else
						{
							dictionary.Add("rot", "right");
						}
					}
					miniMapNpcPointData.InitData(dictionary);
				}
				// Markers beyond the current exit count stay in the pool but hidden, e.g. 5 pooled
				// and 3 exits hides indices 3 and 4.
				for (int j = mapConn.Count; j < this.mConnPointList.Count; j++)
				{
					this.mConnPointList[j].gameObject.AFHide();
				}
				this.ShowNPCPoint();
				// The route is redrawn only during a cross-map auto walk on the player's own map
				// while the target is in neither idle state.
				if (DisplayMap.mIsCrossAuto && this.curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID) && null != DisplayMap.mTarget && !DisplayMap.mTarget.IsState(Player3DAnimator.STATE_IDLE_TAG) && !DisplayMap.mTarget.IsState(Player3DAnimator.STATE_MOUNT_IDLE_TAG))
				{
					this.m_data.ShowLine();
					this.m_data.mEndPoint.AFHide();
				}
			}
		}

		/// <summary>
		/// Returns exits for the shown map: the helper's list for the player's map, otherwise a
		/// list built from mapconnectDB rows whose source map is the shown map.
		/// </summary>
		private List<InterMsg.InterMapConn> GetMapConn()
		{
			List<InterMsg.InterMapConn> result;
			if (this.curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID))
			{
				result = UtilGameHelper.GetMapConn(this.curShowMapId);
			}
			else
			{
				List<InterMsg.InterMapConn> list = new List<InterMsg.InterMapConn>();
				foreach (mapconnectDB current in JsonDB.mapconnectDBDict.Values)
				{
					if (current._srcmapid.Equals(this.curShowMapId))
					{
						InterMsg.InterMapConn interMapConn = new InterMsg.InterMapConn();
						interMapConn.mMapID = this.curShowMapId;
						interMapConn.mDesMapID = current._tomapid;
						interMapConn.mFromX = current._srcmapx;
						interMapConn.mFromY = current._srcmapy;
						interMapConn.mDesX = current._tomapx;
						interMapConn.mDesY = current._tomapy;
						interMapConn.mSize = current._point;
						// The destination name is filled only when the destination id is set and
						// has a map entry with a non-empty name; otherwise mDesMapName keeps its
						// default.
						mapinfoDB mapDB = JsonDB.Get_mapinfoDB(current._tomapid);
						if (!string.IsNullOrEmpty(current._tomapid) && mapDB != null && !string.IsNullOrEmpty(mapDB._mapname))
						{
							interMapConn.mDesMapID = current._tomapid;
							interMapConn.mDesMapName = mapDB._mapname;
						}
						// Takes the level from the first world map entry whose source map is this
						// exit's destination, then stops searching.
						foreach (KeyValuePair<int, worldmapDB> current2 in JsonDB.worldmapDBDict)
						{
							string srcMapId = current2.Value._srcmapid;
							if (!string.IsNullOrEmpty(srcMapId) && srcMapId.Equals(current._tomapid))
							{
								string needLevel = current2.Value._need_level.ToString();
								if (!string.IsNullOrEmpty(needLevel))
								{
									interMapConn.mNeedLevel = current2.Value._need_level;
									break;
								}
							}
						}
						list.Add(interMapConn);
					}
				}
				result = list;
			}
			return result;
		}

		/// <summary>
		/// Width of the map widget, set to the texture width in LoadMiniMapDone; the conversions
		/// below scale by it.
		/// </summary>
		private int GetMapTextureWidth()
		{
			return this.m_data.mNpcMap.width;
		}

		private int GetMapTextureHeight()
		{
			return this.m_data.mNpcMap.height;
		}

		/// <summary>
		/// 将unity坐标转换成地图上的坐标(除2是为了补偿地图坐标少了一个value值)
		/// </summary>
		private Vector2 ParseUnityToTexturePos(float posx, float posz)
		{
			// Maps world x and z to widget coordinates. The map area keeps the texture's
			// proportion size/(size+2*addsize) with equal margins on both sides, and y is flipped
			// and negated because the widget's y runs downward. Example: size 200x100, addsize
			// 20x10, texture 480x240 gives 400x200 map pixels and margins 80 and 40; world (50,
			// 25) gives x 50*400/200+40=140 and y 240-(25*200/100+20)=170, returned as (140,
			// -170). Without map data the result is (0, 0).
			float texX = 0f;
			float texY = 0f;
			mapinfoDB mapDB = JsonDB.Get_mapinfoDB(this.curShowMapId);
			if (mapDB != null)
			{
				MapUnitySizeDB mapUnitySizeDB = JsonDB.Get_MapUnitySizeDB(mapDB._unityname);
				if (mapUnitySizeDB != null)
				{
					float sizeX = mapUnitySizeDB._size._key;
					float fullSizeX = mapUnitySizeDB._size._key + mapUnitySizeDB._addsize._key * 2f;
					float sizeY = mapUnitySizeDB._size._value;
					float fullSizeY = mapUnitySizeDB._size._value + mapUnitySizeDB._addsize._value * 2f;
					float mapPixelWidth = (float)this.GetMapTextureWidth() * sizeX / fullSizeX;
					float marginWidth = (float)this.GetMapTextureWidth() - mapPixelWidth;
					texX = posx * mapPixelWidth / sizeX;
					texX += marginWidth / 2f;
					float mapPixelHeight = (float)this.GetMapTextureHeight() * sizeY / fullSizeY;
					float marginHeight = (float)this.GetMapTextureHeight() - mapPixelHeight;
					texY = posz * mapPixelHeight / sizeY;
					texY += marginHeight / 2f;
					texY = (float)this.GetMapTextureHeight() - texY;
				}
			}
			return new Vector2(texX, -texY);
		}

		/// <summary>
		/// Inverse of ParseUnityToTexturePos. With the same numbers, (140, -170) becomes z 170,
		/// then 240-170=70, minus margin 20 gives 50, and 50*100/200=25; x gives
		/// (140-40)*200/400=50. Without map data it returns (0, 0).
		/// </summary>
		private Vector2 ParseTextureToUnityPos(float x, float z)
		{
			float unityX = 0f;
			float unityZ = 0f;
			mapinfoDB mapDB = JsonDB.Get_mapinfoDB(this.curShowMapId);
			if (mapDB != null)
			{
				MapUnitySizeDB mapUnitySizeDB = JsonDB.Get_MapUnitySizeDB(mapDB._unityname);
				if (mapUnitySizeDB != null)
				{
					float sizeX = mapUnitySizeDB._size._key;
					float fullSizeX = mapUnitySizeDB._size._key + mapUnitySizeDB._addsize._key * 2f;
					float sizeY = mapUnitySizeDB._size._value;
					float fullSizeY = mapUnitySizeDB._size._value + mapUnitySizeDB._addsize._value * 2f;
					float textureWidth = (float)this.GetMapTextureWidth();
					float mapPixelWidth = textureWidth * sizeX / fullSizeX;
					float marginWidth = textureWidth - mapPixelWidth;
					x -= marginWidth / 2f;
					unityX = x * sizeX / mapPixelWidth;
					float textureHeight = (float)this.GetMapTextureHeight();
					float mapPixelHeight = textureHeight * sizeY / fullSizeY;
					float marginHeight = textureHeight - mapPixelHeight;
					z = -z;
					z = (float)this.GetMapTextureHeight() - z;
					z -= marginHeight / 2f;
					unityZ = z * sizeY / mapPixelHeight;
				}
			}
			return new Vector2(unityX, unityZ);
		}

		/// <summary>
		/// The first call after construction only stores the type because LoadMiniMap draws the
		/// points itself later; later calls redraw at once.
		/// </summary>
		private void ShowNPCPointType(object param)
		{
			if (this.m_data == null)
			{
				return;
			}
			int showType = (int)param;
			if (this.mShowType == -1)
			{
				this.mShowType = showType;
				return;
			}
			this.mShowType = showType;
			this.ShowNPCPoint();
		}

		/// <summary>
		/// Redraws markers by mShowType: 0 draws monsters placed on the shown map, 1 draws NPCs, 2
		/// only clears, and any other value (including the initial -1) draws monsters whose map is
		/// in the same country group as the shown map.
		/// </summary>
		private void ShowNPCPoint()
		{
			float transformX = DisplayMap.mTarget.GetTransformX();
			float transformZ = DisplayMap.mTarget.GetTransformZ();
			switch (this.mShowType)
			{
				case 0:
					// Clearing matches exact names here and in case 1, but uses Contains in case 2
					// and the default case.
					if (this.m_data.ItemMyTransform.childCount > 0)
					{
						foreach (Transform transform in this.m_data.ItemMyTransform)
						{
							if (transform.name.Equals("monster") || transform.name.Equals("npc"))
							{
								UnityEngine.Object.Destroy(transform.gameObject);
							}
						}
					}
					using (Dictionary<int, handbook_seedeDB>.ValueCollection.Enumerator enumerator2 = JsonDB.handbook_seedeDBDict.Values.GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							handbook_seedeDB current2 = enumerator2.Current;
							// A handbook _pos holds entries split by ';', each split by '_' into
							// map id, x and z; entries with fewer than three parts are skipped.
							string[] array = current2._pos.Split(new char[]
							{
							';'
							});
							if (array.Length != 0)
							{
								for (int j = 0; j < array.Length; j++)
								{
									string[] array2 = array[j].ToString().Split(new char[]
									{
									'_'
									});
									if (array2.Length > 2)
									{
										string mapId = array2[0];
										List<string> list = new List<string>();
										list.Add(mapId);
										using (Dictionary<int, CountryMapDB>.ValueCollection.Enumerator enumerator3 = JsonDB.CountryMapDBDict.Values.GetEnumerator())
										{
											while (enumerator3.MoveNext())
											{
												CountryMapDB current3 = enumerator3.Current;
												List<string> list2 = current3._sameNameDiffCountry.Split(new char[]
												{
											';'
												}).ToList<string>();
												if (list2.Contains(mapId))
												{
													break;
												}
											}
										}
										if (mapId == this.curShowMapId)
										{
											float posX = AFUtil.ParseFloat(array2[1].ToString(), 0f);
											float posZ = AFUtil.ParseFloat(array2[2].ToString(), 0f);
											Vector2 vector = this.ParseUnityToTexturePos(posX, posZ);
											MiniMapNpcPointData miniMapNpcPointData = Global.AddWidget<MiniMapNpcPointData>(this.m_data.ItemMyTransform, this.m_data.mMapNpcPoint.gameObject);
											miniMapNpcPointData.name = "monster";
											miniMapNpcPointData.transform.localPosition = new Vector3(vector.x, vector.y, -1f);
											Dictionary<string, object> dictionary = new Dictionary<string, object>();
											dictionary.Add("type", 0);
											// The name is shown only when _show_name is 1;
											// otherwise an empty name is passed.
											dictionary.Add("name", (current2._show_name == 1) ? current2._name : "");
											dictionary.Add("monsterType", current2._type);
											dictionary.Add("pos", new Vector2(posX, posZ));
											if (vector.x < 100f)
											{
												dictionary.Add("rot", "right");
											}
											else
											{
												if (vector.x > transformX)
												{
													dictionary.Add("rot", "left");
												}
												else
												{
													if (vector.y < 78f)
													{
														if (vector.x > transformZ)
														{
															dictionary.Add("rot", "left");
														}
														else
														{
															dictionary.Add("rot", "right");
														}
													}
												}
											}
											miniMapNpcPointData.InitData(dictionary);
											dictionary = null;
											// Types 1 to 3 are also kept in mEliteMonsterNameList;
											// other types are only drawn.
											int type = current2._type;
											if (type > 0 && type < 4)
											{
												this.mEliteMonsterNameList.Add(miniMapNpcPointData);
											}
										}
									}
								}
							}
						}
						break;
					}
				case 1:
					if (this.m_data.ItemMyTransform.childCount > 0)
					{
						foreach (Transform transform in this.m_data.ItemMyTransform)
						{
							if (transform.name.Equals("monster") || transform.name.Equals("npc"))
							{
								UnityEngine.Object.Destroy(transform.gameObject);
							}
						}
					}
					List<InterMsg.InterMapMiniNpc> list3;
					// For the player's map the live NPC list from the map state is used, for any
					// other map the helper's list.
					if (this.curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID))
					{
						list3 = Global.mInterClient.mMap.mMiniNpc;
					}
					else
					{
						list3 = UtilGameHelper.GetMapNpc(this.curShowMapId);
					}
					for (int k = 0; k < list3.Count; k++)
					{
						InterMsg.InterMapMiniNpc interMapMiniNpc = list3[k];
						Vector2 vector2 = this.ParseUnityToTexturePos(interMapMiniNpc.mX, interMapMiniNpc.mY);
						MiniMapNpcPointData miniMapNpcPointData2 = Global.AddWidget<MiniMapNpcPointData>(this.m_data.ItemMyTransform, this.m_data.mMapNpcPoint.gameObject);
						miniMapNpcPointData2.name = "npc";
						miniMapNpcPointData2.transform.localPosition = new Vector3(vector2.x, vector2.y, -1f);
						miniMapNpcPointData2.transform.localPosition = new Vector3(vector2.x, vector2.y, -1f);
						Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
						dictionary2.Add("type", 1);
						dictionary2.Add("name", interMapMiniNpc.DDNpcName());
						dictionary2.Add("defId", interMapMiniNpc.mNpcDefId);
						dictionary2.Add("pos", new Vector2(interMapMiniNpc.mX, interMapMiniNpc.mY));
						if (vector2.x < 100f)
						{
							dictionary2.Add("rot", "right");
						}
						else if (vector2.x > transformX)
						{
							dictionary2.Add("rot", "left");
						}
						else if (vector2.y < 78f)
						{
							if (vector2.x > transformX)
							{
								dictionary2.Add("rot", "left");
							}
							else
							{
								dictionary2.Add("rot", "right");
							}
						}
						miniMapNpcPointData2.InitData(dictionary2);
					}
					break;
				case 2:
					if (this.m_data.ItemMyTransform.childCount > 0)
					{
						foreach (Transform transform in this.m_data.ItemMyTransform)
						{
							if (transform.name.Contains("npc") || transform.name.Contains("monster"))
							{
								UnityEngine.Object.Destroy(transform.gameObject);
							}
						}
					}
					break;
				default:
					if (this.m_data.ItemMyTransform.childCount > 0)
					{
						foreach (Transform transform in this.m_data.ItemMyTransform)
						{
							if (transform.name.Contains("npc") || transform.name.Contains("monster"))
							{
								UnityEngine.Object.Destroy(transform.gameObject);
							}
						}
					}
					using (Dictionary<int, handbook_seedeDB>.ValueCollection.Enumerator enumerator5 = JsonDB.handbook_seedeDBDict.Values.GetEnumerator())
					{
						while (enumerator5.MoveNext())
						{
							handbook_seedeDB current5 = enumerator5.Current;
							string[] array3 = current5._pos.Split(new char[]
							{
							';'
							});
							if (array3.Length != 0)
							{
								for (int l = 0; l < array3.Length; l++)
								{
									string[] array4 = array3[l].ToString().Split(new char[]
									{
									'_'
									});
									if (array4.Length > 2)
									{
										string mapId = array4[0];
										// Starts with the entry's own map id and, when a
										// CountryMapDB group lists that id in its ';' separated
										// _sameNameDiffCountry, swaps in the whole group, so a
										// monster shows on every map of that group.
										List<string> list4 = new List<string>
										{
											mapId
										};
										using (Dictionary<int, CountryMapDB>.ValueCollection.Enumerator enumerator6 = JsonDB.CountryMapDBDict.Values.GetEnumerator())
										{
											while (enumerator6.MoveNext())
											{
												CountryMapDB current6 = enumerator6.Current;
												List<string> list5 = current6._sameNameDiffCountry.Split(new char[]
												{
											';'
												}).ToList<string>();
												if (list5.Contains(mapId))
												{
													list4 = list5;
													break;
												}
											}
										}
										if (list4.Contains(this.curShowMapId))
										{
											float posX = AFUtil.ParseFloat(array4[1].ToString(), 0f);
											float posZ = AFUtil.ParseFloat(array4[2].ToString(), 0f);
											Vector2 vector3 = this.ParseUnityToTexturePos(posX, posZ);
											MiniMapNpcPointData miniMapNpcPointData3 = Global.AddWidget<MiniMapNpcPointData>(this.m_data.ItemMyTransform, this.m_data.mMapNpcPoint.gameObject);
											miniMapNpcPointData3.name = "monster";
											miniMapNpcPointData3.transform.localPosition = new Vector3(vector3.x, vector3.y, -1f);
											Dictionary<string, object> dictionary3 = new Dictionary<string, object>();
											dictionary3.Add("type", 0);
											// Unlike case 0, the name is always passed here.
											dictionary3.Add("name", current5._name);
											dictionary3.Add("monsterType", current5._type);
											dictionary3.Add("pos", new Vector2(posX, posZ));
											if (vector3.x < 100f)
											{
												dictionary3.Add("rot", "right");
											}
											else
											{
												if (vector3.x > transformX)
												{
													dictionary3.Add("rot", "left");
												}
												else
												{
													if (vector3.y < 78f)
													{
														if (vector3.x > transformX)
														{
															dictionary3.Add("rot", "left");
														}
														else
														{
															dictionary3.Add("rot", "right");
														}
													}
												}
											}
											miniMapNpcPointData3.InitData(dictionary3);
											dictionary3 = null;
											int type2 = current5._type;
											if (type2 > 0 && type2 < 4)
											{
												this.mEliteMonsterNameList.Add(miniMapNpcPointData3);
											}
										}
									}
								}
							}
						}
						break;
					}
			}
		}

		/// <summary>
		/// Takes the world position under key vector2 (x, then z in y), clears the stored route,
		/// moves the end marker there at z -4 and draws the route only on the player's own map.
		/// </summary>
		private void ClickNPCItem(object param)
		{
			if (this.m_data == null)
			{
				return;
			}
			if (param == null)
			{
				return;
			}
			Dictionary<string, object> dictionary = (Dictionary<string, object>)param;
			if (!dictionary.ContainsKey("vector2"))
			{
				return;
			}
			Vector2 vector = (Vector2)dictionary["vector2"];
			DisplayMap.mNpcMapLinePosList.Clear();
			Vector2 vector2 = this.ParseUnityToTexturePos(vector.x, vector.y);
			this.m_data.mEndPoint.transform.localPosition = new Vector3(vector2.x, vector2.y, -4f);
			if (this.curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID))
			{
				this.m_data.ShowLine();
			}
		}

		/// <summary>
		/// Rebuilds the dotted route from the target's navigation points; only runs for the
		/// player's own map with a non-empty path.
		/// </summary>
		private void ShowLine(object param)
		{
			if (this.m_data == null)
			{
				return;
			}
			this.showLinePoint.Clear();
			if (this.curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID) && null != DisplayMap.mTarget && DisplayMap.mTarget.mNavPosArray != null && DisplayMap.mTarget.mNavPosArray.Count > 0)
			{
				if (DisplayMap.mTarget.mNavPosArray.Count > 0)
				{
					this.showLinePoint.AddRange(DisplayMap.mTarget.mNavPosArray);
				}
				DisplayMap.mNpcMapEndName = this.mMapFileName;
				float lastX = -1f;
				float lastY = -1f;
				// Starts at index 1, so the first navigation point gets no dot. A point is kept
				// only when it lies at least 4 texture units from the last kept one, starting from
				// (-1, -1): texture points (10,10), (12,11), (20,10) keep the first and third.
				for (int i = 1; i < this.showLinePoint.Count; i++)
				{
					if (i <= this.showLinePoint.Count - 1)
					{
						Vector2 vector = this.ParseUnityToTexturePos(this.showLinePoint[i].x, this.showLinePoint[i].z);
						if (DisplayMap.CalPointDistance(vector.x, vector.y, lastX, lastY) >= 4f)
						{
							// Kept points are also appended to the shared route list that Update
							// and UpdataPlayerPoint compare the dot count against.
							DisplayMap.mNpcMapLinePosList.Add(this.showLinePoint[i]);
							GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.m_data.mPlayerPoint);
							gameObject.transform.parent = this.m_data.LineTransform;
							gameObject.transform.localPosition = new Vector3(vector.x, vector.y, -2f);
							gameObject.transform.localScale = Vector3.one;
							lastX = vector.x;
							lastY = vector.y;
						}
					}
				}
			}
		}

		/// <summary>
		/// Defers a single click so a following double click can cancel it; the player's map and
		/// other maps use different cached waits.
		/// </summary>
		public void ClickNpcMap(object param)
		{
			if (this.waitForDoubleClickCor != null)
			{
				this.m_data.StopCoroutine(this.waitForDoubleClickCor);
			}
			Vector2 clickPt = new Vector2(0f, 0f);
			clickPt.x = Input.mousePosition.x;
			clickPt.y = Input.mousePosition.y;
			if (this.curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID))
			{
				this.waitForDoubleClickCor = this.m_data.StartCoroutine(this.DelayClickEvent(WaitForSecondsCache.WaitForSeconds_001, clickPt));
			}
			else
			{
				this.waitForDoubleClickCor = this.m_data.StartCoroutine(this.DelayClickEvent(WaitForSecondsCache.WaitForSeconds_03, clickPt));
			}
		}

		/// <summary>
		/// Runs after the wait: turns the screen click into world coordinates, then either requests
		/// a flight (double click) or starts walking there (single click).
		/// </summary>
		private IEnumerator DelayClickEvent(WaitForSeconds wait_time, Vector2 clickPt)
		{
			yield return wait_time;
			if (this.m_data == null)
			{
				yield break;
			}
			// The probe gets the world position; its localPosition minus the panel's localPosition
			// gives widget coordinates, which ParseTextureToUnityPos turns into world x and z.
			Vector3 worldPos = UIMsgReceive.instance.mainCamera.ScreenToWorldPoint(clickPt);
			this.m_data.mGetClickLocPos.position = worldPos;
			float x = this.m_data.mGetClickLocPos.localPosition.x - this.m_data.transform.localPosition.x;
			float y = this.m_data.mGetClickLocPos.localPosition.y - this.m_data.transform.localPosition.y;
			Vector2 offset = this.ParseTextureToUnityPos(x, y);
			if (Global.mInterClient == null || Global.mInterClient.mMap == null)
			{
				yield break;
			}
			DisplayMap.mLastFindMap = this.curShowMapId;
			if (this.isDoubleClick)
			{
				// With the fly confirmation flag active, the destination string is stored and the
				// fly request sent at once; otherwise the quick fly panel opens with MapId, posX
				// and posY to ask first.
				if (this.m_data.makeSureFlyFlag_go.activeSelf)
				{
					DisplayMap.mContinuFindRoud = string.Concat(new object[]
					{
					this.curShowMapId,
					"_",
					offset.x,
					"_",
					offset.y,
					"_1_0_103"
					});
					Global.mInterClient.Send_C_S_UseFlyingShoes(this.curShowMapId, offset.x, offset.y, 0);
				}
				else
				{
					Dictionary<string, object> dictionary = new Dictionary<string, object>();
					dictionary.Add("MapId", this.curShowMapId);
					dictionary.Add("posX", offset.x);
					dictionary.Add("posY", offset.y);
					UIManager.GetInstance().Open("quickflytipspanel", dictionary, 0, null, null, false, UIManager.UILayerType.Default);
				}
				this.isDoubleClick = false;
				yield break;
			}
			// A position that neither navigation lookup accepts shows a tip and stops, leaving all
			// route state untouched.
			if (this.curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID))
			{
				bool isMask = false;
				if (GameRecastManager._instance.fixposition(new Vector3(offset.x, 0f, offset.y), ref isMask, true) == null)
				{
					Global.FindRoadTip(Global.FindRoadTips4);
					yield break;
				}
			}
			else if (GameRecastManager._instance.fixpositionMapID(this.mMapFileName, new Vector3(offset.x, 0f, offset.y)) == null)
			{
				Global.FindRoadTip(Global.FindRoadTips4);
				yield break;
			}
			// Before walking, auto fight, collecting, sitting, previous targets and any running
			// route are stopped so that only this destination is followed.
			DisplayMap.SetmAutoFightState(0);
			DisplayMap.mStartAutoFight = false;
			if (DisplayMap.mIsCollecting)
			{
				DisplayMap.mIsCollecting = false;
				DisplayMap.mPlantLoading.StopLoading();
			}
			if (DisplayMap.mIsSitting)
			{
				DisplayMap.mIsSitting = false;
				SittingData.Instance.CanelSitting();
			}
			DisplayMap.mNpcMapLinePosList.Clear();
			DisplayMap.mLastFindTargetID = 0u;
			DisplayMap.mLastFindTargetName = "";
			DisplayMap.ResetLastFindData();
			DisplayMap.mLastFindMapX = offset.x;
			DisplayMap.mLastFindMapY = offset.y;
			DisplayMap.mTarget.StopAutoMove();
			DisplayMap.DigDic = null;
			DisplayMap.mIsDoTask = false;
			DisplayMap.mIsDoingTask = false;
			DisplayMap.mIsCrossAuto = false;
			DisplayMap.SetmAutoFightState(0);
			// Pathfinding runs across maps from the stored map id to the clicked world position.
			DisplayMap.CrossAutoFindRoad(DisplayMap.mLastFindMap, offset.x, offset.y, "", 1, FindCountryType.TargetCountry, false, false);

			if (this.curShowMapId.Equals(Global.mInterClient.mMap.mMap_ID))
			{
				this.m_data.ShowLine();
			}
			// The end marker uses the widget coordinates x and y, not the world offset, at z -2.
			this.m_data.mEndPoint.transform.localPosition = new Vector3(x, y, -2f);
			DisplayMap.mNpcEndPoint = this.m_data.mEndPoint.transform.localPosition;
			string posText;
			// The label shows world coordinates truncated toward zero, so (12.7, -3.6) reads "(12,
			// -3)"; the same text is stored in DisplayMap for later use.
			this.m_data.mNameLab.text = (posText = string.Concat(new object[]
			{
			"(",
			(int)offset.x,
			", ",
			(int)offset.y,
			")"
			}));
			DisplayMap.mNpcPosShowText = posText;
		}

		/// <summary>
		/// Marks the pending click as a double click and restarts the delayed handler with the
		/// click position, cancelling any single click still waiting.
		/// </summary>
		private void DoubleClickNpcMap(object param)
		{
			this.isDoubleClick = true;
			if (this.waitForDoubleClickCor != null)
			{
				this.m_data.StopCoroutine(this.waitForDoubleClickCor);
			}
			Vector2 clickPt = new Vector2(0f, 0f);
			clickPt.x = Input.mousePosition.x;
			clickPt.y = Input.mousePosition.y;
			this.waitForDoubleClickCor = this.m_data.StartCoroutine(this.DelayClickEvent(WaitForSecondsCache.WaitForSeconds_001, clickPt));
		}

		/// <summary>
		/// Only records the chosen world map entry; FlyToWorldMap uses it once the confirmation
		/// arrives.
		/// </summary>
		private void ClickWorldMap(object param)
		{
			if (this.m_data == null)
			{
				return;
			}
			this.mFlyWorldMapData = (worldmapDB)param;
		}

		/// <summary>
		/// Handles a server reply carried in a stream. Only window 998 with talk 1 is examined:
		/// nFunc 1 with nSure 1 turns the effect mask on and posts FlyToWorldMap; any other reply
		/// on that window clears the chosen entry.
		/// </summary>
		private void CommonLuaMsg(object param)
		{
			if (null == this.m_data)
			{
				return;
			}
			Dictionary<object, object> dictionary = (Dictionary<object, object>)param;
			int winID = (int)dictionary["windowid"];
			int tID = (int)dictionary["talkid"];
			Stream stream = (Stream)dictionary["msg"];
			if (stream != null)
			{
				// Any exception while reading or handling the reply is caught and ignored, leaving
				// the chosen entry as it was.
				try
				{
					if (winID == 998)
					{
						if (this.mFlyWorldMapData == null)
						{
							return;
						}
						if (1 == tID)
						{
							ServerOperBackClientSpace.ServerOperBack serverOperBack = Global.ProtoDeserialize<ServerOperBackClientSpace.ServerOperBack>(stream);
							if (1 == serverOperBack.nFunc)
							{
								if (1 == serverOperBack.nSure)
								{
									MsgDispatch.SendMsg("npcMap_ShowEffectMask", true, false);
									MsgDispatch.SendMsg("DisplayObjectNpcMapLogic_FlyToWorldMap", this, true);
								}
								else
								{
									this.mFlyWorldMapData = null;
								}
							}
							else
							{
								this.mFlyWorldMapData = null;
							}
						}
						else
						{
							this.mFlyWorldMapData = null;
						}
					}
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// Stops the current walk and clears route and task state so nothing resumes after the
		/// flight, then flies to the chosen entry's map at (0, 0) with its level. It turns the
		/// effect mask off and clears the entry, so one selection triggers one flight.
		/// </summary>
		private void FlyToWorldMap(object param)
		{
			if (this.m_data == null)
			{
				return;
			}
			if (this.mFlyWorldMapData == null)
			{
				return;
			}
			if (null != DisplayMap.mTarget)
			{
				DisplayMap.mTarget.StopAutoMove();
				DisplayMap.DigDic = null;
				DisplayMap.mStartFindTarget = false;
				DisplayMap.mLastFindTargetName = "";
				DisplayMap.mLastFindTargetID = 0u;
				DisplayMap.ResetLastFindData();
				if (DisplayMap.mIsCrossAuto)
				{
					DisplayMap.mIsCrossAuto = false;
				}
				if (DisplayMap.mIsDoTask)
				{
					DisplayMap.mIsDoTask = false;
				}
				if (DisplayMap.mIsDoingTask)
				{
					DisplayMap.mIsDoingTask = false;
				}
			}
			Global.mInterClient.Fly(this.mFlyWorldMapData._srcmapid, 0f, 0f, this.mFlyWorldMapData._need_level, "", 1);
			MsgDispatch.SendMsg("npcMap_ShowEffectMask", false, false);
			this.mFlyWorldMapData = null;
		}
	}
}
