/*
 * Displays one mount entry in the fashion scroll list and keeps its icon, star, wear mark and red
 * dot current. InitShowInfo is the entry point: it resets fields, stores the server data and hooks
 * the drag scroll view. It then runs Init for table-driven display and visibility, RefreshItemInfo
 * for grey-out and stars, RefreshWearState, and ItemChange for the red dot. A click forwards the
 * data to the parent scroll view and broadcasts it. The red dot is recomputed on message 1000003
 * and by RefreshRedPoint, with the listener held from Awake to OnDestroy.
 */
using System.Collections.Generic;
using DG.Tweening;
using LogicLibrary;
using UnityEngine;
using UnityEngine.UI;
using AllaNor;

public class Fashion_ZuoQiItemView : UnityEngine.MonoBehaviour
{
	[SerializeField]
	public UISprite itemQua_spr;

	[SerializeField]
	public UITexture icon_tex;

	[SerializeField]
	public Transform rightSelect_tf;

	[SerializeField]
	public GameObject star_go;

	[SerializeField]
	public UISprite starIcon_spr;

	[SerializeField]
	public UILabel starLvl_lbl;

	[SerializeField]
	public UISprite icon_spr;

	[SerializeField]
	public UILabel itemName_lbl;

	[SerializeField]
	public GameObject redPoint_go;

	[SerializeField]
	public UISprite state_spr;

	[SerializeField]
	public UILabel state_lbl;

	[SerializeField]
	public UISprite mBg;

	public int modelId = -1;

	public int DataId;

	public int starLvl;

	public float duringTime = -1f;

	public int state;

	private int needLvl = -1;

	private int needDate = -1;

	private int sortValue;

	private fashion.FashionData selfFashionData;

	private string selectBgName = "img_wupinlan_di";

	private string unSelectBgName = "img_wupinlan_di";

	public Color lableColor1;

	public Color lableColor2;

	public string nameIcon;

	public Fashion_ZuoQiItemView()
	{
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(base.gameObject).onClick = ClickItemSelf;
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener(1000003, ItemChange);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener(1000003, ItemChange);
	}

	private void Awake()
	{
		AddListeners();
	}

	private void Start()
	{
		AddUIListeners();
	}

	public void InitShowInfo(UIScrollView uIScrollView = null, int id = 1, bool activeState = false, fashion.FashionData fashionData = null)
	{
		// InitDefault runs first so a reused item drops the star, red dot and wear mark of its
		// previous entry. fashionData must not be null, because its fields are read right away.
		InitDefault();
		selfFashionData = fashionData;
		state = fashionData.nState;
		DataId = fashionData.nID;
		base.transform.GetComponent<UIDragScrollView>().scrollView = uIScrollView;
		Init(id, activeState);
		RefreshItemInfo(fashionData);
		RefreshWearState(fashionData);
		// Called last so the red-dot check sees the state and star level set by the calls above.
		ItemChange(null);
	}

	private void ClickItemSelf(GameObject go)
	{
		fashionsystemDB fashionSystemDB = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
		ClickItem();
	}

	public void ClickItem()
	{
		// The parent scroll view receives the selection first, then every listener of the
		// selection message gets the same data.
		base.transform.GetComponentInParent<fashionScrollView_svView>().RefreshItemClickState(selfFashionData);
		MsgDispatch.SendMsg("refreItemClickState_ZuoQi", selfFashionData, false);
	}

	public void SettingClickState(bool clickState = false)
	{
		if (clickState)
		{
			mBg.spriteName = selectBgName;
			rightSelect_tf.gameObject.AFShow();
			itemName_lbl.color = lableColor1;
		}
		else
		{
			mBg.spriteName = unSelectBgName;
			rightSelect_tf.gameObject.AFHide();
			itemName_lbl.color = lableColor2;
		}
	}

	private void ItemChange(object param)
	{
		fashionsystemDB fashionSystemDB = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
		// Only entries whose _fashionType is zero or less can show the dot. The dot shows when the
		// entry is not owned and its activation material is in the bag. It also shows when the
		// entry is owned, has no time limit, and there is upgrade material for the current star
		// level.
		if(fashionSystemDB._fashionType <= 0){
            if (state <= 0 && fashionSystemDB != null  && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(fashionSystemDB._material_id._key, fashionSystemDB._material_id._value, false, false))
            {
                redPoint_go.AFShow();
                return;
            }

            if (state > 0 && fashionSystemDB._time <= 0 && ModelManager.Instance.Get<FashionSystemPanelLogic>().CheckUpGradeMaterialEnough(selfFashionData.nID, starLvl))
            {
                redPoint_go.AFShow();
                return;
            }

            redPoint_go.AFHide();
        } else {
            redPoint_go.AFHide();
        }
	}

