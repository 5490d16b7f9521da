/*
 * Runs the wing tab of a fashion panel. It keeps the role's wing records from server replies,
 * shows them in a scroll list, and fills in the attribute, star, tip, wear and activate widgets
 * for the one wing being shown. Awake registers message listeners and Start sends the opening
 * requests. Each full reply rebuilds the two parallel lists and the countdown table and then
 * refreshes the list. An item click sets curShowFashionId and curFashionsystemDB, and
 * UpdateFashionAttrInfos then chains into the tip, wear-button and star updates. Update ticks
 * timed wings once per second, and OnDestroy removes the listeners.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using InterMsg;
using static GarteRel.StaticData;
using LogicLibrary;
using UnityEngine;
using XLua;
using AllaNor;

public class FashionChiBangPanelView : CustomBehavior
{
	public Transform activeItem_tf;

	public UILabel activeItemTip2_lbl;

	public UISprite activeBtnRp_spr;

	public Transform effectParent_tf;

	public Transform fashionScrollViewTr_tf;

	public UIScrollBar fashionScrollViewBar_sbar;

	public UILabel tipTitle_lbl;

	public Transform mModTran_tf;

	public UIGrid xinGrid_grid;

	public GameObject zhuong1_go;

	public GameObject tanhao1_go;

	public UIGrid attrItemGrid_grid;

	public GameObject tip1_go;

	public UILabel getTip_lbl;

	public GameObject tip2_go;

	public UILabel activeItemTip_lbl;

	public GameObject active_go;

	public UILabel activeTxt_lbl;

	public UISprite wearIcon_spr;

	public GameObject wear_go;

	public GameObject chiBangItem;

	public GameObject attrItem;

	public GameObject fashionScrollView_sv;

	public UIDragScrollView fashionScrollViewDrag;

	public int systemPanelUID;

	public int defaultPlayAni;

	public bool showWing = true;

	public bool showWeapon = true;

	public bool isMain = true;

	private uint mSrcid;

	private int cacheCloth;

	private int cacheWeapon;

	private int cacheWing;

	private UI3DModel ui3DModel;

	public UILabel fashionName_lbl;

	/// <summary>
	/// Set by ActiveClick just before it sends the activation request. The next update reply opens
	/// the activation panel when this is set, and OpenActivePanel clears it again. A reply that is
	/// not an update record also clears it.
	/// </summary>
	private bool activeIsFashion;

	/// <summary>
	/// Config rows for the received wings, in the same order as their records. A record with no
	/// config row gets no entry here, so this list can be shorter than FashionDataList_RoleFashion.
	/// </summary>
	private List<fashionsystemDB> fashionsystemDBList_RoleFashion = new List<fashionsystemDB>();

	/// <summary>
	/// The role's wing records, sorted by FashionSortShow with category 3. An nState of 0 takes the
	/// activation path in this view, and 1 or 2 picks the wear button label.
	/// </summary>
	private List<fashion.FashionData> FashionDataList_RoleFashion = new List<fashion.FashionData>();

	/// <summary>
	/// Holds the same text that AddListeners and RemoveListeners pass as literals.
	/// </summary>
	public const string refreshItemClickState_ChiBang = "refreItemClickState_ChiBang";

	/// <summary>
	/// Config of the wing whose details are shown. The first full reply sets it to the first wing
	/// that has a config row, and it is replaced on each item click.
	/// </summary>
	private fashionsystemDB curFashionsystemDB;

	/// <summary>
	/// nID of the wing whose details are shown, or -1 if none. The per-second tick updates the time
	/// label only for this id.
	/// </summary>
	private int curShowFashionId = -1;

	private fashionScrollView_svView fashionScrollView;

	/// <summary>
	/// Scroll bar value saved just before the list is refreshed, so InitShow can restore the
	/// position.
	/// </summary>
	private float scrollValueCur;

	private int activeIconTexId;

	/// <summary>
	/// When true, RefreshShowRoleFashion reinitialises the whole scroll list. WearClick sets it to
	/// false, so the reply to a wear request only refreshes wear states. Both server handlers set
	/// it back to true after their refresh.
	/// </summary>
	private bool refreshRightFashionShow = true;

	/// <summary>
	/// Remaining seconds per wing nID. Only wings whose config _time is above zero get an entry,
	/// and it is seeded and reset from the server's nTime.
	/// </summary>
	private Dictionary<int, float> fashionDurTime = new Dictionary<int, float>();

	/// <summary>
	/// Frame time collected since the last one-second tick.
	/// </summary>
	private float durTimer;

	/// <summary>
	/// Loaded UI effects by name, so LoadEffect can reuse an object instead of loading it again.
	/// </summary>
	private Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();

	/// <summary>
	/// Icon of the last lit star from UpDateXinXinShow. LoadEffect uses it as the effect parent
	/// when it is set.
	/// </summary>
	private Transform curUIEffTran;

	private FashionSurfacePanelLogic panelLogic;

	/// <summary>
	/// Item id to preselect, taken from Init and passed to the scroll list. It stays -1 when no
	/// param is given.
	/// </summary>
	private int selectId = -1;

	public static int wingId = -1;

	/// <summary>
	/// A null param leaves selectId at -1. Any other param goes through Convert.ToInt32, which
	/// throws for a value it cannot convert.
	/// </summary>
	public override void Init(object param)
	{
		int paramId;
		if (param != null)
		{
			paramId = Convert.ToInt32(param);
			this.selectId = paramId;
		}
	}

	/// <summary>
	/// Timed wings (config _time &gt; 0) have no stars, so every slot and the grid's parent are
	/// hidden. Otherwise each slot is shown, its icon (child 0) is lit for the first starShowNum
	/// slots, and every icon takes the level sprite. For example, starShowNum 3 with 5 slots lights
	/// slots 0–2, hides the icons in 3–4, and leaves curUIEffTran on slot 2. If the wing has no
	/// config row, curUIEffTran stays null.
	/// </summary>
	private void UpDateXinXinShow(fashion.FashionData fashionData)
	{
		this.curUIEffTran = null;
		fashionsystemDB fashionsystemDB = this.GetFashionsystemDB(fashionData.nID);
		if (fashionsystemDB != null)
		{
			if (fashionsystemDB._time > 0)
			{
				int childCount = this.xinGrid_grid.transform.childCount;
				if (childCount > 0)
				{
					for (int i = 0; i < childCount; i++)
					{
						this.xinGrid_grid.transform.GetChild(i).gameObject.SetActive(false);
					}
				}
				GameObjectExpand.AFHide(this.xinGrid_grid.transform.parent.gameObject);
			}
			else
			{
				GameObjectExpand.AFShow(this.xinGrid_grid.transform.parent.gameObject);
				int nStar = fashionData.nStar;
				int starShowNum = ModelManager.Instance.Get<FashionSystemPanelLogic>().GetStarShowNum(nStar);
				string starIconLevelName = ModelManager.Instance.Get<FashionSystemPanelLogic>().GetStarIconLevelName(nStar);
				int childCount2 = this.xinGrid_grid.transform.childCount;
				if (childCount2 > 0)
				{
					for (int j = 0; j < childCount2; j++)
					{
						this.xinGrid_grid.transform.GetChild(j).gameObject.SetActive(true);
						GameObject gameObject = this.xinGrid_grid.transform.GetChild(j).GetChild(0).gameObject;
						gameObject.SetActive(j < starShowNum);
						if (j < starShowNum)
						{
							this.curUIEffTran = gameObject.transform;
						}
						UISprite component = gameObject.transform.GetComponent<UISprite>();
						if (component != null)
						{
							component.spriteName = starIconLevelName;
						}
					}
				}
			}
		}
	}

	private void RefreshShowRoleFashion(bool resetIs = false)
	{
		if (this.refreshRightFashionShow)
		{
			// The existing scroll list under fashionScrollViewTr_tf is reused. The prefab is
			// instantiated only when that container has no child.
			GameObject go = null;
			this.scrollValueCur = this.fashionScrollViewBar_sbar.value;
			if (this.fashionScrollViewTr_tf.childCount > 0)
			{
				go = this.fashionScrollViewTr_tf.GetChild(0).gameObject;
			}
			if (go == null)
			{
				go = UnityEngine.Object.Instantiate<GameObject>(this.fashionScrollView_sv);
			}
			go.name = this.fashionScrollView_sv.name;
			go.transform.SetParent(this.fashionScrollViewTr_tf, false);
			// One depth above this panel, so the list draws on top of it.
			go.transform.GetComponent<UIPanel>().depth = base.transform.GetComponent<UIPanel>().depth + 1;
			UIScrollView component = go.transform.GetComponent<UIScrollView>();
			// Points the shared drag area at the scroll view in use, so dragging outside the list
			// still scrolls it.
			this.fashionScrollViewDrag.scrollView = component;
			this.fashionScrollView = go.transform.GetComponent<fashionScrollView_svView>();
			float curScrollValue = this.scrollValueCur;
			// Category 3 matches the sort in the server handlers and the "3_" item-name prefix
			// searched in AutoSelectRpFashion.
			this.fashionScrollView.InitShow(this.FashionDataList_RoleFashion, this.fashionsystemDBList_RoleFashion, this.chiBangItem, 3, this.selectId, this.fashionScrollViewBar_sbar, curScrollValue, resetIs);
		}
		else
		{
			// Light mode: only the first active list child has its wear markers refreshed, and the
			// list is not rebuilt.
			int childCount = this.fashionScrollViewTr_tf.childCount;
			if (childCount > 0)
			{
				fashionScrollView_svView component2 = null;
				for (int i = 0; i < childCount; i++)
				{
					GameObject gameObject = this.fashionScrollViewTr_tf.GetChild(i).gameObject;
					if (gameObject.activeSelf)
					{
						component2 = gameObject.transform.GetComponent<fashionScrollView_svView>();
						break;
					}
				}
				if (component2 != null)
				{
					component2.RefreshWearState(this.FashionDataList_RoleFashion);
				}
			}
		}
		// In both modes the detail side is then redrawn for the current wing at its current star
		// count.
		if (this.curFashionsystemDB == null)
		{
			return;
		}
		fashion.FashionData fashionData = this.GetFashionData(this.curFashionsystemDB._id);
		if (fashionData == null)
		{
			return;
		}
		this.UpdateFashionAttrInfos(fashionData, fashionData.nStar);
	}

	private void AddUIListeners()
	{
		// Assigning onClick replaces any handler already set on these objects, so calling this
		// twice does not stack clicks.
		UIEventListener.Get(this.zhuong1_go).onClick = new UIEventListener.VoidDelegate(this.Zhuong1Click);
		UIEventListener.Get(this.tanhao1_go).onClick = new UIEventListener.VoidDelegate(this.Tanhao1Click);
		UIEventListener.Get(this.active_go).onClick = new UIEventListener.VoidDelegate(this.ActiveClick);
		UIEventListener.Get(this.wear_go).onClick = new UIEventListener.VoidDelegate(this.WearClick);
	}

	private void AddListeners()
	{
		// Registered in Awake rather than Start, so replies that arrive before the first frame are
		// handled. Nothing is removed in OnDisable, so a hidden panel still keeps its data
		// current.
		MsgDispatch.AddListener(1000003, new Action<object>(this.NotifyItemChange));
		MsgDispatch.AddListener("FashionSurfacePanel_ResPartInfo", new Action<object>(this.ReceiveServerData_Panel));
		MsgDispatch.AddListener("refreItemClickState_ChiBang", new Action<object>(this.RefreshItemClickState));
		MsgDispatch.AddListener("FashionSurfacePanel_ResRedPointInfo", new Action<object>(this.ReceiveServerData_ResRedPointInfo));
		MsgDispatch.AddListener("FashionSurfacePanel_UpdateFashionInfo", new Action<object>(this.ReceiveServerData_UpdateFashionInfo));
		MsgDispatch.AddListener("FashionSurfacePanel_RefreshFashionInfoStars", new Action<object>(this.RefreshFashionInfoStars));
	}

	private void RemoveListeners()
	{
		// The new delegates compare equal to the registered ones because they have the same target
		// and method, which lets the removal match them.
		MsgDispatch.RemoveListener(1000003, new Action<object>(this.NotifyItemChange));
		MsgDispatch.RemoveListener("FashionSurfacePanel_ResPartInfo", new Action<object>(this.ReceiveServerData_Panel));
		MsgDispatch.RemoveListener("refreItemClickState_ChiBang", new Action<object>(this.RefreshItemClickState));
		MsgDispatch.RemoveListener("FashionSurfacePanel_ResRedPointInfo", new Action<object>(this.ReceiveServerData_ResRedPointInfo));
		MsgDispatch.RemoveListener("FashionSurfacePanel_UpdateFashionInfo", new Action<object>(this.ReceiveServerData_UpdateFashionInfo));
		MsgDispatch.RemoveListener("FashionSurfacePanel_RefreshFashionInfoStars", new Action<object>(this.RefreshFashionInfoStars));
	}

	private void Awake()
	{
		this.AddListeners();
	}

	private void Start()
	{
		this.AddUIListeners();
		// Opening requests. Their replies arrive through the listeners added in Awake.
		this.SendMassage(100, 1);
		this.SendMassage(101, 1);
	}

	private void Update()
	{
		this.RefreshFashionDurTime();
	}

	/// <summary>
	/// Runs on message 1000003 and only re-evaluates the activate button's red dot for the shown
	/// wing. Wings with _fashionType above zero are skipped. An inactive wing compares the bag
	/// count with its material cost. An active untimed wing compares with the cost in attribute row
	/// nID*1000+nStar, for example 12003 for wing 12 at 3 stars, and only when that row has a next
	/// level.
	/// </summary>
	private void NotifyItemChange(object param)
	{
		if (this.curFashionsystemDB == null)
		{
			return;
		}
		if (this.curFashionsystemDB._fashionType > 0)
		{
			return;
		}
		fashion.FashionData fashionData = this.GetFashionData(this.curFashionsystemDB._id);
		if (fashionData == null)
		{
			return;
		}
		if (this.FashionDataList_RoleFashion.Contains(fashionData))
		{
			if (fashionData.nState == 0)
			{
				int itemNumInBag = InterItemDef.GetItemNumInBag(this.curFashionsystemDB._material_id._key);
				int needNum = this.curFashionsystemDB._material_id._value;
				this.SettingActiveBtnRpState(itemNumInBag >= needNum);
			}
			else if (this.curFashionsystemDB._time <= 0)
			{
				fashionsystem_attri_csv_jsonDB fashionsystem_attri_csv_jsonDB = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fashionData.nID * 1000 + fashionData.nStar);
				if (fashionsystem_attri_csv_jsonDB != null && fashionsystem_attri_csv_jsonDB._next_id > 0)
				{
					int itemNumInBag2 = InterItemDef.GetItemNumInBag(fashionsystem_attri_csv_jsonDB._add_star_consume._key);
					int value = fashionsystem_attri_csv_jsonDB._add_star_consume._value;
					this.SettingActiveBtnRpState(itemNumInBag2 >= value);
				}
			}
		}
	}

	/// <summary>
	/// Every entry loses one second per tick, but only the shown wing gets its label updated and
	/// can expire. On expiry the record is set to state 0 locally and the list is refreshed without
	/// resetting the scroll. Any time past one second in the frame that crosses the mark is dropped
	/// when durTimer is set to zero.
	/// </summary>
	private void RefreshFashionDurTime()
	{
		if (this.fashionDurTime.Count > 0)
		{
			this.durTimer += Time.deltaTime;
			if (this.durTimer >= 1f)
			{
				this.durTimer = 0f;
				for (int i = 0; i < this.FashionDataList_RoleFashion.Count; i++)
				{
					int nID = this.FashionDataList_RoleFashion[i].nID;
					if (this.fashionDurTime.ContainsKey(nID))
					{
						this.fashionDurTime[nID] -= 1f;
						if (this.curShowFashionId == nID)
						{
							this.SetTime(this.FashionDataList_RoleFashion[i].nState, this.fashionDurTime[nID]);
							if (this.fashionDurTime[nID] <= 0f && this.FashionDataList_RoleFashion[i].nState != 0)
							{
								this.FashionDataList_RoleFashion[i].nState = 0;
								this.RefreshShowRoleFashion(false);
							}
						}
					}
				}
			}
		}
		else if (this.durTimer != 0f)
		{
			this.durTimer = 0f;
		}
	}

	private void RefreshWearBtnState()
	{
		this.wear_go.SetActive(true);
		int num = 1;
		UILabel componentInChildren = this.wear_go.transform.GetComponentInChildren<UILabel>();
		if (num != 0)
		{
			componentInChildren.text = Global.GetTip("P&F_S_P&7", new object[0]);
		}
		else
		{
			componentInChildren.text = Global.GetTip("P&F_S_P&6", new object[0]);
		}
	}

	/// <summary>
	/// Reacts only when a different wing is clicked, so clicking the same item again does not
	/// resend the model change. Any exception here is caught and ignored, for example a null param
	/// or a wing id with no config row.
	/// </summary>
	private void RefreshItemClickState(object param)
	{
		try
		{
			fashion.FashionData fashionData = param as fashion.FashionData;
			if (this.curShowFashionId != fashionData.nID)
			{
				this.curShowFashionId = fashionData.nID;
				fashionsystemDB fashionsystemDB = JsonDB.Get_fashionsystemDB(this.curShowFashionId);
				this.curFashionsystemDB = fashionsystemDB;
				// An _avata of 0 sends nothing. Any other value is broadcast with
				// FashionChangeWingMode for the model view to pick up.
				this.ShowMode(fashionsystemDB._avata);
				this.fashionName_lbl.text = this.curFashionsystemDB._name;
				this.UpdateWearIcon(fashionsystemDB);
			}
		}
		catch
		{
		}
	}

	/// <summary>
	/// Takes object so a config row can be passed untyped. A wing with no record is ignored, and
	/// otherwise its details are redrawn at the record's star count.
	/// </summary>
	private void UpdateWearIcon(object param)
	{
		fashionsystemDB fashionsystemDB = param as fashionsystemDB;
		if (fashionsystemDB == null)
		{
			return;
		}
		fashion.FashionData fashionData = this.GetFashionData(fashionsystemDB._id);
		if (fashionData == null)
		{
			return;
		}
		this.UpdateFashionAttrInfos(fashionData, fashionData.nStar);
	}

	private void ShowMode(int avata)
	{
		if (avata == 0)
		{
			return;
		}
		MsgDispatch.SendMsg("FashionChangeWingMode", avata, false);
	}

	/// <summary>
	/// The attribute row id is nID*1000 + star count, so wing 12 at 2 stars reads row 12002. The
	/// next-level row (attriId + 1, here 12003) is read only for an activated wing whose row has a
	/// _next_id above zero. Grid children are pooled: all are hidden first, then reused in order,
	/// and extra ones are instantiated. Column rows come first and feature rows follow them.
	/// </summary>
	private void UpdateFashionAttrInfos(fashion.FashionData fashionData, int xinxinNums = 0)
	{
		int attriId = fashionData.nID * 1000 + xinxinNums;
		fashionsystem_attri_csv_jsonDB fashionsystem_attri_csv_jsonDB = JsonDB.Get_fashionsystem_attri_csv_jsonDB(attriId);
		if (fashionsystem_attri_csv_jsonDB != null)
		{
			DBVector2[] attributecolumn = fashionsystem_attri_csv_jsonDB._attributecolumn;
			string features = fashionsystem_attri_csv_jsonDB._sfeatures;
			string nextFeatures = "";
			DBVector2[] array = null;
			if (this.FashionDataList_RoleFashion.Contains(fashionData) && fashionData.nState != 0)
			{
				if (fashionsystem_attri_csv_jsonDB._next_id > 0)
				{
					fashionsystem_attri_csv_jsonDB fashionsystem_attri_csv_jsonDB2 = JsonDB.Get_fashionsystem_attri_csv_jsonDB(attriId + 1);
					if (fashionsystem_attri_csv_jsonDB2 != null)
					{
						array = fashionsystem_attri_csv_jsonDB2._attributecolumn;
						nextFeatures = fashionsystem_attri_csv_jsonDB2._sfeatures;
					}
				}
			}
			int childCount = this.attrItemGrid_grid.transform.childCount;
			List<GameObject> list = new List<GameObject>();
			if (childCount > 0)
			{
				for (int i = 0; i < childCount; i++)
				{
					GameObject gameObject = this.attrItemGrid_grid.transform.GetChild(i).gameObject;
					gameObject.SetActive(false);
					list.Add(gameObject);
				}
			}
			// itemIndex counts pooled children already used by attribute columns. The feature loop
			// below relies on it to avoid overwriting them.
			int itemIndex = 0;
			for (int j = 0; j < attributecolumn.Length; j++)
			{
				GameObject gameObject2;
				if (j < list.Count)
				{
					itemIndex++;
					gameObject2 = list[j];
				}
				else
				{
					gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.attrItem);
					gameObject2.transform.SetParent(this.attrItemGrid_grid.transform, false);
					gameObject2.name = this.attrItem.name;
				}
				gameObject2.SetActive(true);
				if (array != null)
				{
					if (j < array.Length)
					{
						string curValue = "";
						string nextValue = "";
						gameObject2.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(attributecolumn[j], array[j], curValue, nextValue, false);
					}
					else
					{
						string curValue2 = "";
						gameObject2.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(attributecolumn[j], curValue2, false);
					}
				}
				else
				{
					string curValue3 = "";
					gameObject2.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(attributecolumn[j], curValue3, false);
				}
			}
			// A feature string such as "a;5*100|6*200" yields the pairs (5,100) and (6,200). Only
			// the part after the first ';' is read. An empty string or "0" means no features.
			if (!string.IsNullOrEmpty(features))
			{
				if (!features.Equals("0"))
				{
					string[] array2 = features.Split(new char[]
					{
						';'
					})[1].Split(new char[]
					{
						'|'
					});
					string[] array3 = null;
					if (!string.IsNullOrEmpty(nextFeatures))
					{
						if (!nextFeatures.Equals("0"))
						{
							array3 = nextFeatures.Split(new char[]
							{
								';'
							})[1].Split(new char[]
							{
								'|'
							});
						}
					}
					for (int k = 0; k < array2.Length; k++)
					{
						GameObject gameObject3;
						// itemIndex carries on from the attribute-column loop, so feature rows reuse
						// the pooled children left after the column rows before new ones are
						// instantiated.
						if (itemIndex < list.Count)
						{
							gameObject3 = list[itemIndex];
							itemIndex++;
						}
						else
						{
							gameObject3 = UnityEngine.Object.Instantiate<GameObject>(this.attrItem);
							gameObject3.transform.SetParent(this.attrItemGrid_grid.transform, false);
							gameObject3.name = this.attrItem.name;
						}
						gameObject3.SetActive(true);
						string[] array4 = array2[k].Split(new char[]
						{
							'*'
						});
						int attrKey;
						int attrValue;
						// A pair that fails to parse leaves its row shown but not reinitialised.
						// The same happens when the next-level pair fails to parse.
						if (int.TryParse(array4[0], out attrKey) && int.TryParse(array4[1], out attrValue))
						{
							DBVector2 curValue4 = new DBVector2(attrKey, attrValue);
							if (array3 != null)
							{
								if (k < array3.Length)
								{
									string[] array5 = array3[k].Split(new char[]
									{
										'*'
									});
									int nextAttrKey;
									int nextAttrValue;
									if (int.TryParse(array5[0], out nextAttrKey) && int.TryParse(array5[1], out nextAttrValue))
									{
										DBVector2 nextValue2 = new DBVector2(nextAttrKey, nextAttrValue);
										gameObject3.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(curValue4, nextValue2, "", "", true);
									}
								}
								else
								{
									gameObject3.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(curValue4, "", true);
								}
							}
							else
							{
								gameObject3.transform.GetComponent<Fashion_AttrItemView>().InitShowInfo(curValue4, "", true);
							}
						}
					}
				}
			}
			// Re-lays out the grid after rows were shown, hidden or added.
			this.attrItemGrid_grid.Reposition();
		}
		else
		{
			this.GetPanelLogic().MyDebugError("翅膀==刷新属性显示==异常==" + fashionData.nID.ToString());
		}
		// The tip and wear widgets are refreshed even when no attribute row was found.
		fashionsystemDB fashionsystemDB = this.GetFashionsystemDB(fashionData.nID);
		if (fashionsystemDB == null)
		{
			return;
		}
		this.UpdateTipInfos(fashionsystemDB);
		this.UpdateWearBtnState(fashionsystemDB);
	}

	/// <summary>
	/// Picks one of three tip layouts. An inactive wing shows activation text and its material. An
	/// activated wing of type 1 shows only its description, and any other activated wing shows its
	/// upgrade cost or, at the top level, the tip1 text. If the wing is missing from the role list,
	/// both tip blocks are hidden.
	/// </summary>
	private void UpdateTipInfos(fashionsystemDB db)
	{
		if (db == null)
		{
			return;
		}
		fashion.FashionData fashionData = this.GetFashionData(db._id);
		if (fashionData == null)
		{
			return;
		}
		if (this.FashionDataList_RoleFashion.Contains(fashionData))
		{
			if (fashionData.nState == 0)
			{
				this.tip1_go.SetActive(false);
				this.getTip_lbl.text = "";
				this.tip2_go.SetActive(true);
				this.tipTitle_lbl.text = Global.GetTip("P&F_S_P&3", new object[0]);
				this.activeTxt_lbl.text = Global.GetTip("P&F_S_P&5", new object[0]);
				this.activeItemTip_lbl.text = db._get_desp;
				int itemNumInBag = InterItemDef.GetItemNumInBag(db._material_id._key);
				int value = db._material_id._value;
				if (itemNumInBag < value)
				{
					string tip = Global.GetTip("Fashion_Active1", new object[]
					{
						itemNumInBag,
						value
					});
					this.SettingActiveBtnRpState(false);
				}
				else
				{
					string tip2 = Global.GetTip("Fashion_Active2", new object[]
					{
						itemNumInBag,
						value
					});
					this.SettingActiveBtnRpState(true);
				}
				// Material wings show the material item: the first child of activeItem_tf is
				// reused if present, and otherwise one is requested through BUILDPUBLICITEM. Type
				// 1 wings hide both the item and the activate button.
				if (db._fashionType <= 0)
				{
					itemdefDB itemdefDB = JsonDB.Get_itemdefDB(db._material_id._key);
					if (itemdefDB != null)
					{
						UtilItemParam utilItemParam = new UtilItemParam();
						utilItemParam.mTypeID = itemdefDB._item_id;
						utilItemParam.mParent = this.activeItem_tf;
						utilItemParam.mZipNum = value;
						utilItemParam.freshNum = true;
						utilItemParam.ShowNumInBag = true;
						if (this.activeItem_tf.childCount > 0)
						{
							GameObject gameObject = this.activeItem_tf.transform.GetChild(0).gameObject;
							if (gameObject != null)
							{
								gameObject.GetComponent<PubItemView>().Create(utilItemParam);
								if (!gameObject.activeSelf)
								{
									GameObjectExpand.AFShow(gameObject);
								}
							}
						}
						else
						{
							MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, true);
						}
					}
				}
				else if (db._fashionType == 1)
				{
					this.activeItemTip_lbl.text = "";
					this.activeItemTip2_lbl.text = db._get_desp;
					if (this.activeItem_tf.childCount > 0)
					{
						GameObject gameObject2 = this.activeItem_tf.transform.GetChild(0).gameObject;
						if (gameObject2 != null)
						{
							GameObjectExpand.AFHide(gameObject2);
						}
					}
					if (this.active_go.activeSelf)
					{
						GameObjectExpand.AFHide(this.active_go);
					}
				}
			}
			else if (db._fashionType == 1)
			{
				this.tip1_go.SetActive(false);
				this.tip2_go.SetActive(true);
				this.activeItemTip_lbl.text = "";
				this.activeItemTip2_lbl.text = db._get_desp;
				if (this.activeItem_tf.childCount > 0)
				{
					GameObject gameObject3 = this.activeItem_tf.transform.GetChild(0).gameObject;
					if (gameObject3 != null)
					{
						GameObjectExpand.AFHide(gameObject3);
					}
				}
				if (this.active_go.activeSelf)
				{
					GameObjectExpand.AFHide(this.active_go);
				}
			}
			else
			{
				fashionsystem_attri_csv_jsonDB fashionsystem_attri_csv_jsonDB = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fashionData.nID * 1000 + fashionData.nStar);
				// A row with _next_id above zero means another star can be added, so the upgrade
				// cost is shown in place of the activation cost.
				if (fashionsystem_attri_csv_jsonDB != null && fashionsystem_attri_csv_jsonDB._next_id > 0)
				{
					this.tip1_go.SetActive(false);
					this.tip2_go.SetActive(true);
					this.tipTitle_lbl.text = Global.GetTip("P&F_S_P&8", new object[0]);
					this.activeTxt_lbl.text = Global.GetTip("P&F_S_P&9", new object[0]);
					this.activeItemTip_lbl.text = db._get_desp;
					int itemNumInBag2 = InterItemDef.GetItemNumInBag(fashionsystem_attri_csv_jsonDB._add_star_consume._key);
					int needNum = fashionsystem_attri_csv_jsonDB._add_star_consume._value;
					if (itemNumInBag2 < needNum)
					{
						string tip3 = Global.GetTip("Fashion_Active1", new object[]
						{
							itemNumInBag2,
							needNum
						});
						this.SettingActiveBtnRpState(false);
					}
					else
					{
						string tip4 = Global.GetTip("Fashion_Active2", new object[]
						{
							itemNumInBag2,
							needNum
						});
						this.SettingActiveBtnRpState(true);
					}
					itemdefDB itemdefDB2 = JsonDB.Get_itemdefDB(fashionsystem_attri_csv_jsonDB._add_star_consume._key);
					if (itemdefDB2 != null)
					{
						UtilItemParam utilItemParam2 = new UtilItemParam();
						utilItemParam2.mTypeID = itemdefDB2._item_id;
						utilItemParam2.mParent = this.activeItem_tf;
						utilItemParam2.mZipNum = needNum;
						utilItemParam2.freshNum = true;
						utilItemParam2.ShowNumInBag = true;
						if (this.activeItem_tf.childCount > 0)
						{
							GameObject gameObject4 = this.activeItem_tf.transform.GetChild(0).gameObject;
							if (gameObject4 != null)
							{
								gameObject4.GetComponent<PubItemView>().Create(utilItemParam2);
								if (!gameObject4.activeSelf)
								{
									GameObjectExpand.AFShow(gameObject4);
								}
							}
						}
						else
						{
							MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam2, true);
						}
					}
				}
				else
				{
					this.tip1_go.SetActive(true);
					this.getTip_lbl.text = Global.GetTip("P&F_S_P&10", new object[0]);
					this.tip2_go.SetActive(false);
				}
			}
		}
		else
		{
			this.GetPanelLogic().MyDebugError("翅膀==" + db._id.ToString());
			this.tip1_go.SetActive(false);
			this.tip2_go.SetActive(false);
		}
	}

	/// <summary>
	/// Any time of -1 or less shows a fixed tip. Active wings count down, and inactive ones show a
	/// prefixed duration. The float is truncated, so 59.9 seconds is shown as 59.
	/// </summary>
	private void SetTime(int state, float duringTime)
	{
		if (duringTime <= -1f)
		{
			string tip = Global.GetTip("F_I_P_D_11363", new object[0]);
			this.getTip_lbl.text = tip;
			return;
		}
		if (state > 0)
		{
			this.CountDown((int)duringTime);
		}
		else
		{
			string prefix = Global.GetTip("F_I_P_D_11364", new object[0]);
			string tipText = prefix + TimeFormatHelper.Second2Display2((int)duringTime);
			this.getTip_lbl.text = tipText;
		}
	}

	/// <summary>
	/// Reached from SetTime for active wings, so a time between -1 and 0, such as -0.5, is
	/// truncated to 0 and shows the tip key F_I_P_D_11365 here.
	/// </summary>
	private void CountDown(int countTime)
	{
		if (countTime > 0)
		{
			string prefix = Global.GetTip("Remain_time", new object[0]);
			string tipText = prefix + TimeFormatHelper.Second2Display2(countTime);
			this.getTip_lbl.text = tipText;
		}
		else
		{
			string tip = Global.GetTip("F_I_P_D_11365", new object[0]);
			this.getTip_lbl.text = tip;
		}
	}

	/// <summary>
	/// nState 0 hides the wear button, and 1 or 2 pick its label. Any other value leaves the button
	/// as it was, and stars are then redrawn for every wing in the list.
	/// </summary>
	private void UpdateWearBtnState(fashionsystemDB db)
	{
		if (db == null)
		{
			return;
		}
		fashion.FashionData fashionData = this.GetFashionData(db._id);
		if (fashionData == null)
		{
			return;
		}
		UILabel componentInChildren = this.wear_go.transform.GetComponentInChildren<UILabel>();
		if (this.FashionDataList_RoleFashion.Contains(fashionData))
		{
			switch (fashionData.nState)
			{
			case 0:
				this.wear_go.SetActive(false);
				componentInChildren.text = "";
				break;
			case 1:
				this.wear_go.SetActive(true);
				componentInChildren.text = Global.GetTip("P&F_S_P&6", new object[0]);
				break;
			case 2:
				this.wear_go.SetActive(true);
				componentInChildren.text = Global.GetTip("P&F_S_P&7", new object[0]);
				break;
			}
			this.UpDateXinXinShow(fashionData);
		}
		else
		{
			this.wear_go.SetActive(false);
			componentInChildren.text = "";
		}
	}

	/// <summary>
	/// Linear search, first match by _id. Returns null if the wing has no config row in this view.
	/// </summary>
	public fashionsystemDB GetFashionsystemDB(int id)
	{
		fashionsystemDB result = null;
		for (int i = 0; i < this.fashionsystemDBList_RoleFashion.Count; i++)
		{
			if (id == this.fashionsystemDBList_RoleFashion[i]._id)
			{
				result = this.fashionsystemDBList_RoleFashion[i];
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Linear search, first match by nID. Returns null if the role has no record for that id.
	/// </summary>
	public fashion.FashionData GetFashionData(int id)
	{
		fashion.FashionData result = null;
		for (int i = 0; i < this.FashionDataList_RoleFashion.Count; i++)
		{
			if (id == this.FashionDataList_RoleFashion[i].nID)
			{
				result = this.FashionDataList_RoleFashion[i];
				break;
			}
		}
		return result;
	}

	private void ReceiveServerData_RefreshPanel(bool resetIs = false)
	{
		this.RefreshShowRoleFashion(resetIs);
	}

	/// <summary>
	/// Matches on _avata, not _id, and as a side effect makes the matched wing the shown one. An
	/// empty list never matches, so it returns -1 and count is never used as a divisor.
	/// </summary>
	private float GetItemScrollValue(int Id = 0)
	{
		float result = 0f;
		// count is the number of two-item rows, rounded up: 5 wings give 3 rows. row is the
		// 1-based row of the match, so a match at index 2 gives 1/3*2 ≈ 0.67. A wing that is not
		// found gives -1.
		int count = this.fashionsystemDBList_RoleFashion.Count / 2;
		count += ((this.fashionsystemDBList_RoleFashion.Count % 2 > 0) ? 1 : 0);
		bool found = false;
		int row = 0;
		for (int i = 0; i < this.fashionsystemDBList_RoleFashion.Count; i++)
		{
			if ((i + 1) % 2 > 0)
			{
				row++;
			}
			if (this.fashionsystemDBList_RoleFashion[i]._avata == Id)
			{
				found = true;
				this.curShowFashionId = this.fashionsystemDBList_RoleFashion[i]._id;
				break;
			}
		}
		if (found)
		{
			result = 1f / count * row;
		}
		else
		{
			result = -1f;
		}
		return result;
	}

	/// <summary>
	/// For an inactive wing, shows item tips for the activation material. Otherwise it shows tips
	/// for the upgrade material of the current star row.
	/// </summary>
	private void ActiveIconOnClick(GameObject go)
	{
		if (this.curFashionsystemDB == null)
		{
			return;
		}
		this.PlaySound();
		fashion.FashionData fashionData = this.GetFashionData(this.curFashionsystemDB._id);
		if (fashionData == null)
		{
			return;
		}
		if (this.FashionDataList_RoleFashion.Contains(fashionData))
		{
			if (fashionData.nState == 0)
			{
				Dictionary<string, object> dictionary = new Dictionary<string, object>();
				dictionary.Add("typeid", this.curFashionsystemDB._material_id._key);
				MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary, false);
			}
			else
			{
				fashionsystem_attri_csv_jsonDB fashionsystem_attri_csv_jsonDB = JsonDB.Get_fashionsystem_attri_csv_jsonDB(fashionData.nID * 1000 + fashionData.nStar);
				if (fashionsystem_attri_csv_jsonDB != null)
				{
					InterItemDef itemDesp = InterClient.mItemDesp2[fashionsystem_attri_csv_jsonDB._add_star_consume._key];
					if (itemDesp != null)
					{
						Dictionary<string, object> dictionary2 = new Dictionary<string, object>();
						dictionary2.Add("typeid", itemDesp._DB._item_id);
						MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary2, false);
					}
				}
			}
		}
	}

	/// <summary>
	/// Passed true only when the bag holds at least the required amount.
	/// </summary>
	private void SettingActiveBtnRpState(bool rpState = false)
	{
		this.activeBtnRp_spr.gameObject.SetActive(rpState);
	}

	/// <summary>
	/// Does nothing without a target transform. A cached effect is hidden and shown again, and the
	/// sweep effect is first moved onto the current star icon. An uncached effect is loaded under
	/// the current star icon when there is one, and the load callback caches it. The ContainsKey
	/// check keeps a second finished load of the same name from throwing on Add.
	/// </summary>
	private void LoadEffect(string effectName = "", Transform effTran = null)
	{
		if (effTran != null)
		{
			if (this.allEffectObjs.ContainsKey(effectName))
			{
				GameObjectExpand.AFHide(this.allEffectObjs[effectName]);
				if (effectName == "shizhuang_saoguang_effect" && this.curUIEffTran != null)
				{
					this.allEffectObjs[effectName].transform.SetParent(this.curUIEffTran, false);
					this.allEffectObjs[effectName].transform.localPosition = Vector3.zero;
				}
				GameObjectExpand.AFShow(this.allEffectObjs[effectName]);
			}
			else
			{
				UIEffectParam uieffectParam = new UIEffectParam();
				uieffectParam.effectName = effectName;
				uieffectParam.uiCenterSprite = effTran.GetComponent<UISprite>();
				uieffectParam.parentTf = effTran;
				if (this.curUIEffTran != null)
				{
					uieffectParam.parentTf = this.curUIEffTran;
				}
				uieffectParam.loadDoneAction = delegate(GameObject go)
				{
					if (!this.allEffectObjs.ContainsKey(effectName))
					{
						this.allEffectObjs.Add(effectName, go);
					}
				};
				UIEffectManager.Instance.LoadUIEffect(uieffectParam, SourceLoderType.EFECT);
			}
		}
	}

	private void HideAllEffect()
	{
		// Effects are hidden but kept, so LoadEffect can show them again without reloading.
		List<GameObject> list = new List<GameObject>(this.allEffectObjs.Values);
		for (int i = 0; i < list.Count; i++)
		{
			GameObjectExpand.AFHide(list[i]);
		}
	}

	/// <summary>
	/// Each request id has its own argument shape: 100 sends (1, 3), 101 sends (1, null), 102 and
	/// 106 send the wing id, and 105 sends nothing. Any other id is dropped.
	/// </summary>
	private void SendMassage(int msgId, int fashionId = 1)
	{
		switch (msgId)
		{
		case 100:
			this.GetPanelLogic().SendMsg(msgId, 1, 3);
			break;
		case 101:
			this.GetPanelLogic().SendMsg(msgId, 1, null);
			break;
		case 102:
		case 106:
			this.GetPanelLogic().SendMsg(msgId, fashionId, null);
			break;
		case 105:
			this.GetPanelLogic().SendMsg(msgId, null, null);
			break;
		default:
			return;
		}
	}

	/// <summary>
	/// A full reply replaces both lists and the countdown table with new instances. A record
	/// already added is skipped. A record with no config row is kept in the record list but has no
	/// config or timer. curFashionsystemDB is set only when it is still null, so a later full reply
	/// keeps the current selection.
	/// </summary>
	private void ReceiveServerData_Panel(object param)
	{
		fashion.S_C_ResHuanHuaZhuangBanInfo s_C_ResHuanHuaZhuangBanInfo = param as fashion.S_C_ResHuanHuaZhuangBanInfo;
		if (s_C_ResHuanHuaZhuangBanInfo == null)
		{
			return;
		}
		List<fashion.FashionData> list = s_C_ResHuanHuaZhuangBanInfo.fashionList;
		list = ModelManager.Instance.Get<FashionSystemPanelLogic>().FashionSortShow(list, 3);
		this.FashionDataList_RoleFashion = new List<fashion.FashionData>();
		this.fashionsystemDBList_RoleFashion = new List<fashionsystemDB>();
		this.fashionDurTime = new Dictionary<int, float>();
		for (int i = 0; i < list.Count; i++)
		{
			fashion.FashionData fashionData = list[i];
			if (fashionData != null)
			{
				this.GetPanelLogic().MyDebugLog("翅膀==收到数据=" + fashionData.nID.ToString() + "==" + fashionData.nState.ToString());
				if (!this.FashionDataList_RoleFashion.Contains(fashionData))
				{
					this.FashionDataList_RoleFashion.Add(fashionData);
					fashionsystemDB fashionsystemDB = JsonDB.Get_fashionsystemDB(fashionData.nID);
					if (fashionsystemDB != null)
					{
						if (this.curFashionsystemDB == null)
						{
							this.curFashionsystemDB = fashionsystemDB;
						}
						this.fashionsystemDBList_RoleFashion.Add(fashionsystemDB);
						if (!this.fashionDurTime.ContainsKey(fashionData.nID))
						{
							if (fashionsystemDB._time > 0)
							{
								this.fashionDurTime.Add(fashionData.nID, (float)fashionData.nTime);
							}
						}
					}
				}
			}
		}
		// Reset mode here, and the flag is set back to true only afterwards. So if WearClick had
		// cleared it, this refresh updates only wear states.
		this.ReceiveServerData_RefreshPanel(true);
		this.refreshRightFashionShow = true;
	}

	private void ReceiveServerData_ResRedPointInfo(object param)
	{
		fashion.S_C_ResRedPointInfo s_C_ResRedPointInfo = param as fashion.S_C_ResRedPointInfo;
		if (s_C_ResRedPointInfo == null)
		{
			return;
		}
		// Only red-point type 1 is forwarded. Points that arrive before the scroll list exists are
		// ignored.
		if (s_C_ResRedPointInfo.nRedPointType == 1)
		{
			List<fashion.RedPointData> redPointList = s_C_ResRedPointInfo.redPointList;
			if (this.fashionScrollView != null)
			{
				this.fashionScrollView.RefeshRedPointState(redPointList);
			}
		}
	}

	/// <summary>
	/// A partial reply patches records and config rows in place by nID and resets timers only for
	/// wings that are already timed. Wings not already in the list are not added. The list is then
	/// resorted and refreshed, keeping the scroll position.
	/// </summary>
	private void ReceiveServerData_UpdateFashionInfo(object param)
	{
		fashion.S_C_UpdateFashionInfo s_C_UpdateFashionInfo = param as fashion.S_C_UpdateFashionInfo;
		if (s_C_UpdateFashionInfo == null)
		{
			this.activeIsFashion = false;
			return;
		}
		List<fashion.FashionData> fashionList = s_C_UpdateFashionInfo.fashionList;
		for (int i = 0; i < fashionList.Count; i++)
		{
			fashion.FashionData fashionData = fashionList[i];
			if (fashionData != null)
			{
				for (int j = 0; j < this.FashionDataList_RoleFashion.Count; j++)
				{
					if (this.FashionDataList_RoleFashion[j].nID == fashionData.nID)
					{
						this.FashionDataList_RoleFashion[j] = fashionData;
						break;
					}
				}
				for (int k = 0; k < this.fashionsystemDBList_RoleFashion.Count; k++)
				{
					if (this.fashionsystemDBList_RoleFashion[k]._id == fashionData.nID)
					{
						fashionsystemDB fashionsystemDB = JsonDB.Get_fashionsystemDB(fashionData.nID);
						this.fashionsystemDBList_RoleFashion[k] = fashionsystemDB;
						break;
					}
				}
				if (this.fashionDurTime.ContainsKey(fashionData.nID))
				{
					this.fashionDurTime[fashionData.nID] = (float)fashionData.nTime;
				}
			}
		}
		FashionSystemPanelLogic fashionSystemPanelLogic = ModelManager.Instance.Get<FashionSystemPanelLogic>();
		this.FashionDataList_RoleFashion = fashionSystemPanelLogic.FashionSortShow(this.FashionDataList_RoleFashion, 3);
		this.ReceiveServerData_RefreshPanel(false);
		this.refreshRightFashionShow = true;
		// A pending activation opens the activation panel. nType 1 plays the sweep effect on the
		// current star, and any nonzero nType moves the selection to a wing with a red point.
		if (this.activeIsFashion)
		{
			this.OpenActivePanel();
		}
		if (s_C_UpdateFashionInfo.nType == 1)
		{
			this.LoadEffect("shizhuang_saoguang_effect", this.effectParent_tf);
		}
		if (s_C_UpdateFashionInfo.nType != 0)
		{
			this.AutoSelectRpFashion();
		}
	}

	/// <summary>
	/// Opens system panel 1186 with the shown wing's unlock config id, then clears the
	/// pending-activation flag.
	/// </summary>
	private void OpenActivePanel()
	{
		if (this.curFashionsystemDB == null)
		{
			return;
		}
		UnlockParam unlockParam = new UnlockParam();
		unlockParam.configID = this.curFashionsystemDB._unlock_id;
		SystemOpenUtil.OpenPanel(1186, unlockParam, false, null, 0);
		this.GetPanelLogic().MyDebugLog("打开激活界面==" + unlockParam.configID.ToString());
		this.activeIsFashion = false;
	}

	private void ReceiveServerData_ResFashionActAllAttr(object param)
	{
		fashion.S_C_ResFashionActAllAttr s_C_ResFashionActAllAttr = param as fashion.S_C_ResFashionActAllAttr;
		if (s_C_ResFashionActAllAttr == null)
		{
			return;
		}
		long cE = s_C_ResFashionActAllAttr.CE;
		List<fashion.AttrData> attrList = s_C_ResFashionActAllAttr.attrList;
	}

	/// <summary>
	/// Star counts are written into the shared record objects, so every later lookup sees them.
	/// Then the shown wing's stars are redrawn and the red-point selection runs.
	/// </summary>
	public void RefreshFashionInfoStars(object param)
	{
		fashion.S_C_FashionInfo s_C_FashionInfo = param as fashion.S_C_FashionInfo;
		if (s_C_FashionInfo == null)
		{
			return;
		}
		List<fashion.FashionInfo> fashionList = s_C_FashionInfo.FashionList;
		for (int i = 0; i < fashionList.Count; i++)
		{
			fashion.FashionInfo fashionInfo = fashionList[i];
			fashion.FashionData fashionData = this.GetFashionData(fashionInfo.nFashionID);
			if (fashionData == null)
			{
				return;
			}
			fashionData.nStar = fashionInfo.nStar;
		}
		fashion.FashionData fashionData2 = this.GetFashionData(this.curShowFashionId);
		if (fashionData2 != null)
		{
			this.UpDateXinXinShow(fashionData2);
		}
		this.AutoSelectRpFashion();
	}

	/// <summary>
	/// List items are named "3_" plus the wing id, so wing 12 is found as "3_12". If the shown item
	/// already has an active red point, nothing changes. Otherwise the first item with an active
	/// red point is clicked and the scroll bar is adjusted to it.
	/// </summary>
	private void AutoSelectRpFashion()
	{
		if (this.fashionScrollView != null)
		{
			string namePrefix = 3.ToString() + "_";
			int fashionId = this.curShowFashionId;
			string name = namePrefix + fashionId.ToString();
			Transform transform = this.fashionScrollView.transform.GetChild(0).Find(name);
			if (transform != null)
			{
				Transform transform2 = transform.GetChild(0).Find("redPoint|go");
				if (transform2 != null)
				{
					if (!transform2.gameObject.activeSelf)
					{
						int childCount = this.fashionScrollView.transform.GetChild(0).childCount;
						for (int i = 0; i < childCount; i++)
						{
							Transform child = this.fashionScrollView.transform.GetChild(0).GetChild(i);
							Transform transform3 = child.GetChild(0).Find("redPoint|go");
							if (transform3 != null)
							{
								if (transform3.gameObject.activeSelf)
								{
									child.GetComponent<Fashion_ChiBangItemView>().ClickItem();
									this.fashionScrollView.SettingScrollBarValue();
									break;
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Listeners stay registered while disabled, and only the static id and the visible effects are
	/// reset.
	/// </summary>
	private void OnDisable()
	{
		FashionChiBangPanelView.wingId = -1;
		this.HideAllEffect();
	}

	private void OnDestroy()
	{
		FashionChiBangPanelView.wingId = -1;
		this.RemoveListeners();
	}

	/// <summary>
	/// Fetched once from ModelManager and cached for later calls.
	/// </summary>
	private FashionSurfacePanelLogic GetPanelLogic()
	{
		if (this.panelLogic == null)
		{
			this.panelLogic = ModelManager.Instance.Get<FashionSurfacePanelLogic>();
		}
		return this.panelLogic;
	}

	public void Zhuong1Click(GameObject go)
	{
		this.PlaySound();
		UIManager.GetInstance().Open("fashionallattrpanel", null, 0, null, null, false, UIManager.UILayerType.Default);
	}

	public void Tanhao1Click(GameObject go)
	{
		this.PlaySound();
		Global.ShowHelp(73);
	}

	/// <summary>
	/// An inactive wing sends request 102 once the material suffices, and marks activation as
	/// pending so the reply opens the activation panel. An activated wing sends request 106 when
	/// the bag holds the cost in row id*1000+nStar. Short stock shows an alert in place of the
	/// request.
	/// </summary>
	public void ActiveClick(GameObject go)
	{
		this.PlaySound();
		if (this.curFashionsystemDB == null)
		{
			return;
		}
		fashion.FashionData fashionData = this.GetFashionData(this.curFashionsystemDB._id);
		if (fashionData == null)
		{
			return;
		}
		if (this.FashionDataList_RoleFashion.Contains(fashionData))
		{
			if (fashionData.nState == 0)
			{
				int itemNumInBag = InterItemDef.GetItemNumInBag(this.curFashionsystemDB._material_id._key);
				this.GetPanelLogic().MyDebugLog("翅膀==激活材料ID==" + this.curFashionsystemDB._material_id._key.ToString());
				int value = this.curFashionsystemDB._material_id._value;
				if (itemNumInBag < value)
				{
					Global.Alert(Global.GetTip("fashion_activeTip_103501", new object[0]), false, new object[0]);
				}
				else
				{
					this.activeIsFashion = true;
					this.SendMassage(102, this.curFashionsystemDB._id);
				}
			}
			else
			{
				fashionsystem_attri_csv_jsonDB fashionsystem_attri_csv_jsonDB = JsonDB.Get_fashionsystem_attri_csv_jsonDB(this.curFashionsystemDB._id * 1000 + fashionData.nStar);
				int itemNumInBag2 = InterItemDef.GetItemNumInBag(fashionsystem_attri_csv_jsonDB._add_star_consume._key);
				int needNum = fashionsystem_attri_csv_jsonDB._add_star_consume._value;
				if (itemNumInBag2 < needNum)
				{
					Global.Alert(Global.GetTip("fashion_upStarTip_103502", new object[0]), false, new object[0]);
				}
				else
				{
					this.SendMassage(106, this.curFashionsystemDB._id);
				}
			}
		}
	}

	/// <summary>
	/// Clearing the flag makes the reply refresh only wear states in the existing list instead of
	/// reinitialising it. The same request id 102 is used as for activation.
	/// </summary>
	public void WearClick(GameObject go)
	{
		this.PlaySound();
		this.refreshRightFashionShow = false;
		this.SendMassage(102, this.curFashionsystemDB._id);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
