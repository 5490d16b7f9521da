/*
 * Shows another player's profile panel from an InterMsg.InterGhost passed to Init. It covers job,
 * ID, level, power, title, gender, guild, partner, nation, PK value, realm, vein level and a
 * generated list of combat attribute rows. Awake wires click handlers for six buttons. Init stores
 * the ghost and calls SetInfo, and every setter reads mIg from there. SetSort builds the attribute
 * rows by walking the attribute table in _sort order, adding one widget under attri_tf per visible
 * entry.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Object = UnityEngine.Object;
using System;
using ObnoRio;
using InterMsg;
using DG.Tweening;

public class ViewingPlayerAttributePanelView : CustomBehavior
{
	public GameObject close_go;
	public GameObject nation_go;
	public GameObject help_go;
	public GameObject job_go;
	public GameObject sex_go;
	public GameObject title_go;

	public UIScrollView attrv_sv;

	//缓存属性字典
	private Dictionary<int, character_attributeDB> attriDic = new Dictionary<int, character_attributeDB>();

	public Transform attri_tf;
	public GameObject attributeItem_pref;

	//标签
	public UILabel mGK_lbl;
	//攻击
	public UILabel aP_lbl;
	//灵兽加持
	public UILabel iSB_lbl;
	//灵兽攻击加成率
	public UILabel sBR_lbl;
	//暴击
	public UILabel dB_lbl;
	//暴击率
	public UILabel dW_lbl;
	//突破护盾穿透
	public UILabel tR_lbl;
	//降低护盾穿透
	public UILabel wR_lbl;
	//护盾穿透比例
	public UILabel fR_lbl;
	//突破护盾穿透
	public UILabel tA_lbl;
	//降低护盾穿透
	public UILabel wA_lbl;
	//护盾穿透比例
	public UILabel fA_lbl;
	//闪避
	public UILabel cR_lbl;
	//闪避率
	public UILabel bR_lbl;
	//格挡
	public UILabel aTK_lbl;
	//格挡率
	public UILabel attackType_lbl;
	//防御
	public UILabel hP_lbl;
	//灵兽壳
	public UILabel cA_lbl;
	//灵兽壳防御加成率
	public UILabel bA_lbl;
	//穿透
	public UILabel iCR_lbl;
	//穿透率
	public UILabel iBR_lbl;
	//击晕率-16
	public UILabel cRT_lbl;
	//击晕时间-18
	public UILabel sR_lbl;
	//恢复-19
	public UILabel aVD_lbl;
	//回复时间-17
	public UILabel hIT_lbl;
	//移动速度-12
	public UILabel rGS_lbl;
	//攻速-13
	public UILabel dEF_lbl;
	//经脉等级
	public UILabel meridians_lbl;
	//境界
	public UILabel boundry_lbl;
	//侣
	public UILabel marry_lbl;
	//帮会
	public UILabel guild_lbl;
	//国
	public UILabel nation_lbl;
	//杀气
	public UILabel pkNum_lbl;
	//性别
	public UILabel sex_lbl;
	//称号
	public UILabel title_lbl;
	//战力
	public UILabel power_lbl;
	//等级
	public UILabel lv_lbl;
	//ID
	public UILabel id_lbl;
	//职业
	public UILabel job_lbl;

	/// <summary>
	/// Set by Init; SetInfo and the setters it calls all read it, so they run only after Init.
	/// </summary>
	InterMsg.InterGhost mIg;

	private void Awake()
	{
		AddUIListeners();
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(close_go).onClick = CloseClick;
		UIEventListener.Get(nation_go).onClick = NationClick;
		UIEventListener.Get(help_go).onClick = HelpClick;
		UIEventListener.Get(job_go).onClick = JobClick;
		UIEventListener.Get(sex_go).onClick = SexClick;
		UIEventListener.Get(title_go).onClick = TitleClick;
	}

	private void AddListeners()
	{
	}
	private void RemoveListeners()
	{
	}

	/// <summary>
	/// A null param leaves the panel untouched; otherwise the ghost is stored and the whole panel
	/// is filled.
	/// </summary>
	public override void Init(object param)
	{
		if (param != null)
		{
			mIg = param as InterMsg.InterGhost;

			SetInfo();
		}
	}


	/// <summary>
	/// The attribute rows, realm and vein are filled first, then the base info, the nation name
	/// looked up by mNation, and the PK value.
	/// </summary>
	private void SetInfo()
	{
		SetAttibute_Fight(mIg);
		SetAttribute_job();
		SetNation(JsonDB.Get_country_baseDB(mIg.mNation)._name);
		SetPk(mIg.mPKValue);
	}

	private void SetNation(string name)
	{
		nation_lbl.text = name;
	}

	private void SetPk(long num)
	{
		pkNum_lbl.text = num.ToString();
	}

	/// <summary>
	/// 设置玩家基础属性
	/// </summary>
	void SetAttribute_job()
	{
		job_lbl.text = StringHelper.GetRoleJobName(mIg.mGhostJob);
		//ID
		id_lbl.text = mIg.roleID.ToString();
		string level = Global.GetTip("A_H_11412", Global.GetRebornLevel(mIg.mLevel));
		//等级
		lv_lbl.text = mIg.mLevel.ToString();
		//战力
		power_lbl.text = mIg.mAllce.ToString();
		//称号
		SetTitle(mIg.mTitleID);
		//性别
		sex_lbl.text = Global.GetSexString(mIg.mGhostGender);
		//帮会
		SetGuild(mIg.mGuildName);
		//伴侣
		SetMate(mIg.mCoupleName);
	}

	/// <summary>
	/// 设置称号
	/// </summary>
	/// <param name="titleID">TitleID.</param>
	void SetTitle(int titleID)
	{
		// An unknown title id falls back to the same A_H_11413 tip used for a missing guild,
		// partner or realm.
		titleDB db = JsonDB.Get_titleDB(titleID);

		if (db == null)
		{
            title_lbl.text = Global.GetTip("A_H_11413");
			return;
		}

		title_lbl.text = db._t_title;
	}

	private void SetGuild(string name)
	{
		// A null or empty name shows the placeholder tip; any other name is shortened with
		// StringHelper.GetShortName.
		if (String.IsNullOrEmpty(name))
		{
			guild_lbl.text = Global.GetTip("A_H_11413");
			return;
		}

		guild_lbl.text = StringHelper.GetShortName(name);
	}

	private void SetMate(string name)
	{
		if (String.IsNullOrEmpty(name))
		{
			marry_lbl.text = Global.GetTip("A_H_11413");
			return;
		}

		marry_lbl.text = StringHelper.GetShortName(name);
	}


	/// <summary>
	/// 设置战斗属性
	/// </summary>
	/// <param name="character"></param>
	private void SetAttibute_Fight(InterMsg.InterGhost character)
	{
		SetSort();
		// A realm of 0 or below shows the placeholder instead of a realm table lookup.
		if (character.mRealm > 0)
		{
			boundry_lbl.text = JsonDB.Get_realmDB(character.mRealm)._big_realm_name;
		}
		else
		{
			boundry_lbl.text = Global.GetTip("A_H_11413");
		}
		meridians_lbl.text = Global.GetTip("VEIN_LV", "", character.mVein);
	}

	/// <summary>
	/// 排序
	/// </summary>
	private void SetSort()
	{
		// Folds attribute ids 2 and 3 into a single attack row. Whichever comes first in _sort
		// order prints mAttackMin-mAttackMax, for example min 100 and max 150 give "100-150", and
		// the other is skipped.
		bool flag = false;
		Dictionary<int, object> dicAttri = mIg.mAttriDic;

		attriDic = JsonDB.character_attributeDBDict.OrderBy(o => o.Value._sort).ToDictionary(p => p.Key, p => p.Value);
		foreach (character_attributeDB v in attriDic.Values)
		{
			// Table entries with _view 0 get no row.
			if (v._view == 0)
			{
				continue;
			}

			string name = "";
			string value = "";

			if (v._id == 2 || v._id == 3)
			{
				if (flag)
				{
					continue;
				}
				else
				{
					flag = true;
					//攻击
					if (mIg.mGhostJob % 2 == 0)
					{
						name = Global.GetTip("P_S_10333");
					}
					else
					{
						name = Global.GetTip("T_P_7");
					}
					value = mIg.mAttackMin + "-" + mIg.mAttackMax;
				}

			}
			else
			{
				name = v._name;
				if (v._id == 14)
				{
					// Id 14 comes from the converted walk speed truncated to an int, and id 15
					// from attack_speed; every other id is read from mAttriDic.
					value = ((int)Player3DMoveUtil.ConvertMainMoveSpeed(mIg.mWalkSpeed)).ToString();
				}
				else if (v._id == 15)
				{
					value = Global.GetAttributeNum(v._id, mIg.attack_speed);
				}
				else
				{
					if (dicAttri.ContainsKey(v._id))
        	        {
        	            // The dictionary stores object, so the value is converted to long before
        	            // formatting; an id missing from it is shown as 0.
        	            value = Global.GetAttributeNum(v._id, System.Convert.ToInt64(dicAttri[v._id]));
        	        }
        	        else
        	        {
        	            value = Global.GetAttributeNum(v._id, 0f);
        	        }
				}
			}

			// Each visible attribute adds a new row widget under attri_tf, labelled with the name
			// plus a full-width colon and placed with SetPos(210).
			attributeItemData data = Global.AddWidget<attributeItemData>(attri_tf, attributeItem_pref);
            data.SetInfo(StringHelper.BuildString(name,"："), value);
			data.SetPos(210);
		}
	}

	private void SetBoundry(string num)
	{
		boundry_lbl.text = num;
	}


	#region UI点击事件
	public void CloseClick(GameObject go)
	{
		// Closes this panel by its registered name in UIManager.
		UIManager.GetInstance().Close("viewingplayerattributepanel");
	}

	public void NationClick(GameObject go)
	{

	}

	public void HelpClick(GameObject go)
	{

	}

	public void JobClick(GameObject go)
	{

	}

	public void SexClick(GameObject go)
	{

	}

	public void TitleClick(GameObject go)
	{

	}
	#endregion

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