	public void Init(int itemId = 1, bool activeState = false)
	{
		fashionsystemDB fashionSystemDB = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
		if (fashionSystemDB != null)
		{
			needLvl = fashionSystemDB._show;
			needDate = fashionSystemDB._open_date;
			// Hidden entries return before any icon or label is written.
			if (!CheckNeedShow())
			{
				gameObject.AFHide();
				return;
			}
			gameObject.AFShow();
			string[] array = StringHelper.SplitString(fashionSystemDB._icon, '|');
			string text = "";
			// A '|'-split icon list is indexed by job and gender: job 3 with gender 1 gives 3*2+1
			// = 7. With only four icons, index 7 is out of range and the gender index 1 is used
			// instead.
			if (array.Length > 1)
			{
				int num = Global.mInterClient.mMainCharacter.mJob % 100 * 2 + Global.mInterClient.mMainCharacter.mGender % 100;
				if (num < array.Length)
				{
					text = array[num];
				}
				else
				{
					text = array[Global.mInterClient.mMainCharacter.mGender % 100];
				}
			}
			else
			{
				text = fashionSystemDB._icon;
			}
			DynamicIconAtlasManager._instance.SetSprite(text, icon_spr);
			icon_spr.enabled = true;
			icon_spr.gameObject.AFShow();
			Global.SetGrey(icon_spr, !activeState);
			icon_tex.enabled = false;
			icon_tex.gameObject.SetActive(false);
			nameIcon = text;
			itemName_lbl.text = fashionSystemDB._name;
			EquipUtil.SetItemQua(itemQua_spr, fashionSystemDB._quality, 68);
			itemQua_spr.SetDimensions(72, 72);
		}
	}

	public void RefreshItemInfo(fashion.FashionData data)
	{
		if (data == null)
		{
			return;
		}
		selfFashionData = data;
		fashionsystemDB fashionSystemDB = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
		// Entries with a state above zero are shown in colour and the rest in grey, on both the
		// texture and the sprite.
		if (data.nState > 0)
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
		// The star badge appears only from star level 1 up.
		if (starLvl > 0)
		{
			starLvl_lbl.text = data.nStar.ToString();
			star_go.AFShow();
		}
		else
		{
			star_go.AFHide();
		}
	}

	private void SetSortValue()
	{
		sortValue = (redPoint_go.activeSelf ? 1 : 0) * 1000 + state * 100 + selfFashionData.nID % 100;
		base.gameObject.name = Global.GetSortName(9999 - sortValue);
	}

	public void RefreshRedPoint(List<fashion.RedPointData> redPointDatas)
	{
		fashionsystemDB fashionSystemDB = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
        if (fashionSystemDB._fashionType <= 0)
        {
		    fashion.RedPointData redPointData = GetRedPointData(redPointDatas);
		    // When the list has no entry for this id, the dot keeps whatever state it already had.
		    if (redPointData != null)
		    {
			    if (selfFashionData.nState > 0 && redPointData.nRPNum > 0)
			    {
				    redPoint_go.AFShow();
				    return;
			    }
			    // As in ItemChange, an entry not yet owned gets the dot when its activation material is in the bag.
			    if (selfFashionData.nState <= 0 && fashionSystemDB != null && CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(fashionSystemDB._material_id._key, fashionSystemDB._material_id._value, false, false))
			    {
				    redPoint_go.AFShow();
				    return;
			    }
			    redPoint_go.AFHide();
		    }
        } else {
            redPoint_go.AFHide();
        }
	}

	/// <summary>
	/// Returns the first entry with a matching id, or null when none matches.
	/// </summary>
	public fashion.RedPointData GetRedPointData(List<fashion.RedPointData> redPointDatas)
	{
		fashion.RedPointData result = null;
		for (int i = 0; i < redPointDatas.Count; i++)
		{
			if (selfFashionData.nID == redPointDatas[i].nID)
			{
				result = redPointDatas[i];
				break;
			}
		}
		return result;
	}

	public void RefreshWearState(fashion.FashionData data = null)
	{
		if (data != null)
		{
			selfFashionData = data;
			fashionsystemDB fashionSystemDB = JsonDB.Get_fashionsystemDB(selfFashionData.nID);
			DataId = data.nID;
			state = data.nState;
			// Only state 2 shows the wear marker. A null argument hides it without changing the
			// stored data.
			state_spr.gameObject.SetActive(data.nState == 2);
		}
		else
		{
			state_spr.gameObject.SetActive(false);
		}
	}

	private bool CheckNeedShow()
	{
		if (CheckLevel(needLvl) && CheckOpenDate(needDate))
		{
			return true;
		}
		return false;
	}

	public int GetSortValue()
	{
		return sortValue;
	}

	private bool CheckOpenDate(int openDate)
	{
		// Equal values pass, so the entry appears once serverOpenDates reaches the table's
		// _open_date.
		if (TimerManager.serverOpenDates >= openDate)
		{
			return true;
		}
		return false;
	}

	private bool CheckLevel(int lvl)
	{
		// A required level of 0 or less fails the check, so such entries are always hidden. A
		// requirement of 30 passes from character level 30.
		if (lvl > 0 && lvl <= Global.mInterClient.mMainCharacter.mLevel)
		{
			return true;
		}
		return false;
	}

	private void InitDefault()
	{
		modelId = -1;
		starLvl = 0;
		needLvl = -1;
		needDate = -1;
		duringTime = -1f;
		state = 0;
		star_go.AFHide();
		redPoint_go.AFHide();
		state_spr.gameObject.AFHide();
		sortValue = 0;
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
