/*
 * Draws one selectable reward row in the choice panel. SetInfo stores an award and its index,
 * attaches the row's background to the panel's scroll view, and draws the item icon and a
 * quality-coloured name. Clicking the background broadcasts this row. Every row listens for the
 * refresh broadcast and shows its select sprite only when it is the row named. Both listeners are
 * added in Awake and removed in OnDestroy.
 */
using CommonSpace;
using UnityEngine;

public class SelectItemPanelItemData : MonoBehaviour
{
	public UISprite select_spr;

	public UISprite bgDragSv_spr;

	public UILabel name_lbl;

	public Transform itemParent_tf;

	/// <summary>
	/// Stays -1 until SetInfo runs, and the panel refuses to send -1.
	/// </summary>
	public int mIndex = -1;

	public AwardItemNode mInfo;

	private void AddUIListeners()
	{
		UIEventListener.Get(bgDragSv_spr.gameObject).onClick = OnBgClick;
	}

	private void AddListeners()
	{
		AllaNor.MsgDispatch.AddListener("SelectItemPanelItemData_RefreshSelectState", RefreshSelectState);
	}

	private void RemoveListeners()
	{
		AllaNor.MsgDispatch.RemoveListener("SelectItemPanelItemData_RefreshSelectState", RefreshSelectState);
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

	public void SetInfo(AwardItemNode info, int index, UIScrollView uIScroll = null)
	{
		mIndex = index;
		mInfo = info;
		// Expects a UIDragScrollView on the background so that dragging over the row scrolls the
		// given view; the null default leaves it unattached.
		bgDragSv_spr.transform.GetComponent<UIDragScrollView>().scrollView = uIScroll;
		InitDefault();
	}

	private void InitDefault()
	{
		if (mInfo != null)
		{
			UtilItemParam utilItemParam = new UtilItemParam();
			utilItemParam.mTypeID = mInfo.nItemID;
			utilItemParam.mParent = itemParent_tf;
			utilItemParam.mLocalScale = Vector3.one;
			utilItemParam.mLocalPos = Vector3.zero;
			// Reuses the first icon child when one exists, so calling SetInfo again redraws that
			// icon instead of adding another.
			if (itemParent_tf.childCount > 0)
			{
				GameObject gameObject = itemParent_tf.transform.GetChild(0).gameObject;
				if (gameObject != null)
				{
					gameObject.GetComponent<PubItemView>().Create(utilItemParam);
					if (!gameObject.activeSelf)
					{
						gameObject.AFShow();
					}
				}
			}
			else
			{
				Global.uiMsgReceive.CreatPubItem(utilItemParam);
			}
		}
		itemdefDB itemdefDB = JsonDB.Get_itemdefDB(mInfo.nItemID);
		if (itemdefDB != null)
		{
			// "[-]" closes the NGUI colour tag opened by the quality colour prefix.
			name_lbl.text = EquipUtil.GetEffectLabelColor(itemdefDB._quality) + itemdefDB._name + "[-]";
		}
		LuaCall();
	}

	private void LuaCall()
	{
	}

	public void RefreshSelectState(object param = null)
	{
		SelectItemPanelItemData selectItemPanelItemData = param as SelectItemPanelItemData;
		// A null payload, or one that is not a row, leaves the sprite unchanged.
		if (!(selectItemPanelItemData != null))
		{
			return;
		}
		if (selectItemPanelItemData == this)
		{
			select_spr.gameObject.AFShow();
			return;
		}
		select_spr.gameObject.AFHide();
	}

	private void OnBgClick(GameObject obj)
	{
		ClickItem();
	}

	public void ClickItem()
	{
		// Passes this row as the payload, and the panel casts it back to a row.
		AllaNor.MsgDispatch.SendMsg("SelectItemPanelItemData_ClickItem", this, true);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
