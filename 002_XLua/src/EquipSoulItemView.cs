/*
 * Shows one equipment soul entry. InitData stores the soul id and item and builds or reuses a
 * PubItemView under item_tf. It greys that view when no item is given, fills the name and soul
 * power labels from JsonDB, and lights redPoint_go when the soul beats the one recorded at its
 * dress position. A click sends this view through MsgDispatch so the receiver can read SoulId and
 * SoulIt.
 */
using UnityEngine;
using DataLibrary;
using AllaNor;

public class EquipSoulItemView : MonoBehaviour
{
	public GameObject redPoint_go;
	public UILabel soulValue_lbl;
	public Transform item_tf;
	public UILabel name_lbl;
	public GameObject itemClick_go;

	// 属性部分

	private PubItemView itemView;
	/// <summary>
	/// Null when the soul is not held. InitData uses this both to grey the icon and to keep the red
	/// point off.
	/// </summary>
	private InterMsg.InterItem soulIt;
	private int soulId;

	#region 属性
	public int SoulId
	{
		get
		{
			return soulId;
		}
	}

	public InterMsg.InterItem SoulIt
	{
		get
		{
			return soulIt;
		}
	}

	#endregion

	void AddUIListeners()
	{
		UIEventListener.Get(itemClick_go).onClick    = ItemClick;
	}

	void AddListeners()
	{
		
	}

	void RemoveListeners()
	{
		
	}

	void Awake()
	{
		AddUIListeners();
		AddListeners();
	}

	void OnDestroy()
	{
		RemoveListeners();
	}

	public void InitData(int soul_id, InterMsg.InterItem it)
	{
		this.soulId = soul_id;
		this.soulIt = it;

		UtilItemParam item_param = new UtilItemParam();
		item_param.mTypeID       = soul_id;
		item_param.mParent       = item_tf;
		item_param.mItem = it;
		// The count shown on the icon is the number of this soul type currently in the bag, looked
		// up by soul_id.
		item_param.mZipNum = InterMsg.InterItemDef.GetItemNumInBag(soul_id);
		item_param.CanClick = false;
		// The PubItemView is created once and rebuilt through Create on later calls, so calling
		// InitData again on the same row reuses one child view.
		if (itemView == null)
		{
            itemView = Global.uiMsgReceive.CreatPubItem(item_param);
		}
		else
		{
			itemView.Create(item_param);
		}
		Global.SetGreyRecursively(item_tf.gameObject,it == null);
		//name
		itemdefDB itemdef_db = JsonDB.Get_itemdefDB(soul_id);
        if (itemdef_db != null)
        {
            name_lbl.text = itemdef_db._name;
            name_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemdef_db._quality);
        }

		EquipSignatureDB soul_db = JsonDB.Get_EquipSignatureDB(this.soulId);
		if (soul_db != null)
			soulValue_lbl.text = Global.GetTip("G_S_P_D_11459", new object[] { soul_db._soulPower });

		bool stateImage = false;
		// A red point needs a held soul whose required level is at most the main character's
		// level.
		if(it!=null && it._DB._need_level <= Global.mInterClient.mMainCharacter.mLevel)
		{
			// Compares against the soul already in signatureNodeDic at this soul's _eqpDressPos.
			// With 120 power against a slotted 100 the point shows, and with equal power it stays
			// hidden. If the position is empty, any usable soul is flagged.
			if(ModelManager.Instance.Get<EquipUpgradeViewData>().signatureNodeDic.ContainsKey(soul_db._eqpDressPos))
			{
				EquipSignatureDB checkSoul_db = JsonDB.Get_EquipSignatureDB(ModelManager.Instance.Get<EquipUpgradeViewData>().signatureNodeDic[soul_db._eqpDressPos].nSoulId);
				stateImage = soul_db._soulPower > checkSoul_db._soulPower;
			}
			else
				stateImage = true;
		}
		redPoint_go.SetActive(stateImage);
	}

	public void ItemClick(GameObject go)
	{
		// Sends the view itself rather than an id, so the receiver has both SoulId and SoulIt.
		MsgDispatch.SendMsg("EquipUpgradeViewData_EquipSelectSoulItem", this);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

}
