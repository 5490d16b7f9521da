/*
 * Drives one cell in a scrolling list of fashion items. It shows the entry's icon, name, quality
 * frame, star level, state marker and red point. InitShowInfo resets the cell, stores the
 * FashionData and then runs Init, RefreshItemInfo, RefreshWearState and ItemChange in order.
 * ItemChange also reruns whenever message 1000003 is dispatched, from Awake until OnDestroy. Most
 * refresh methods read selfFashionData.nID unguarded, so a FashionData must be stored before they
 * run.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using XLua;
using AllaNor;
using DG.Tweening;
using LogicLibrary;
using fashion;

public class Fashion_ItemView : MonoBehaviour
{
	public UISprite itemQua_spr;
	public UITexture icon_tex;
	public Transform rightSelect_tf;
	public GameObject star_go;
	public UISprite starIcon_spr;
	public UILabel starLvl_lbl;
	public UISprite icon_spr;
	public UILabel itemName_lbl;
	public GameObject redPoint_go;
	public UISprite state_spr;
	public UILabel state_lbl;
	public UISprite mBg;
	/// <summary>
	/// RefreshItem compares this with 1 and 0 to pick a state label; the reset value -1 matches
	/// neither.
	/// </summary>
	public int modelId = -1;
	public int starLvl = 0;
	/// <summary>
	/// Loaded from nTime in RefreshItem and counted down in FixedUpdate.
	/// </summary>
	public float duringTime = -1;
	/// <summary>
	/// Copied from FashionData.nState: above 0 un-greys the icon, and 2 shows the state sprite in
	/// RefreshWearState.
	/// </summary>
	public int state = 0;
	int needLvl = -1;
	int needDate = -1;
	int sortValue = 0;
	FashionData selfFashionData;
	/// <summary>
	/// Both names hold the same sprite, so selection changes only the right marker and the label
	/// colour.
	/// </summary>
	string selectBgName = "img_wupinlan_di";
	string unSelectBgName = "img_wupinlan_di";

	public Color lableColor1;
	public Color lableColor2;
	public string nameIcon;


	void AddUIListeners()
	{
		UIEventListener.Get(this.gameObject).onClick = ClickItemSelf;
	}
	void AddListeners()
	{
		MsgDispatch.AddListener(1000003, new Action<object>(ItemChange));
	}
	void RemoveListeners()
	{
		MsgDispatch.RemoveListener(1000003, new Action<object>(ItemChange));
	}
	void Awake()
	{
		AddListeners();
	}
	void Start()
	{
		AddUIListeners();
	}
	void OnDestroy()
	{
		RemoveListeners();
	}
	public void InitShowInfo(UIScrollView uIScrollView = null, int id = 1, bool activeState = false, FashionData fashionData = null)
	{
		InitDefault();
		// Hooks this cell into drag scrolling of the given view; null leaves it unbound.
		this.transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
		selfFashionData = fashionData;

		state = fashionData.nState;
		Init(id, activeState);
		RefreshItemInfo(fashionData);
		RefreshWearState(fashionData);
		// Runs last because it reads state and starLvl, which RefreshItemInfo has just set.
		ItemChange(null);
		
	}
	void FixedUpdate()
	{
		// Counts down only while the cell is active, the state is above 0 and time remains, so -1
		// never changes.
		if (gameObject.activeSelf == true && state > 0 && duringTime > 0)
		{
			duringTime -= Time.fixedDeltaTime;
		}
	}
	void ItemChange(object param)
	{
		fashionsystemDB thisData = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
		// Entries with _fashionType 1 never get a red point.
		if (thisData == null || thisData._fashionType == 1)
		{
			redPoint_go.AFHide();
			return;
		}

		// An entry with state 0 or below is flagged when the bag holds enough of its material. An
		// entry above 0 with _time at or below 0 is flagged when the upgrade material for its
		// current star is enough.
		if (state <= 0 && thisData != null
			&& CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(thisData._material_id._key, thisData._material_id._value, false, false))
		{
			redPoint_go.AFShow();
		}
		else if (state > 0 && thisData._time <= 0
				&& ModelManager.Instance.Get<FashionSystemPanelLogic>().CheckUpGradeMaterialEnough(selfFashionData.nID,starLvl))
		{
			redPoint_go.AFShow();
		}
		else
		{
			redPoint_go.AFHide();
		}
	}
	public void Init(int itemId, bool activeState = false)
	{
		fashionsystemDB thisData = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
		if (thisData != null)
		{
			needLvl = thisData._show;
			needDate = thisData._open_date;

			// A hidden cell returns before its icon and name are set.
			if (!CheckNeedShow())
			{
				gameObject.AFHide();
				return;
			}
			else
			{
				gameObject.AFShow();
			}

			string[] iconSplit = StringHelper.SplitString(thisData._icon, '|');
			string icon = "";

			if (iconSplit.Length > 1)
			{
                //玩家的动作索引
                int job = Global.mInterClient.mMainCharacter.mJob % 100 * 2 + Global.mInterClient.mMainCharacter.mGender % 100;

                //找索引
                if (job < iconSplit.Length)
                {
                    icon = iconSplit[job];
                }
                else
                {
                    // When the list is too short, it falls back to the gender index. For example,
                    // four icons with job 3 and gender 0 give index 6, so icon 0 is used.
                    icon = iconSplit[Global.mInterClient.mMainCharacter.mGender % 100];
                }
            }
            else
            {
				icon = thisData._icon;
			}
			// The sprite path is used, so the texture is disabled and hidden.
			DynamicIconAtlasManager._instance.SetSprite(icon, icon_spr);
			icon_spr.enabled = true;
			icon_tex.enabled = false;
			icon_spr.gameObject.SetActive(true);
			icon_tex.gameObject.SetActive(false);
			nameIcon = icon;
			itemName_lbl.text = thisData._name;

			int nQuality = thisData._quality;
			EquipUtil.SetItemQua(itemQua_spr, nQuality, 68);
		}
	}
	public void RefreshItemInfo(FashionData data)
	{
		if(data == null)
		{
			return;
		}
		selfFashionData = data;
        int tempState = data.nState;
		state = data.nState;
		// States at or below 0 draw both icon widgets grey.
		if (tempState > 0)
		{
			Global.SetGrey(icon_tex, false);
            Global.SetGrey(icon_spr, false);
        }
		else
		{
			Global.SetGrey(icon_tex, true);
            Global.SetGrey(icon_spr, true);
        }
		starLvl = data.nStar;
		if(starLvl > 0)
		{
			starLvl_lbl.text = data.nStar + "";
			star_go.AFShow();
		}
		else
		{
			star_go.AFHide();
		}
    }
	/// <summary>
	/// Empty overload, so the call in RefreshItem leaves the red point as it was.
	/// </summary>
	public void RefreshRedPoint()
	{
	}
	/// <summary>
	/// Red point from a server list. If no record matches this nID, the point is left unchanged.
	/// Unlike ItemChange, the upgrade check here has no _time condition.
	/// </summary>
	public void RefreshRedPoint(List<RedPointData> redPointDatas)
	{
		fashionsystemDB thisData = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
		if (thisData == null || thisData._fashionType == 1)
		{
			redPoint_go.AFHide();
			return;
		}
		RedPointData tempRedPointData = GetRedPointData(redPointDatas);
		if(tempRedPointData != null)
        {
			if (selfFashionData.nState>0 && tempRedPointData.nRPNum > 0)
			{
				redPoint_go.AFShow();
			}
			else if (selfFashionData.nState <= 0  && thisData != null
				&& CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(thisData._material_id._key, thisData._material_id._value, false, false))
			{
				redPoint_go.AFShow();
			}
			else if(selfFashionData.nState > 0 && ModelManager.Instance.Get<FashionSystemPanelLogic>().CheckUpGradeMaterialEnough(selfFashionData.nID,starLvl))
			{
				redPoint_go.AFShow();
			}
			else
			{
				redPoint_go.AFHide();
			}
		}
	}
	/// <summary>
	/// Linear search that returns the first record whose nID matches, or null.
	/// </summary>
	public RedPointData GetRedPointData(List<RedPointData> redPointDatas)
	{
		RedPointData tempRedPointData = null;
		for (int i = 0; i < redPointDatas.Count; i++)
		{
			if(selfFashionData.nID == redPointDatas[i].nID)
			{
				tempRedPointData = redPointDatas[i];
				break;
			}
		}
		return tempRedPointData;
	}
	public void RefreshWearState(FashionData data = null)
	{
		// Null data hides the marker but keeps the stored FashionData.
		if (data != null)
		{
			selfFashionData = data;
			state_spr.gameObject.SetActive(data.nState == 2);
		}
		else
		{
			state_spr.gameObject.SetActive(false);
		}
		
	}
	/// <summary>
	/// Returns every field and marker to its unset value before new data is bound.
	/// </summary>
	void InitDefault()
	{
		modelId = -1;
		starLvl = 0;
		needLvl = -1;
		needDate = -1;
		duringTime = -1;
		state = 0;
		star_go.AFHide();
		redPoint_go.AFHide();
		state_spr.gameObject.AFHide();
		sortValue = 0;
	}
	void ClickItemSelf(GameObject go)
	{
		ClickItem();	
	}
	public void ClickItem()
	{
		// Needs a fashionScrollView_svView above this cell in the hierarchy. The parent's
		// selection refresh runs before the message is sent.
		this.transform.GetComponentInParent<fashionScrollView_svView>().RefreshItemClickState(selfFashionData);
		MsgDispatch.SendMsg("refreItemClickState_RoleFashion", selfFashionData, false);
	}
	public void SettingClickState(bool clickState = false)
	{
		if (clickState)
		{
			this.mBg.spriteName = selectBgName;
			this.rightSelect_tf.gameObject.AFShow();
			this.itemName_lbl.color = lableColor1;
		}
		else
		{
			this.mBg.spriteName = unSelectBgName;
			this.rightSelect_tf.gameObject.AFHide();
			this.itemName_lbl.color = lableColor2;
		}
	}
	bool CheckNeedShow()
	{
		// Both the level and the open-date checks must pass.
		if (CheckLevel(needLvl) && CheckOpenDate(needDate))
		{
			return true;
		}
		return false;
	}
    public void RefreshItem(FashionData data)
    {
        if (data == null)
        {
            return;
        }
        selfFashionData = data;

		fashionsystemDB thisData = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
        starLvl = data.nStar;
        if (starLvl > 0)
        {
            starLvl_lbl.text = data.nStar + "";
            star_go.AFShow();
        }
        else
        {
            star_go.AFHide();
        }

        state = data.nState;       
        // With modelId 1, any state above 0 shows the first label. With modelId 0, only state 2
        // shows the second. Otherwise, a double-mount avatar shows a third label with the sprite
        // flipped horizontally.
        if (state > 0 && modelId == 1)
        {
           
            state_spr.spriteName = "img_lvsebiao3";
            state_lbl.text = Global.GetTip("F_R_I_D_11366"); ;
            state_lbl.effectColor = AFUtil.BuildColor(0xf1, 0x11, 0x0c, 0xff);
            state_spr.gameObject.AFShow();
            state_spr.flip = UIBasicSprite.Flip.Nothing;
        }
        else if (state == 2 && modelId == 0)
        {

            state_spr.spriteName = "img_lvsebiao3";
            state_lbl.text = Global.GetTip("LCI_1");
            state_lbl.effectColor = AFUtil.BuildColor(0xf1, 0x11, 0x0c, 0xff);
            state_spr.gameObject.AFShow();
            state_spr.flip = UIBasicSprite.Flip.Nothing;
        }
        else if(Global.IsDoubleMount(thisData._avata))
        {
            state_spr.spriteName = "img_hongsebiao3";
            state_lbl.text = Global.GetTip("F_R_I_D_11368");
            state_lbl.effectColor = AFUtil.BuildColor(0, 0x47, 0x96, 0xff);
           
            state_spr.gameObject.AFShow();
            state_spr.flip = UIBasicSprite.Flip.Horizontally;
        }
        else
        {
            state_spr.gameObject.AFHide();
        }


        if (state > 0)
        {
            Global.SetGrey(icon_tex, false);
            Global.SetGrey(icon_spr, false);
        }
        else
        {
            Global.SetGrey(icon_tex, true);
            Global.SetGrey(icon_spr, true);
        }
        // Reloading nTime restarts the FixedUpdate countdown.
        duringTime = data.nTime;
        RefreshRedPoint();       
    }  
	void SetSortValue()
    {
        // Red point adds 1000, each state step adds 100, and the last two digits of nID are added.
        // For example, a shown point, state 2 and nID 10523 give 1223. The name is built from
        // 9999-1223=8776, so larger values get smaller keys.
        sortValue = (redPoint_go.activeSelf == true ? 1 : 0) * 1000 + state * 100 + (selfFashionData.nID % 100);
        this.gameObject.name = Global.GetSortName(9999 - sortValue);
    }
	public int GetSortValue()
    {
        // Returns the last value from SetSortValue, or 0 after InitDefault.
        return sortValue;
    }
	bool CheckOpenDate(int openDate)
	{
		// Passes when the server's open-day count has reached the required value.
		if (TimerManager.serverOpenDates >= openDate)
		{
			return true;
		}
		return false;
	}
	bool CheckLevel(int lvl)
	{
		// A required level of 0 or -1 always fails, so such entries are hidden by CheckNeedShow.
		if (lvl > 0 && lvl <= Global.mInterClient.mMainCharacter.mLevel)
		{
			return true;
		}
		return false;
	}
	void GoFahsionPanel()
	{
	}
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
