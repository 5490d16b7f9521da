/*
 * Draws one equipment row in the upgrade screen. InitItem stores the item, show type and optional
 * stone info, builds or reuses a PubItemView, colours and names the row from its item definition,
 * and fills level_lbl according to the show type. It then runs CheckRedPoint, which also runs on
 * every FRESH_RED_POINT message. CheckRedPoint takes this position's flag dictionary from
 * EquipUpgradeViewData.equipRpDic and hands off to a per-type check that reads one key. The cape
 * types instead get their point from CheckCapeWashRP or CheckCapTrainRP, which are called with a
 * flag.
 */
using System.Collections.Generic;
using DataLibrary;
using StoneInlay;
using UnityEngine;
using AllaNor;

/// <summary>
/// Chooses what level_lbl shows and which red-point key CheckRedPoint reads for a row.
/// </summary>
public enum EquipUpgradeItemShowType
{
	LevelUp,
	Compose,
	Harden,
	Gem,
    Signature,
    /// <summary>
    /// 披风洗练
    /// </summary>
    CapeWash,
    /// <summary>
    /// 披风培养
    /// </summary>
    CapeTrain
}
public class EquipUpgradeEQItemView : MonoBehaviour
{
	public GameObject itemClick_go;
	public UILabel level_lbl;
	public UILabel name_lbl;
	public Transform item_tf;
	public GameObject redPoint_go;

	//属性部分

	InterMsg.InterItem interItem;
	PubItemView pubItemView;
	EquipUpgradeItemShowType curShowType;
	sStoneInlayEquipInfo stoneEquipInfo;
	/// <summary>
	/// Flags for interItem.mPosition, keyed by the same numbers that EquipUpgradePanelView uses as
	/// tab ids (104801 to 104804 and 1054).
	/// </summary>
	Dictionary<int, bool> equipRpDic;
	bool isShow;


	#region 属性
	public InterMsg.InterItem ItemIt
	{
		get
		{
			return interItem;
		}
	}


	#endregion

	void AddUIListeners()
	{
		UIEventListener.Get(itemClick_go).onClick = ItemClick;
		
	}

