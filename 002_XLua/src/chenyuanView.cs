/*
 * Shows one fate entry of a beauty. It displays the entry's name, its attribute bonuses, the item
 * cards it needs, and an activate button with a red dot. Init must run its steps in order, because
 * SetItemBg reads the isCanlock flag that IsShowActivationButton computes. ClickActivate sends an
 * unlock request. Every instance listens for the shared activation reply, and only the instance
 * that sent the request plays the effect. On a successful reply the view writes the server state
 * back into the selected beauty's data and into DataLibrary.MeiRenViewData.meiren_list, then
 * redraws.
 */
using System;
using System.Collections.Generic;
using InterMsg;
using UnityEngine;
using S_C_reqBeautyMsg = BeautySystem.S_C_reqBeautyMsg;

public class chenyuanView : MonoBehaviour
{
	public UILabel cyname_lbl;
	public GameObject btnName;
	public GameObject yiJihuo_go;
	public UIButton JiHuoBtn;
	public UISprite sprite_Bg;
	public UISprite sprite_JihuoBtn;

	public List<UILabel> addNameAtrs = new List<UILabel>();
	public List<CyWuPinItemDataView> wupItem_lists = new List<CyWuPinItemDataView>();
	public List<PubItemView> pubItemViews = new List<PubItemView>();
	public GameObject CyWuPItem;
	public UIGrid grids;
	public GameObject effect_tf;
	/// <summary>
	/// Effect object cached after its first load and toggled on later activations instead of being
	/// loaded again.
	/// </summary>
	private GameObject Go_Effect;
	public GameObject redPoint_spr;
	public string selectSpr = "img_mr_cyd";
	public string UnselectSpr = "img_mr_cyd2";
	/// <summary>
	/// islock means the entry is already activated, and isCanlock means the bag holds enough of
	/// every card and the button may be used.
	/// </summary>
	public bool islock;
	public bool isCanlock;
    public UIScrollView scrollView_Wup;
	public JiangHuCYView panelData;
	public MeiRenItemDataView curSelectItemData;
	public Beauty_FateDB cyDB;
	public UIPanel Item_svpanel;
	/// <summary>
	/// Set just before this view sends its own unlock request and cleared on any reply. All
	/// instances receive the same reply, and this flag lets only the sender play the effect.
	/// </summary>
	private bool isSelf;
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
		AllaNor.MsgDispatch.AddListener(DataLibrary.MeiRenViewData.ActivationCY, Receive_JiHuoCy);
    }
    private void OnEnable()
    {
		// Keeps the item scroll panel 20 depth levels above this view's own panel, so the card
		// icons draw on top.
		Item_svpanel.depth = gameObject.GetComponent<UIPanel>().depth + 20;
	}
    private void OnDestroy()
    {
		AllaNor.MsgDispatch.RemoveListener(DataLibrary.MeiRenViewData.ActivationCY, Receive_JiHuoCy);
	}
    public void Init(Beauty_FateDB db, bool islock, MeiRenItemDataView itemdata, JiangHuCYView _data)
    {
		cyDB = db;
		
		panelData = _data;
		
		cyname_lbl.text = cyDB._name;

		curSelectItemData = itemdata;

		this.islock = islock;
		
		// The call order matters, because SetItemBg's grey-or-red-dot choice depends on the
		// isCanlock value that IsShowActivationButton sets.
		SetAddShuX(cyDB._cy_attribute);

		CreatWuPItem(db._cy_card);

		IsShowActivationButton();

		SetItemBg();
	}
    public void CreatWuPItem(string str)
    {
        Item_svpanel.depth = gameObject.GetComponent<UIPanel>().depth + 20;
        List<int> idData = new List<int>();
        List<int> NumData = new List<int>();
        // The card string splits on '|' into groups, and each group splits on ';'. Even positions
        // are item ids and odd positions are counts. Example: "101;2|102;1" gives ids [101, 102]
        // and counts [2, 1].
        string[] itemArr = str.Split('|');
        foreach (var item in itemArr)
        {
            string[] itemArr1 = item.Split(';');
            for (int i = 0; i < itemArr1.Length; i++)
            {
                if (i % 2 == 0)
                {
                    idData.Add(int.Parse(itemArr1[i]));
                }
                else
                {
                    NumData.Add(int.Parse(itemArr1[i]));
                }
            }
        }
        wupItem_lists.Clear();
        for (int i = 0; i < idData.Count; i++)
        {
            CyWuPinItemDataView cyWuP = GameObject.Instantiate(CyWuPItem).GetComponent<CyWuPinItemDataView>();
            cyWuP.transform.parent = grids.transform;
            cyWuP.transform.localScale = Vector3.one;
            // Cards are laid out in a row 90 units apart at a fixed height of 12.
            cyWuP.transform.localPosition = new Vector3(90 * i, 12, 0);
            cyWuP.Init(idData[i], 1);
            wupItem_lists.Add(cyWuP);
        }
        pubItemViews.Clear();
        for (int i = 0; i < wupItem_lists.Count; i++)
        {
            PubItemView item = null;
            UtilItemParam itemParam = new UtilItemParam();
            itemParam.mParent = wupItem_lists[i].wupIcon_sprite.transform;
            itemParam.mTypeID = idData[i];
            itemParam.mZipNum = NumData[i];
            itemParam.ShowNumInBag = true;
            itemParam.freshNum = true;
            // An icon is grey when the bag holds fewer than the required count. Because the
            // override below sets the value to !islock while islock is true, an activated entry
            // never shows grey icons.
            itemParam.IsSetGrey = (InterItemDef.GetItemNumInBag(idData[i]) < NumData[i]);
            if (islock)
            {
                itemParam.IsSetGrey = !islock;

            }
            if (item == null)
            {
                item = Global.uiMsgReceive.CreatPubItem(itemParam);
            }
            else
            {
                item.Create(itemParam);
            }
            wupItem_lists[i].wupName_label.text = GetWupName(idData[i]);
            pubItemViews.Add(item);
        }
    }
    /// <summary>
    /// 是否显示激活按钮
    /// </summary>
    public void IsShowActivationButton()
    {
        // Returns at the first card that the bag lacks or holds too few of. In that case the
        // button turns grey and the red dot hides.
        for (int i = 0; i < wupItem_lists.Count; i++)
        {
            if (InterItemDef.GetItemNumInBag(wupItem_lists[i].wupID) == 0)
            {
				Global.SetGrey(sprite_JihuoBtn, true);
				GameObjectExpand.AFHide(redPoint_spr);
				isCanlock = false;

				return;
			}
			if (InterItemDef.GetItemNumInBag(wupItem_lists[i].wupID) < GetKaPeiNum(wupItem_lists[i].wupID))
			{
				Global.SetGrey(sprite_JihuoBtn, true);
				GameObjectExpand.AFHide(redPoint_spr);
				isCanlock = false;

				return;
			}
		}

		// Every card is satisfied at this point, so the button enables only when the beauty's
		// t_state is 2.
		if (curSelectItemData.mData.t_state == 2)
		{
			Global.SetGrey(sprite_JihuoBtn, false);
			GameObjectExpand.AFShow(redPoint_spr);
			isCanlock = true;
			JiHuoBtn.enabled = true;
		}
		else
		{
			Global.SetGrey(sprite_JihuoBtn, true);
			GameObjectExpand.AFHide(redPoint_spr);
			isCanlock = false;
		}
	}
    /// <summary>
    /// 获得需求道具数量
    /// </summary>
    public int GetKaPeiNum(int _id)
    {
        // Reparses cyDB._cy_card in the same way as CreatWuPItem and returns the count paired with
        // the first matching id. An unknown id gives 0. Example: with "101;2|102;1", id 102
        // returns 1.
        List<int> idData = new List<int>();
        List<int> NumData = new List<int>();
        string[] itemArr = cyDB._cy_card.Split('|');
        foreach (var item in itemArr)
        {
            string[] itemArr1 = item.Split(';');
            for (int i = 0; i < itemArr1.Length; i++)
            {
                if (i % 2 == 0)
                {
                    idData.Add(int.Parse(itemArr1[i]));
                }
                else
                {
                    NumData.Add(int.Parse(itemArr1[i]));
                }
            }
        }
        for (int i = 0; i < idData.Count; i++)
        {
            if (idData[i] == _id)
            {
                return NumData[i];
            }
        }
        return 0;
    }
    /// <summary>
    /// Linear scan of every item definition; an id with no definition yields null.
    /// </summary>
    public string GetWupName(int id)
    {
        foreach (var item in JsonDB.itemdefDBDict.Values)
        {
            if (id == item._item_id)
            {
                return item._name;
            }
        }
        return null;
    }
    /// <summary>
    /// 设置背景
    /// </summary>
    public void SetItemBg()
    {
        // An activated entry shows the selected background and the activated marker and hides the
        // button. Otherwise the button is shown with the unselected background.
        if (islock)
        {
            sprite_Bg.spriteName = selectSpr;
			GameObjectExpand.AFShow(yiJihuo_go);
			GameObjectExpand.AFHide(JiHuoBtn.gameObject);
        }
        else
        {
            sprite_Bg.spriteName = UnselectSpr;
			GameObjectExpand.AFHide(yiJihuo_go);
			GameObjectExpand.AFShow(JiHuoBtn.gameObject);
		}
		//当缘分状态异常时，激活按钮为灰
		if (isCanlock && curSelectItemData.mData.t_state == 2)
		{
			Global.SetGrey(sprite_JihuoBtn, false);
			GameObjectExpand.AFShow(redPoint_spr);
		}
		else
		{
			Global.SetGrey(sprite_JihuoBtn, true);
			GameObjectExpand.AFHide(redPoint_spr);
		}
	}
    /// <summary>
    /// 设置属性
    /// </summary>
    public void SetAddShuX(string str)
    {
        // Uses the same '|' and ';' format as the cards. Each value is divided by 100 and shown as
        // a percent, so 250 becomes "+2.5%". Labels past the number of parsed ids are hidden.
        List<int> idData = new List<int>();
        List<int> NumData = new List<int>();
        string[] itemArr = str.Split('|');
        for (int h = 0; h < itemArr.Length; h++)
        {
            string[] itemArr1 = itemArr[h].Split(';');
            for (int i = 0; i < itemArr1.Length; i++)
            {
                if (i % 2 == 0)
                {
                    idData.Add(int.Parse(itemArr1[i]));
                }
                else
                {
                    NumData.Add(int.Parse(itemArr1[i]));
                }
            }
        }
        for (int i = 0; i < itemArr.Length; i++)
        {
            GameObjectExpand.AFShow(addNameAtrs[i].gameObject);
            addNameAtrs[i].text = StringHelper.BuildString(ColorFormatHelper.GetAttrTypeColorHex(),
                Global.GetDBAttriTypeName(idData[i]), "+", ((float)NumData[i] / 100).ToString(), "%");
        }
        for (int i = idData.Count; i < addNameAtrs.Count; i++)
        {
			GameObjectExpand.AFHide(addNameAtrs[i].gameObject);
        }
    }
    //收到激活消息
    public void Receive_JiHuoCy(object param)
    {
        // A reply that arrives while the owning panel is inactive is ignored entirely, which also
        // leaves isSelf unchanged.
        S_C_reqBeautyMsg val = (S_C_reqBeautyMsg)param;
		
		if (!panelData.gameObject.activeSelf)
		{
			return;
		}
		
		if (val.bSuccess)
		{
			curSelectItemData.mData.t_state = val.beautyList.bActivation;
			curSelectItemData.mData.t_lv = val.beautyList.level;
			curSelectItemData.mData.t_exp = val.beautyList.exp;
			curSelectItemData.mData.t_zhanVlue = val.beautyList.nCe;
			curSelectItemData.mData.firendList = val.beautyList.friendId;
            // The entry counts as activated once the server's friend list contains this fate's id.
            // In that case every card icon is rebuilt without grey.
            if (curSelectItemData.mData.firendList.Contains(cyDB._id))
            {
				islock = true;
			}
			for (int j = 0; j < pubItemViews.Count; j++)
			{
                if (islock)
                {
					pubItemViews[j].itemParam.IsSetGrey = false;
					pubItemViews[j].Create(pubItemViews[j].itemParam);

				}
			}
			// Replaces the cached beauty record with the same id, so other views read the updated
			// data.
			for (int j = 0; j < DataLibrary.MeiRenViewData.meiren_list.Count; j++)
			{
				if (DataLibrary.MeiRenViewData.meiren_list[j].nBeautyId == val.beautyList.nBeautyId)
				{
					DataLibrary.MeiRenViewData.meiren_list[j] = val.beautyList;
				}
			}
			
			// Button state and background are recomputed from the refreshed data. The selected
			// item and the panel's fate button are then refreshed.
			IsShowActivationButton();

			SetItemBg();
			
			curSelectItemData.Refresh();
			
			curSelectItemData.ClickMeiRenItem();

			curSelectItemData.panelData.ClickCyBtn();

            if (isSelf)
            {
                if (Go_Effect != null)
                {
                    GameObjectExpand.AFHideShow(Go_Effect);
                }
                else
                {
                    UIEffectParam uIEffectParam = new UIEffectParam();
                    uIEffectParam.effectName = "meiren_chenyuan_effect";
                    uIEffectParam.parentTf = effect_tf.transform;
                    uIEffectParam.uiCenterSprite = effect_tf.GetComponent<UISprite>();
                    // Caches the loaded effect so later activations only toggle it.
                    uIEffectParam.loadDoneAction = (go) =>
                    {
                        Go_Effect = go;
                        GameObjectExpand.AFHideShow(Go_Effect);
                    };

                    UIEffectManager.Instance.LoadUIEffect(uIEffectParam, GarteRel.StaticData.SourceLoderType.EFECT);
                }
			}
			isSelf = false;
		}
		else
		{
			isSelf = false;
		}

	}

	public void PlaySound()
    {
		Global.OpenCloseSound();
    }

	/// <summary>
	/// 激活
	/// </summary>
	public void ClickActivate()
	{
		// Sends the unlock request only when the cards suffice and t_state is 2. isSelf is set
		// before sending so this view can recognise its own reply.
		if (isCanlock && curSelectItemData.mData.t_state == 2)
		{
			BeautySystem.C_S_UnlockFriend C_S_UnlockFriend = new BeautySystem.C_S_UnlockFriend();
			C_S_UnlockFriend.nFriendId = cyDB._id;
			isSelf = true;
            Global.SendLuaMsg("BeautySystem", 103, C_S_UnlockFriend);

			return;
		}
		// Otherwise one tip explains the blocker: an activated entry with too few cards, missing
		// cards, or the beauty's t_state not being 2.
		if (islock && !isCanlock)
		{
			Global.Alert(Global.GetTip("MeiRen_TipsDaoJu"));

			return;
		}

		if (!islock && !isCanlock)
		{
			Global.Alert(Global.GetTip("NoItem_tips"));
		}
		else
		{
			if (curSelectItemData.mData.t_state != 2)
			{
				Global.Alert(Global.GetTip("MeiRen_TipsJiHuo"));
			}
		}
	}
}
