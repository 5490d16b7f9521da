/*
 * Shows another player's mount. Each time the panel is enabled it builds a mount-display prefab
 * bound to the static mIg and renders any fashion data already held in Ranking3DDetailData. Mount
 * packets arrive on "Mount_Other" and are applied only when their target UI id equals the static
 * TempId. An applied packet fills the power widget, the star rows, the attribute rows, the level,
 * the skill slots and the bloodline label. Message 219 brings a window id, a talk id and a stream.
 * Handlers are registered in Awake and removed in OnDestroy, so TempId and mIg must be set before
 * the panel is enabled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using InterMsg;
using UnityEngine;
using XLua;
using AllaNor;

public class ViewingMountBasePanelView : MonoBehaviour
{
	/// <summary>
	/// Compared with each incoming packet's nTargetUIID; packets for any other id are ignored.
	/// </summary>
	public static uint TempId = 0;         //临时存的ID
	/// <summary>
	/// Handed to the display in CreatPubShow; its mID must equal the fashion data's nUiId for
	/// fashions to be listed.
	/// </summary>
	public static InterGhost mIg;



	private PubPowerData mPubPowerData;
	public GameObject PubPower_pref;
	public GameObject MountSkillItem_pref;
	/// <summary>
	/// Skill slot views, created on the first SetSkill call and reused for every later packet.
	/// </summary>
	private List<MountSkillItemView> skillList = new List<MountSkillItemView>();
	private Mount.S_C_MountData mountData;
	public List<UILabel> attriNumList;        //属性数值
	public List<UILabel> rateNumList;         //转化率数值
	public List<UILabel> upList;              //成长值
	public List<UILabel> typeList;            //属性类型
	private long speedValue;                  //速度
	/// <summary>
	/// Attribute key to value map rebuilt by SetAttri from the latest list.
	/// </summary>
	private Dictionary<int, long> attriDic;
	private MountAdvancedCfgDB advacedDB;

	public UIScrollView activeItem_sv;
	public UIGrid activeItem_grid;


	public GameObject left_go;
	public GameObject right_go;
	public Transform power_tf;
	public Transform pupup_tf;
	public UILabel blood_lbl;
	public UILabel speed_lbl;
	public GameObject up_go;
	public GameObject redPoint_go;
	public UILabel barNum_lbl;
	public UISprite bar_spr;
	public UILabel lv_lbl;
	public Transform rateStar_tf;
	public Transform growUpStar_tf;
	public Transform skill_tf;

	public Transform showModel_tf;

	public GameObject add_go;


	public GameObject activeFashionItemPre;
	public PubViweingMountShowView mountShow;

	/// <summary>
	/// Only entries of this fashion type are listed in the grid; entries of other types stay in the
	/// dictionary.
	/// </summary>
	int nFashionType = 4;
	/// <summary>
	/// More entries than this left-align the scroll content; this many or fewer are centered.
	/// </summary>
	int showActiveFashionCount = 4;

    /// <summary>
    /// Static, so every instance shares it; it is replaced with a new dictionary rather than
    /// cleared whenever fashion data is processed.
    /// </summary>
    [XLua.BlackList]
	public static Dictionary<int, List<fashion.FashionInfo>> allActiveFashionData = new Dictionary<int, List<fashion.FashionInfo>>();

	[HotFix]
	void Awake()
	{
		// Registered once per object lifetime and paired with removal in OnDestroy.
		AddListeners ();
	}
	[HotFix]
	void OnEnable()
	{
		// Runs on every enable, so each enable requests a new display prefab and rebinds it to
		// mIg.
		CreatPubShow();
	}
	[HotFix]
	void AddUIListeners()
	{
		// Assigning onClick replaces any handler already on up_go.
		UIEventListener.Get(up_go).onClick = UpClick;
	}
	[HotFix]
	void AddListeners()
	{
		// RemoveListeners must use these same keys and handlers to unregister them.
		MsgDispatch.AddListener("Mount_Other", OnNoitfyPlayerSystemInfo);
		MsgDispatch.AddListener(219, CommonLuaMsg);
	}
		
	[HotFix]
	void Start()
	{
		// Runs after Awake, so the Mount_Other handler is already registered when UpdateMountData
		// is called.
		ModelManager.Instance.Get<DataLibrary.MountBasePanelViewData>().UpdateMountData();
	}

	[HotFix]
	void OnDestroy()
	{
		RemoveListeners ();
	}

	[HotFix]
	void RemoveListeners()
	{
		MsgDispatch.RemoveListener("Mount_Other", OnNoitfyPlayerSystemInfo);
		MsgDispatch.RemoveListener(219, CommonLuaMsg);
	}

	[HotFix]
	void CreatPubShow(){
		PubViewMountShowParam pubMountShowParam = new PubViewMountShowParam(this.transform, 0);
		mountShow= Global.uiMsgReceive.ShowViewPubMountShowPrefab(pubMountShowParam) as PubViweingMountShowView;
		mountShow.SetData(mIg);
		// When Ranking3DDetailData holds no fashion data, the grid and arrows are left as they
		// were.
		if(Ranking3DDetailData.roleAllActiveFashionData!= null)
		{
			DearWithActiveFashionData(Ranking3DDetailData.roleAllActiveFashionData.activeList);
		}
	}

	[HotFix]
	private void OnNoitfyPlayerSystemInfo(object param)
	{
		if (param != null)
		{
			mountData = param as Mount.S_C_MountData;
			// Packets addressed to any other target UI id are dropped.
			if(mountData.nTargetUIID == TempId)
			{   mountShow.Info = mountData;
				// The grade's config must be loaded before SetRate, which reads its star count.
				advacedDB = JsonDB.Get_MountAdvancedCfgDB(mountData.nGrade);

				LoadPubPower();
				// SetRate only sums conversion rates, so running it before SetAttri sorts the
				// lists does not change its result.
				SetRate();
				SetAttri(mountData.attrList);
				lv_lbl.text = mountData.nLevel.ToString();
				SetSkill();
				SetBlood();
			}

		}
	}

	[HotFix]
	private void CommonLuaMsg(object param){
		Dictionary<object, object> dic = null;
		dic = (Dictionary<object, object>)param;
		// The dictionary must hold windowid and talkid as boxed ints and msg as a Stream, or these
		// casts throw.
		int windowid = (int)dic["windowid"];
		int talkid = (int)dic["talkid"];
		Stream stream = (Stream)dic["msg"];
		// Only window 21 with talk 100 is handled: the shared fashion dictionary is reset to empty
		// and the stream is deserialized as ResFashionData.
		if(windowid == 21 && talkid == 100){
			allActiveFashionData = new Dictionary<int, List<fashion.FashionInfo>> ();
			Global.ProtoDeserialize<fashion.ResFashionData> (stream);
		}
	}
	[HotFix]
	void DearWithActiveFashionData(List<fashion.ResFashionNode> activeList)
	{
		// Reset first, so data for a different role still clears the grid when ShowActiveFashion
		// runs below.
		allActiveFashionData = new Dictionary<int, List<fashion.FashionInfo>> ();
		if(Ranking3DDetailData.roleAllActiveFashionData.nUiId == mIg.mID)
		{
			for (int i = 0; i < activeList.Count; i++) {
				// Every type gets a list even if none of its fashions qualify; an empty list for
				// type 4 is treated like no data.
				if (!allActiveFashionData.ContainsKey (activeList [i].nFashionType)) {
					allActiveFashionData.Add (activeList [i].nFashionType, new List<fashion.FashionInfo> ());
				}
				for(int j = 0; j < activeList[i].fashionList.Count; j++){
					// Keeps only fashions for which FashionIsNeedMaterialActive returns true.
					if(Global.FashionIsNeedMaterialActive(activeList[i].fashionList[j].nFashionID)){
						allActiveFashionData [activeList[i].nFashionType].Add(activeList[i].fashionList[j]);
					}

				}
			}
		}
		ShowActiveFashion (allActiveFashionData);
	}
	[HotFix]
	void ShowActiveFashion(Dictionary<int , List<fashion.FashionInfo>> activeFashionInfoList)
	{
		// All existing rows are hidden first, then reused by index; rows are instantiated only for
		// entries beyond the existing ones.
		int childCount = activeItem_grid.transform.childCount;
		for (int i = 0; i < childCount; i++) {
			activeItem_grid.transform.GetChild (i).gameObject.SetActive (false);
		}
		right_go.SetActive (false);
		left_go.SetActive (false);
		if (activeFashionInfoList.ContainsKey (nFashionType) && activeFashionInfoList [nFashionType].Count > 0) {
			right_go.SetActive (true);
			left_go.SetActive (true);
			// Sorted in place by fashion id, which also reorders the list held in the shared
			// dictionary.
			activeFashionInfoList [nFashionType].Sort ((fashion.FashionInfo fashionId1, fashion.FashionInfo fashionId2) => {
				return fashionId1.nFashionID.CompareTo(fashionId2.nFashionID);
			});
			for (int i = 0; i < activeFashionInfoList [nFashionType].Count; i++) {
				GameObject itemGo;
				// With 3 existing children and 5 entries, children 0 to 2 are reused and 2 new
				// items are created.
				if (i < childCount) {
					itemGo = activeItem_grid.transform.GetChild (i).gameObject;
					itemGo.SetActive (true);
				} else {
					itemGo = GameObject.Instantiate (activeFashionItemPre) as GameObject;
					// Passing false keeps the prefab's local layout under the grid.
					itemGo.transform.SetParent(activeItem_grid.transform,false);

				}
				itemGo.transform.GetComponent<RankActiveItemView> ().InitInfo (activeFashionInfoList [nFashionType][i]);
			}
			// With the limit of 4, five or more entries are left-aligned so they can scroll, and
			// one to four are centered.
			if (activeFashionInfoList [nFashionType].Count > showActiveFashionCount) {
				activeItem_sv.contentPivot = UIWidget.Pivot.Left;
			}else{
				activeItem_sv.contentPivot = UIWidget.Pivot.Center;
			}
			// The grid is repositioned before ResetPosition so the scroll view measures the new
			// layout.
			activeItem_grid.Reposition ();
			activeItem_sv.ResetPosition ();
		}
	}
	[HotFix]
	void SetBlood()
	{
		string bloodStr = "";
		// Attribute type 0 shows a fixed tip string in place of a bloodline name.
		if(mountData.mainBlooblineInfo.nAttrType == 0)
		{
			bloodStr = Global.GetTip ("F_A_P_L_10957");
		}
		else
		{
			// The config key is the number parsed from type and quality built into one string; if
			// no config is found, the label is set to an empty string.
			MountBloodlineCfgDB mountBlooddb = JsonDB.Get_MountBloodlineCfgDB(int.Parse(StringHelper.BuildString(mountData.mainBlooblineInfo.nAttrType ,mountData.mainBlooblineInfo.nQuality)));
			if(mountBlooddb != null)
			{
				// The text is the config name, a middle dot, and the tip looked up by "MOUNT_Q_"
				// plus the quality.
				bloodStr =   StringHelper.BuildString(mountBlooddb._name , "·" ,Global.GetTip("MOUNT_Q_" + mountData.mainBlooblineInfo.nQuality));
			}
		}
		blood_lbl.text = bloodStr;
	}
	[HotFix]
	void SetPower(long ce)
	{
		mPubPowerData.SetPower (ce);
	}
	[HotFix]
	void LoadPubPower()
	{
		// The widget must be attached before SetPower runs, because SetPower calls into
		// mPubPowerData.
		mPubPowerData = Global.AddWidget<PubPowerData> (power_tf, PubPower_pref);
		SetPower (mountData.nCE);
	}
	[HotFix]
	void SetRate()         //设置星数
	{
		// The summed conversion rate goes to SetMountRateStar, which returns the index of the last
		// lit rate star.
		long rateValue = 0;
		for (int i = 0; i < mountData.conversionRateList.Count; i++)
		{
			rateValue = rateValue + mountData.conversionRateList[i].nValue;
		}
		int rateind = Global.SetMountRateStar(rateValue);
		// Without a grade config, growth lights stars 0 and 1; with one, _starNum 3 gives index 2,
		// which lights stars 0 to 2.
		int growUpInd = 1;
		if (advacedDB != null)
		{
			growUpInd = advacedDB._starNum - 1;
		}      //转化率和成长的星数赋值
		// Both star rows are walked by rateStar_tf's child count, so growUpStar_tf needs at least
		// as many children.
		for (int i = 0; i < rateStar_tf.childCount; i++)
		{
			rateStar_tf.GetChild(i).gameObject.SetActive(i <= rateind);
			growUpStar_tf.GetChild(i).gameObject.SetActive(i <= growUpInd);
		}
	}
	[HotFix]
	private int CompareAttri(Mount.attrKeyValue left, Mount.attrKeyValue right)
	{
		// Ascending by nKey, so lists sorted with it line up by attribute key.
		return left.nKey.CompareTo(right.nKey);
	}
	[HotFix]
	void SetAttri(List<Mount.attrKeyValue> list)     //设置属性
	{
		// All mount lists are sorted by key, so index i means the same attribute in each list the
		// rows read from.
		list.Sort(CompareAttri);        //排序
		mountData.extraConversionRateList.Sort(CompareAttri);
		mountData.conversionRateList.Sort(CompareAttri);
		mountData.attrList.Sort(CompareAttri);
		mountData.growthValList.Sort(CompareAttri);
		attriDic = SetDicToAttriList(list);
		// Without conversion rates no row is updated, and speed is shown from the previous
		// speedValue.
		if (mountData.conversionRateList.Count > 0)
		{
			for (int i = 0; i < mountData.attrList.Count; i++)             //根据种类来匹配
			{
				int key = mountData.attrList[i].nKey;
				// Key 1006 goes to the speed label instead of a row; its index is still used, so
				// that row is left unchanged.
				if (key == 1006)
				{
					speedValue = mountData.attrList[i].nValue;
				}
				else
				{
					// Attributes beyond the number of type labels are skipped.
					if (i < typeList.Count)
					{
						typeList[i].text = (Global.GetDBAttriTypeName(key,false));
						if (list.Count > 0)
						{
							attriNumList[i].text = Global.GetAttributeNum((int)key,list[i].nValue,false,2);
						}
						else
						{
							attriNumList[i].text = Global.GetAttributeNum((int)key, 0,false,2);
						}
						upList[i].text = mountData.growthValList[i].nValue.ToString();        //当前成长值
						// Rates are in hundredths of a percent: 1250 is written as "12.50%" in the
						// base color.
						string typeStr = StringHelper.BuildString("[CC8D63FF]", (mountData.conversionRateList[i].nValue / 100f).ToString("0.00#") , "%");
						// A positive extra rate is appended in green, so base 1250 with extra 300
						// reads "12.50% +3.00%"; otherwise only the base rate is shown.
						if (mountData.extraConversionRateList.Count > 0)
						{
							if (i < mountData.extraConversionRateList.Count)
							{
								if (mountData.extraConversionRateList[i].nValue > 0)
								{
									if (i < rateNumList.Count)
									{
										rateNumList[i].text = StringHelper.BuildString(typeStr, "[-][64CC72FF] +", (mountData.extraConversionRateList[i].nValue / 100f).ToString("0.00#"), "%[-]");
									}
								}
								else
								{
									if (i < rateNumList.Count)
									{
										rateNumList[i].text = typeStr;
									}
								}
							}
							else
							{
								if (i < rateNumList.Count)
								{
									rateNumList[i].text = typeStr;
								}
							}
						}
						else
						{
							if (i < rateNumList.Count)
							{
								rateNumList[i].text = typeStr;
							}
						}
					}
				}
			}
		}
		SetSpeed();
	}
	[HotFix]
	void SetSpeed()
	{
		speed_lbl.text = Global.GetAttributeNum(1006, speedValue,false,2);
	}
	[HotFix]
	Dictionary<int, long> SetDicToAttriList(List<Mount.attrKeyValue> list)
	{
		Dictionary<int, long> dic = new Dictionary<int, long>();
		for (int i = 0; i < list.Count; i++)
		{
			// A repeated key overwrites the earlier value, so the last entry for a key wins.
			if (dic.ContainsKey(list[i].nKey))           //将属性表变激活属性字典
			{
				dic[list[i].nKey] = list[i].nValue;
			}
			else
			{
				dic.Add(list[i].nKey, list[i].nValue);
			}
		}
		return dic;
	}

	[HotFix]
	void SetSkill()      //设置技能
	{
		bool haveAdd = false;
		// Creates one slot per child of skill_tf, numbered from 1.
		if (skillList.Count <= 0)        //第一次设置技能加显示
		{
			for (int i = 1; i <= skill_tf.childCount; i++)
			{
				MountSkillItemView skillItem = Global.AddWidget<MountSkillItemView>(skill_tf.GetChild(i - 1), MountSkillItem_pref);
				skillItem.SetInfo(null, i); ;
				skillList.Add(skillItem);
			}
		}
		// The packet's skills fill the slots from index 0 in list order.
		for (int i = 0; i < mountData.skillList.Count; i++)
		{
			skillList[i].SetInfo(mountData.skillList[i], i);
		}
		for (int i = mountData.skillList.Count; i < skillList.Count; i++)
		{
			// Slots past this mount's skills drop the icon an earlier mount left there.
			NGUITools.DestroyChildren(skillList[i].bg_spr.transform);
			skillList[i].Name_lbl.gameObject.AFShow();
			// Empty slots are reset with number i + 1, which matches the numbering they were given
			// at creation.
			skillList[i].SetInfo(null, i + 1);
		}
		if (haveAdd)
		{
			if (mountData.skillList.Count < 5)
				skillList[mountData.skillList.Count].SetAddGo(true);
		}
	}


	[HotFix]
	public void UpClick(GameObject go)
	{
	}

	[HotFix]
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
