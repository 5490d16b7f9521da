/*
 * Shows another player's house pet, read from the static
 * Ranking3DDetailData.viewPlayerHousePetData. It fills four parts: the name and 3D model, the
 * combat power, sorted attribute rows and sorted activation entries. Awake registers the message
 * listener, creates the hidden no-info tip under none_tf and takes a pooled UI3DModel for
 * model_spr. Start then fills each section once. A ViewUpdateShowModel_HousePet message carrying a
 * pet id later swaps the name and model through ViewUpdateModel. ShowModel skips the load when the
 * model id equals curShowModelId, and OnDestroy removes the listener.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using System.Linq;

public class ViewingHousePetPanelView : MonoBehaviour
{
	/// <summary>
	/// 战力
	/// </summary>
	public UILabel power_lbl;

	/// <summary>
	/// 无信息提示父物体
	/// </summary>
	public Transform none_tf;

	/// <summary>
	/// 当前宠物名字
	/// </summary>
	public UILabel name_lbl;

	/// <summary>
	/// 模型父物体
	/// </summary>
	public UISprite model_spr;

	/// <summary>
	/// 战力父物体
	/// </summary>
	public Transform power_tf;

	/// <summary>
	/// 属性滚动
	/// </summary>
	public UIScrollView attr_sv;

	/// <summary>
	/// 属性格子
	/// </summary>
	public UIGrid attrItem_grid;

	/// <summary>
	/// 激活ITEM滚动
	/// </summary>
	public UIScrollView activeItem_sv;

	/// <summary>
	/// 激活ITEMGrid
	/// </summary>
	public UIGrid activeItem_grid;

	/// <summary>
	/// 属性项预设
	/// </summary>
	public GameObject attrItemPrefab;

	/// <summary>
    /// PubPower预设
    /// </summary>
    public GameObject PubPower_pref;

	/// <summary>
	/// 激活宠物项预设
	/// </summary>
	public GameObject activeHousePetItemPre;

	/// <summary>
	/// Comes from UI3DModelMgr.Pool in Awake; ShowModel does nothing while it is null.
	/// </summary>
	private UI3DModel uI3DModel;

	private PubPowerData mPubPowerData;
	/// <summary>
	/// Tip object created by LoadNoneTip or SettingNoneTip under none_tf; SettingNoneTip shows or
	/// hides it depending on whether a pet exists.
	/// </summary>
	private GameObject None_go;

	/// <summary>
	/// Message name handled by ViewUpdateModel; the payload is expected to parse as a pet id.
	/// </summary>
	public const string ViewUpdateShowModel_HousePet = "ViewUpdateShowModel_HousePet";

	/// <summary>
	/// Last model id handed to LoadOtherModel. It starts at 0, and ShowModel rejects ids of 0 or
	/// below, so the first valid id always loads.
	/// </summary>
	private int curShowModelId;
    /// <summary>
    /// Setting this to the id already shown makes the next ShowModel for that id return without
    /// loading.
    /// </summary>
    public int GetCurShowModelId
    {
        get
        {
            return this.curShowModelId;
        }
        set
        {
            this.curShowModelId = value;
        }
    }

	private void AddUIListeners()
	{

	}

	private void AddListeners()
	{
		MsgDispatch.AddListener(ViewUpdateShowModel_HousePet, new Action<object>(ViewUpdateModel));
	}

	private void RemoveListeners()
	{
		// Removal matches the earlier registration because delegates to the same instance method
		// on the same object compare equal.
		MsgDispatch.RemoveListener(ViewUpdateShowModel_HousePet, new Action<object>(ViewUpdateModel));
	}

	/// <summary>
	/// Runs before Start, so None_go and uI3DModel already exist when ShowName calls SettingNoneTip
	/// and ShowModel.
	/// </summary>
	private void Awake()
	{
		AddUIListeners();
		AddListeners();
		LoadNoneTip();
		this.uI3DModel = UI3DModelMgr.Pool(this.model_spr.gameObject);
	}

	// Use this for initialization
	private void Start()
	{
		ShowName();
		ShowPower();
		ShowAttr();
		ShowActiveItem();
	}


	private void OnDestroy()
	{
		RemoveListeners();
	}

	#region 数据显示

	/// <summary>
	/// 显示名字
	/// </summary>
	private void ShowName()
	{
		// When there is no viewed data at all, nothing here changes: the name label keeps its
		// prefab text and the tip stays hidden.
		if (Ranking3DDetailData.viewPlayerHousePetData != null)
		{
			// A null lookup for nBattlePetId is treated as the player having no pet.
			housePet_baseDB housePet = JsonDB.Get_housePet_baseDB(Ranking3DDetailData.viewPlayerHousePetData.nBattlePetId);

			//说明有宠物
			if (housePet != null)
			{
				name_lbl.text = housePet._name;
				model_spr.gameObject.SetActive(true);
				ShowModel(housePet._m_id);//显示模型

				// Passing false clears the tip text and hides the tip object.
				SettingNoneTip(Global.GetTip("Ranking_NewAddTip_11"),false);
			}
			else
			{
				name_lbl.text = "";
				model_spr.gameObject.SetActive(false);
				//未宠物无信息
				SettingNoneTip(Global.GetTip("Ranking_NewAddTip_11"), true);
			}
		}
	}

	/// <summary>
	/// 显示战力
	/// </summary>
	private void ShowPower()
	{
		// Stays 0 when there is no data, so the label then shows a power of 0.
		long viewHousePetPower = 0;
		if (Ranking3DDetailData.viewPlayerHousePetData != null)
		{
			viewHousePetPower = Ranking3DDetailData.viewPlayerHousePetData.nAllCe;
		}

		power_lbl.text = Global.GetTip("ViewingWingPanel_Tip_1", viewHousePetPower);
	}

	/// <summary>
	/// 显示属性
	/// </summary>
	private void ShowAttr()
	{
		// Existing children are hidden and reused in order, and extra rows are instantiated. With
		// 3 children and 5 rows, 3 are reused and 2 created; with 2 rows, the third child stays
		// hidden.
		List<GameObject> allItemObj = new List<GameObject>();
		for (int i = 0, childCountNum = attrItem_grid.transform.childCount; i < childCountNum; i++)
		{
			GameObject childItem = attrItem_grid.transform.GetChild(i).gameObject;
			childItem.SetActive(false);
			allItemObj.Add(childItem);
		}
		if (Ranking3DDetailData.viewPlayerHousePetData != null)
		{
			int attrCount = Ranking3DDetailData.viewPlayerHousePetData.attr.Count;
			LoggerHelper.Debug("查看==宠物==attrCount-->" + attrCount);
			// Sorts the shared list in place by the attribute table's _sort; keys with no table
			// entry compare as equal.
			Ranking3DDetailData.viewPlayerHousePetData.attr.Sort((a, b) =>
			{
				character_attributeDB aAttributeDB = JsonDB.Get_character_attributeDB(a.key);
				character_attributeDB bAttributeDB = JsonDB.Get_character_attributeDB(b.key);
				if (aAttributeDB != null && bAttributeDB != null)
				{
					return aAttributeDB._sort.CompareTo(bAttributeDB._sort);
				}
				else
				{
					return (0);
				}
			});
			for (int i = 0; i < Ranking3DDetailData.viewPlayerHousePetData.attr.Count; i++)
			{
				GameObject ShowItemObj;
				if (i < allItemObj.Count)
				{
					ShowItemObj = allItemObj[i];
					ShowItemObj.SetActive(true);
				}
				else
				{
					// SetParent with false keeps the prefab's local position and scale under the
					// grid.
					ShowItemObj = Instantiate(attrItemPrefab);
					ShowItemObj.name = attrItemPrefab.name;
					ShowItemObj.transform.SetParent(attrItem_grid.transform, false);
				}
				int key = Ranking3DDetailData.viewPlayerHousePetData.attr[i].key;
				string value = Global.GetAttributeNum(key, Ranking3DDetailData.viewPlayerHousePetData.attr[i].value);

				// Keys 2 and 3 take the next entry as the second value of the same row, then skip
				// it, when that next entry is the partner key. This depends on the sort placing that
				// partner entry right after. For example, keys [2,3,5] give two rows: "2 with 3" and "5".
				if ((key == 2 || key == 3) && i + 1 < Ranking3DDetailData.viewPlayerHousePetData.attr.Count
					&& Ranking3DDetailData.viewPlayerHousePetData.attr[i + 1].key == (key == 2 ? 3 : 2))
				{
					string secStr = Global.GetAttributeNum(Ranking3DDetailData.viewPlayerHousePetData.attr[i + 1].key, Ranking3DDetailData.viewPlayerHousePetData.attr[i + 1].value);
					ShowItemObj.transform.GetComponent<ViewingAttrItemView>().InitInfo(key, value, secStr);
					// Skips the partner entry already shown as this row's second value.
					i++;
				}
				else
				{
					ShowItemObj.transform.GetComponent<ViewingAttrItemView>().InitInfo(key, value, "");
				}
			}
		}
		// Runs even without data, so the grid re-lays its (now hidden) children and the scroll
		// view returns to its start.
		attrItem_grid.Reposition();
		attr_sv.ResetPosition();
	}

	/// <summary>
	/// 显示激活项
	/// </summary>
	private void ShowActiveItem()
	{
		List<GameObject> allItemObj = new List<GameObject>();
		for (int i = 0, childCountNum = activeItem_grid.transform.childCount; i < childCountNum; i++)
		{
			GameObject childItem = activeItem_grid.transform.GetChild(i).gameObject;
			childItem.SetActive(false);
			allItemObj.Add(childItem);
		}
		if (Ranking3DDetailData.viewPlayerHousePetData != null)
		{
			// Orders the shared list in place by ascending nId before it is laid out.
			Ranking3DDetailData.viewPlayerHousePetData.list.Sort((a, b) =>
			{
				return a.nId.CompareTo(b.nId);
			});
			for (int i = 0; i < Ranking3DDetailData.viewPlayerHousePetData.list.Count; i++)
			{
				GameObject ShowItemObj;
				if (i < allItemObj.Count)
				{
					ShowItemObj = allItemObj[i];
					ShowItemObj.SetActive(true);
				}
				else
				{
					ShowItemObj = Instantiate(activeHousePetItemPre);
					ShowItemObj.name = activeHousePetItemPre.name;
					ShowItemObj.transform.SetParent(activeItem_grid.transform, false);
				}
				ShowItemObj.transform.GetComponent<RankActiveItemView>().InitLevelInfo(Ranking3DDetailData.viewPlayerHousePetData.list[i]);
			}

			activeItem_grid.Reposition();
			activeItem_sv.ResetPosition();
		}

	}


	/// <summary>
	/// 设置模型
	/// </summary>
	/// <param name="avata"></param>
	private void ShowModel(int avata = 0)
	{
		// Guards are checked in order: invalid id, no model holder, then an id that is already
		// shown.
		if (avata <= 0)
		{
			return;
		}
		if (this.uI3DModel == null)
		{
			return;
		}
		if (curShowModelId == avata)
		{
			return;
		}
		else
		{
			curShowModelId = avata;
		}
		// Parameters for LoadOtherModel; the model id goes in instanceID and the model is centred
		// on model_spr.
		PlayerSculptParam param = new PlayerSculptParam();
		param.instanceID = avata;
		param.systemUId = 123304;
		param.defaultAni = 4;
		param.centerSprite = model_spr;

		this.uI3DModel.LoadOtherModel(param);
	}

	/// <summary>
	/// The payload is parsed through ToString, so both a boxed int and a numeric string work. A
	/// payload that does not parse, or an unknown pet id, leaves the panel unchanged.
	/// </summary>
	private void ViewUpdateModel(object param)
	{
		if (param == null)
		{
			return;
		}
		int avata;
		if (int.TryParse(param.ToString(), out avata))
		{
			housePet_baseDB housePet = JsonDB.Get_housePet_baseDB(avata);
			if (housePet != null)
			{
				name_lbl.text = housePet._name;
				model_spr.gameObject.SetActive(true);
				ShowModel(housePet._m_id);
				SettingNoneTip(Global.GetTip("Ranking_NewAddTip_11"), false);
			}
		}

	}

	/// <summary>
	/// 载入无信息附属物
	/// </summary>
	private void LoadNoneTip()
	{
		if (None_go == null)
		{
			// Created with empty text and hidden at once, so it stays invisible until
			// SettingNoneTip decides.
			None_go = UIMsgReceive.instance.AddNotEnoughTips("", none_tf, "");
			GameObjectExpand.AFHide(None_go);
		}
	}

	/// <summary>
	/// 设置无信息附属物
	/// </summary>
	private void SettingNoneTip(string tipStr="",bool showState=false)
	{
		// Created here only if LoadNoneTip has not already made it.
		if (None_go == null)
		{
			None_go = UIMsgReceive.instance.AddNotEnoughTips(tipStr, none_tf, "");
		}
		// If the tip has no NotEnoughTipsData component, only its active state changes below.
		NotEnoughTipsData tipsData = None_go.transform.GetComponent<NotEnoughTipsData>();
		if (!showState)
		{
			if (tipsData!=null)
			{
				tipsData.SetTips("", "");
			}
		}
		else
		{
			if (tipsData!=null)
			{
				tipsData.SetTips(tipStr, "");
			}
		}
		// The object is visible exactly when showState is true.
		None_go.SetActive(showState);
	}

	#endregion

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