	void AddListeners()
	{
		// Removed in OnDestroy, so a destroyed row gets no further refresh callbacks.
		MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, CheckRedPoint);

	}


	void RemoveListeners()
	{
		MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, CheckRedPoint);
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

	//点击
	public void ItemClick(GameObject go)
	{
		MsgDispatch.SendMsg("EquipUpgradeViewData_SelectUpgradeEquipItem", this, true);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	public void InitItem(InterMsg.InterItem it, EquipUpgradeItemShowType show_type,sStoneInlayEquipInfo stone_equip_info = null)
	{
		curShowType = show_type;
		interItem = it;
		stoneEquipInfo = stone_equip_info;
		UtilItemParam item_param = new UtilItemParam();
		item_param.mParent       = item_tf;
		// it is dereferenced here, so InitItem needs a non-null item.
		item_param.mTypeID       = it.mTypeID;
		item_param.mItem         = it;

        if (pubItemView == null)
        {
            pubItemView = Global.uiMsgReceive.CreatPubItem(item_param);
        }
        else
        {
            pubItemView.Create(item_param);
        }
		itemdefDB itemdef_db = JsonDB.Get_itemdefDB(it.mTypeID);
		if (itemdef_db != null)
		{
            name_lbl.color = ColorFormatHelper.GetRBGColorByQuality(itemdef_db._quality);
			name_lbl.text = itemdef_db._name;
			if (show_type == EquipUpgradeItemShowType.Signature)
			{
				// Signature mode writes level_lbl only when a signature node sits at the item's
				// mPosition. Otherwise the label keeps whatever it held before.
				if (ModelManager.Instance.Get<EquipUpgradeViewData>().signatureNodeDic.ContainsKey(it.mPosition))
				{
					EquipSignatureDB equip_db = JsonDB.Get_EquipSignatureDB(ModelManager.Instance.Get<EquipUpgradeViewData>().signatureNodeDic[it.mPosition].nSoulId);
					// sum counts the slotted nodes whose soul has the same _suitId as this slot's
					// soul, and that count includes this slot.
					int sum = 0;
					foreach (EquipSystem.EquipSignatureNode node in ModelManager.Instance.Get<EquipUpgradeViewData>().signatureNodeDic.Values)
					{
						if (JsonDB.Get_EquipSignatureDB(node.nSoulId)._suitId == equip_db._suitId)
						{
							sum += 1;
						}
					}
					string suit_name = "";
					int totalNum = 0;
					// totalNum becomes the largest _num among this suit's rows, and suit_name is
					// the first non-empty name found. With rows of _num 2, 4 and 6 and three
					// matching nodes, the label ends "(3/6)".
					foreach (EquipSignatureSuitDB suit_db in JsonDB.EquipSignatureSuitDBDict.Values)
					{
						if (suit_db._suitId == equip_db._suitId)
						{
							if (totalNum < suit_db._num)
								totalNum = suit_db._num;

							if (string.IsNullOrEmpty(suit_name))
								suit_name = suit_db._suitName;
						}
					}

					// The colour prefix comes from the quality of the soul's own item definition,
					// not the equipment's.
					level_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetHexColorByQuality(JsonDB.Get_itemdefDB(equip_db._SoulId)._quality), suit_name, "(", sum, "/", totalNum, ")");

				}
			}
            else if (show_type == EquipUpgradeItemShowType.CapeWash)
            {
                // Both cape modes show the cape's own level. If mCapeDataParam is null the label
                // is left unchanged.
                if (it.mCapeDataParam != null)
                    level_lbl.text = StringHelper.BuildString("[927A71]LV.", Global.GetTotalLevelString(it.mCapeDataParam.level, true));
            }
            else if (show_type == EquipUpgradeItemShowType.CapeTrain)
            {
                if (it.mCapeDataParam != null)
                    level_lbl.text = StringHelper.BuildString("[927A71]LV.", Global.GetTotalLevelString(it.mCapeDataParam.level, true));
            }
			else
                level_lbl.text = StringHelper.BuildString("[927A71]LV.", Global.GetTotalLevelString(itemdef_db._need_level,true));
		}
		CheckRedPoint();
	}

	public void CheckRedPoint(object param = null)
	{
		// Refresh messages that arrive before InitItem do nothing.
		if (interItem == null)
			return;
		if (ModelManager.Instance.Get<EquipUpgradeViewData>().equipRpDic.ContainsKey(interItem.mPosition))
			equipRpDic = ModelManager.Instance.Get<EquipUpgradeViewData>().equipRpDic[interItem.mPosition];

		// CapeWash and CapeTrain have no case here, so this leaves their red point as it is.
		switch (curShowType)
		{
			case EquipUpgradeItemShowType.LevelUp:
				CheckLvUpRp();
				break;
			case EquipUpgradeItemShowType.Compose:
				CheckComposeRp();
				break;
			case EquipUpgradeItemShowType.Harden:
				CheckHardenRp();
				break;
			case EquipUpgradeItemShowType.Gem:
				CheckGemRedPoint();
				break;
			case EquipUpgradeItemShowType.Signature:
				CheckSignRp();
				break;

		}
	}

    /// <summary>
    /// 检查披风培养
    /// </summary>
    /// <param name="rp">If set to <c>true</c> rp.</param>
    public void CheckCapTrainRP(bool rp)
    {
        // The point is shown only for an item whose mPosition is negative. Any other row has it
        // hidden whatever rp says.
        if (interItem != null && interItem.mPosition < 0)
        {
            redPoint_go.SetActive(rp);
        }
        else
            GameObjectExpand.AFHide(redPoint_go);
    }

    /// <summary>
    /// 检查披风洗练
    /// </summary>
    /// <param name="rp">If set to <c>true</c> rp.</param>
    public void CheckCapeWashRP(bool rp)
    {
        if (interItem != null && interItem.mPosition < 0)
        {
            redPoint_go.SetActive(rp);
        }
        else
            GameObjectExpand.AFHide(redPoint_go);
    }

    private void CheckSignRp()
    {
		isShow = false;
		if (equipRpDic == null)
		{
			redPoint_go.SetActive(isShow);
			return;
		}
		// 104804 is the signature tab id. A missing dictionary or key hides the point.
		if (equipRpDic.ContainsKey(104804))
		{
			isShow = equipRpDic[104804];
		}
		redPoint_go.SetActive(isShow);
    }

    private void CheckLvUpRp()
    {
		isShow = false;
		if (equipRpDic == null)
		{
			redPoint_go.SetActive(isShow);
			return;
		}
		// 104801 is the level-up tab id.
		if (equipRpDic.ContainsKey(104801))
		{
			isShow = equipRpDic[104801];
		}
		redPoint_go.SetActive(isShow);
    }

    private void CheckHardenRp()
    {
		isShow = false;
		if (equipRpDic == null)
		{
			redPoint_go.SetActive(isShow);
			return;
		}
		// 104803 is the harden tab id.
		if (equipRpDic.ContainsKey(104803))
		{
			isShow = equipRpDic[104803];
		}
		redPoint_go.SetActive(isShow);
    }

    private void CheckComposeRp()
    {
		isShow = false;
		if (equipRpDic == null)
		{
			redPoint_go.SetActive(isShow);
			return;
		}
		// 104802 is the compose tab id.
		if (equipRpDic.ContainsKey(104802))
		{
			isShow = equipRpDic[104802];
		}
		redPoint_go.SetActive(isShow);
	}
	
	//计算宝石的红点
	private void CheckGemRedPoint()
	{
		isShow = false;
		if (equipRpDic == null)
		{
			redPoint_go.SetActive(isShow);
			return;
		}
		// 1054 is the gem tab id.
		if (equipRpDic.ContainsKey(1054))
		{
			isShow = equipRpDic[1054];
		}
		redPoint_go.SetActive(isShow);
	}
}
