/*
 * Renders one row in a pet selection list. The row shows the pet's quality frame and badge, icon,
 * name with awake level, level and combat power. It marks a state sprite when this pet would beat
 * the pet already placed in the same formation slot. It also shows the name of the formation the
 * pet has joined. SetInfo stores the ids and calls Fresh, which reads pet data from
 * ShenJiangSystemViewData and config from JsonDB. GetFormationIdPosKey turns joinFormationId and
 * FmPosId into an attribute key for the slot, and Fresh uses that key to choose what to compare.
 * ClickItem sends this row, or null, through MsgDispatch depending on whether the row is already
 * selected.
 */
using DataLibrary;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using XLua;

[Hotfix]
public class PetZhenWeiItemView : MonoBehaviour
{
	public UILabel power_lbl;//战力
	public UILabel itemName_lbl;//名字
	public UISprite state_spr;//状态
	public UISprite iconQuality_spr;//品质框
	public UISprite icon_spr;//图标
	public UILabel level_lbl;//等级
	public GameObject zhenFa_go;//阵法
	public UILabel zhenFaName_lbl;//阵法名称
	public UISprite qua_spr;//品质
	public UISprite Select_spr;//选中状态

	//对应内容的数据
	public int slaveId;//灵兽ID
	/// <summary>
	/// A value of 0 means no formation. Fresh then hides the formation name, and
	/// GetFormationIdPosKey looks up record 1.
	/// </summary>
	public int joinFormationId;//加入灵兽位ID
	public long useCe;//上阵灵兽战力

	/// <summary>
	/// Id of the pet already in the slot that this row is compared against. A value of 0 means the
	/// slot is empty, and the state sprite is shown.
	/// </summary>
	public int joinSlave;//灵兽阵法加成灵兽id
	/// <summary>
	/// Position within the formation, counted from 1. It indexes the formation's position-attribute
	/// list.
	/// </summary>
	public int FmPosId;//阵法坑位id(1,1,2)
	public int formationId;//阵法加成id
	#region function

	private void AddUIListeners()
	{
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
	/// 设置
	/// </summary>
	public void SetInfo(int _slaveId,int _joinFormationId,long _useCe, int _id = 0, int _PosId = 0, int _formationId = 0)
	{
		slaveId = _slaveId;
		joinFormationId = _joinFormationId;
		useCe = _useCe;
		joinSlave = _id;
		
		FmPosId = _PosId;
		Fresh();
	}

	/// <summary>
	/// 刷新信息
	/// </summary>
	public void Fresh()
	{
		//灵兽数据
		if(slaveId!=0)
		{
			ShenJiangSystemViewData data=ModelManager.Instance.Get<ShenJiangSystemViewData>();
			ShenJiangData shenJiangData = null;
			// When the pet is missing or has no base record, the whole pet section is skipped and
			// its widgets keep their previous content.
			if (data.ShenJiangDataDict.TryGetValue(slaveId, out shenJiangData) && shenJiangData.pet_baseDB != null)
			{
				EquipUtil.SetItemQua(iconQuality_spr,shenJiangData.pet_baseDB._quality,68);
				qua_spr.spriteName = GetItemQuality(shenJiangData.pet_baseDB._quality);
				DynamicIconAtlasManager._instance.SetSprite(shenJiangData.pet_baseDB._iconID, icon_spr);
				itemName_lbl.text = shenJiangData.pet_baseDB._name;
				// A positive awake level is appended to the name. For example, phaseLv 2 turns
				// "Name" into "Name+2".
				int phaseLv = data.GetSlaveAwakeLevel(slaveId);
				if (phaseLv > 0)
					itemName_lbl.text += "+" + phaseLv;
				level_lbl.text = StringHelper.BuildString(shenJiangData.sSlaveInfo.slaveExtraDataList.nLevel, Global.GetTip("G_10437"));
				power_lbl.text = Global.GetTip("PetEmbattleSelectPanelLua_power", shenJiangData.sSlaveInfo.slaveExtraDataList.nCE);
				//阵法对应状态
				if(joinSlave == 0)//没阵法,显示
				{
					GameObjectExpand.AFShow(state_spr.gameObject);
				}
				else//有阵法,判断属性
				{
					// When the occupant id is not in the dictionary, the state sprite keeps its
					// previous visibility.
					if (data.ShenJiangDataDict.TryGetValue(joinSlave, out ShenJiangData joinData))
					{
						//有属性加成，判断属性类型的值
						if(GetFormationIdPosKey() != -1)
						{
							int key = GetFormationIdPosKey();
							long curValue = 0;
							long joinValue = 0;

							// curValue comes from the occupant (joinData) and joinValue from this
							// row's pet. An attribute missing from a list counts as 0.
							for (int i = 0; i < joinData.sSlaveInfo.slaveAttrAllList.Count;i ++)
                            {
								if(joinData.sSlaveInfo.slaveAttrAllList[i].nAttrKey == key)
                                {
									curValue = joinData.sSlaveInfo.slaveAttrAllList[i].nAttrValue;
									break;
								}
							}
							for (int i = 0; i < shenJiangData.sSlaveInfo.slaveAttrAllList.Count; i++)
							{
								if (shenJiangData.sSlaveInfo.slaveAttrAllList[i].nAttrKey == key)
								{
									joinValue = shenJiangData.sSlaveInfo.slaveAttrAllList[i].nAttrValue;
									break;
								}
							}

							// The state sprite shows only when this row's pet is strictly higher.
							// For example, occupant 120 against this pet's 150 shows it, while
							// equal values hide it.
							if (curValue < joinValue)
							{
								GameObjectExpand.AFShow(state_spr.gameObject);
							}
							else
							{
								GameObjectExpand.AFHide(state_spr.gameObject);
							}
						}
                        else //如果没有占位置
                        {
							//无属性加成，判断战力小于
							if (joinData.sSlaveInfo.slaveExtraDataList.nCE < shenJiangData.sSlaveInfo.slaveExtraDataList.nCE)
							{
								GameObjectExpand.AFShow(state_spr.gameObject);
							}
							else
							{
								GameObjectExpand.AFHide(state_spr.gameObject);
							}
						}
					}
				}
			}
		}
		//阵法数据
		if(joinFormationId!=0)
		{
			// A formation id with no config record is treated like having no formation: the name
			// is cleared and the widget is hidden.
			pet_embattleDB pet_embattleDB = JsonDB.Get_pet_embattleDB(joinFormationId);
			if(pet_embattleDB == null)
			{
				zhenFaName_lbl.text = "";
				GameObjectExpand.AFHide(zhenFa_go);
				return;
			}
			zhenFaName_lbl.text = pet_embattleDB._name;
			GameObjectExpand.AFShow(zhenFa_go);
		}
		else
		{
			zhenFaName_lbl.text = "";
			GameObjectExpand.AFHide(zhenFa_go);
		}
	}

	public int GetFormationIdPosKey()
	{
		// Uses the level-1 record of the formation, keyed as id * 1000 + 1. For example, formation
		// 7 reads record 7001.
		pet_formationDB pet_formationDB = JsonDB.Get_pet_formationDB(joinFormationId * 1000 + 1);
		if (pet_formationDB != null)
		{
			List<Vector2> JiBanAttrList = Global.SplitItemConfig(pet_formationDB._pos_attr);
			// FmPosId 2 reads entry index 1 and returns its x. The method returns -1 when the
			// record is missing, FmPosId is below 1, or FmPosId is past the end of the list.
			if (FmPosId >= 1 && JiBanAttrList.Count >= FmPosId)
				return (int)JiBanAttrList[FmPosId - 1].x;
		}
		return -1;
	}

	/// <summary>
	/// 选中状态
	/// </summary>
	public void ChangeSelectState(bool _select)
	{
		//选中状态
		Select_spr.gameObject.SetActive(_select);
	}

	public void SetState(bool _isUp)
	{
		
	}

	/// <summary>
	/// 获取品质名称
	/// </summary>
	public string GetItemQuality(int _type)
	{
		// Any _type outside 1–5 returns an empty sprite name.
		string quality="";
		switch(_type)
		{
			case 1:
				quality = "img_1C_1";
				break;
			case 2:
				quality = "img_2A_1";
				break;
			case 3:
				quality = "img_3B_1";
				break;
			case 4:
				quality = "img_4s_1";
				break;
			case 5:
				quality = "img_5S_1";
				break;
		}
		return quality;
	}

	/// <summary>
	/// 点击事件
	/// </summary>
	public void ClickItem()
	{
		// A row that is already selected sends null instead of itself, so the listener can tell a
		// repeat click from a new choice.
		if(Select_spr.gameObject.activeSelf)
		{
			MsgDispatch.SendMsg("PetZhenWeiItem_ClickItem",null, false);
		}
		else
		{
			MsgDispatch.SendMsg("PetZhenWeiItem_ClickItem", this, false);
		}
	}
	
	/// <summary>
	/// 音效
	/// </summary>
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
	#endregion

	#region callback

	#endregion
}
