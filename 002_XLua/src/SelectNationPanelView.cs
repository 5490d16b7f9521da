/*
 * Runs the nation selection screen. On Awake it binds a selectNationItem to each of the four
 * children of nationItem_tf, selects a random nation and subscribes to click messages.
 * NationClickBg messages change the highlighted nation and refresh its icon, name, description and
 * backdrop. NationClickAward messages open, toggle or move a pooled award popup under the clicked
 * nation's box button. Enter sends ChooseTheNation with the chosen id unless that nation is
 * locked, and Return goes back to role selection or login, depending on a global config and the
 * character list.
 */
using System.Collections.Generic;
using UnityEngine;

public class SelectNationPanelView : MonoBehaviour
{
	/// <summary>
	/// selectData is the highlighted nation and selectAwardData is the nation whose award popup was
	/// last filled; they are tracked apart, so opening awards does not change the selection.
	/// </summary>
	private selectNationItem selectData;
	private selectNationItem selectAwardData;

	/// <summary>
	/// Mirrors selectData's nation id and is the value EnterClick sends.
	/// </summary>
	private int selectId;
	private List<PubItemView> awardList = new List<PubItemView>();
	public UISprite btnEff_spr;
	public GameObject mask_go;
	public Transform nationItem_tf;

	public GameObject return_go;

	public GameObject enter_go;

	public UISprite icon_spr;

	public UILabel name_lbl;

	public UILabel desc_lbl;
	public Transform nationDi_tf;
	public GameObject showAwardPanel_go;
	public UIScrollView award_sv;
	public Transform award_tf;
	public GameObject awardItemObj;
	/// <summary>
	/// Award item objects are pooled here and reused across popups; entries past the current award
	/// count are hidden, not destroyed.
	/// </summary>
	private List<GameObject> awardItemObjs = new List<GameObject>();

	#region Method
	private void ResetNationInfo()
	{
		// Nation ids run from 1 to 4 and map to child index id - 1; a nation missing from
		// NationStateDic gets state 0.
		for (int i = 1; i <= 4; i++)
		{
			var nationId = i;
			var countryStateVaue = 0;
			if (global::Global.NationStateDic.ContainsKey(i))
			{
				countryStateVaue = global::Global.NationStateDic[i];
			}
			this.nationItem_tf.GetChild(nationId - 1).gameObject.AddComponent<selectNationItem>().SetInfo(nationId, countryStateVaue);
		}

		// On the first run selectData is still null, so the 1-based nation from
		// RondomSelectCountry is selected directly, which also fills the info panel.
		if (this.selectData == null)
		{
			var selectNation = this.nationItem_tf.GetChild(global::Global.RondomSelectCountry() - 1).GetComponent<selectNationItem>();
			OnSelectNationItem(selectNation);
		}
	}

	/// <summary>
	/// Handles NationClickBg with a selectNationItem as param. A click on the current selection is
	/// ignored; otherwise the popup closes, the old item's highlight and backdrop are cleared, and
	/// the new item is highlighted and shown.
	/// </summary>
	private void OnSelectNationItem(object param)
	{
		if(param == null)
		{
			return;
		}
		selectNationItem tmpNationItem = param as selectNationItem;
		if (tmpNationItem == this.selectData)
		{
			return;
		}

		if (this.showAwardPanel_go.activeSelf)
		{
			this.showAwardPanel_go.SetActive(false);
		}
		if (this.selectData != null)
		{
			this.selectData.UnSelectBg();
			// Backdrops under nationDi_tf use the same nation id minus one index as nationItem_tf.
			this.nationDi_tf.GetChild(this.selectData.GetNationId() - 1).gameObject.AFHide();
		}
		this.selectData = tmpNationItem;
		this.selectData.SelectBg();
		selectId = this.selectData.GetNationId();
		SetUI();
	}

	private void SetUI()
	{
		this.icon_spr.spriteName = global::Global.SetCardNationIcon(this.selectData.GetNationId());
		this.desc_lbl.text = this.selectData.GetDesc();
		this.name_lbl.text =this.selectData.GetName();
		this.nationDi_tf.GetChild(this.selectData.GetNationId() - 1).gameObject.AFShow();
	}

	/// <summary>
	/// Fills the popup from selectAwardData. Example: with 3 awards and a pool of 5, slots 0 to 2
	/// are reused and shown and slots 3 and 4 are hidden; with 3 awards and a pool of 1, two new
	/// objects are instantiated and appended.
	/// </summary>
	private void SetShowAwardPos(Transform go)
	{
		this.showAwardPanel_go.AFShow();
		var list = this.selectAwardData.GetAwardList();
		if (list != null && list.Count > 0)
		{
			for (int i = 0; i < list.Count; i++)
			{
				var mitem = list[i];
				mitem.mParent = this.award_tf;
				mitem.ShowItemName = true;
				mitem.mLocalScale = Vector2.one * 0.7f;
				GameObject itemObj = null;
				if (i < this.awardItemObjs.Count)
				{
					itemObj = this.awardItemObjs[i];
					itemObj.AFShow();
				}
				else
				{
					itemObj = GameObject.Instantiate<GameObject>(this.awardItemObj);
					// Passing false keeps the prefab's local layout under award_tf instead of its
					// world position.
					itemObj.transform.SetParent(this.award_tf, false);
					this.awardItemObjs.Add(itemObj);
				}
				itemObj.transform.GetComponent<SelectNationAwardItemView>().InitInfo(mitem);
			}
		}
		for (int i = list.Count; i < this.awardItemObjs.Count; i++)
		{
			this.awardItemObjs[i].AFHide();
		}
		((UIGrid)this.award_tf.GetComponent(typeof(UIGrid))).Reposition();
		this.award_sv.ResetPosition();
		((UIPanel)this.award_sv.GetComponent(typeof(UIPanel))).depth = this.showAwardPanel_go.GetComponent<UIPanel>().depth + 2;

		// The popup is moved under the clicked box button and set 80 units below it.
		this.showAwardPanel_go.transform.SetParent(go);
		this.showAwardPanel_go.transform.AFSetXY(0, -80);
	}

	/// <summary>
	/// Handles NationClickAward. The first click opens the popup for that nation, a repeat click on
	/// the same nation only toggles visibility without rebuilding, and a different nation rebuilds
	/// and moves it.
	/// </summary>
	private void OnShowAwardPanel(object param)
	{
		if(param == null)
		{
			return;
		}
		selectNationItem tmpNationItem = param as selectNationItem;
		if(this.selectAwardData == null)
		{
			this.selectAwardData = tmpNationItem;
			SetShowAwardPos(tmpNationItem.GetBoxBtnTf());
			return;
		}

		if(this.selectAwardData == tmpNationItem)
		{
			this.showAwardPanel_go.SetActive(!this.showAwardPanel_go.activeSelf);
			return;
		}

		this.selectAwardData = tmpNationItem;
		SetShowAwardPos(tmpNationItem.GetBoxBtnTf());
	}

	/// <summary>
	/// Returns true only when NEED_MORE_ROLES_NO is non-empty and AFToInt, with fallback 0, yields
	/// more than 1.
	/// </summary>
	private bool NeedOpenSelectRolePanel()
	{
		bool result = false;
		string limitConfig = Global.GetGlobalConfig("NEED_MORE_ROLES_NO");
		if (!string.IsNullOrEmpty(limitConfig))
		{
			int limitNo = limitConfig.AFToInt(0);
			if (limitNo > 1)
			{
				result = true;
			}
		}
		return result;
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(this.return_go).onClick = ReturnClick;
		UIEventListener.Get(this.enter_go).onClick = EnterClick;
		UIEventListener.Get(this.mask_go).onClick = MaskClick;
	}

	private void AddListeners()
	{
		// These are paired with RemoveListeners in OnDestroy, so the dispatcher stops calling into
		// this panel once it is destroyed.
		AllaNor.MsgDispatch.AddListener("NationClickBg", OnSelectNationItem);
		AllaNor.MsgDispatch.AddListener("NationClickAward", OnShowAwardPanel);
	}

	private void RemoveListeners()
	{
		AllaNor.MsgDispatch.RemoveListener("NationClickBg", OnSelectNationItem);
		AllaNor.MsgDispatch.RemoveListener("NationClickAward", OnShowAwardPanel);
	}
	#endregion

	#region Unity

	private void Awake()
	{
		global::Global.LoadEffect("xuanzhegj_saoguang_effect", this.btnEff_spr);
		// The first selection goes through OnSelectNationItem directly, before the message
		// listeners exist.
		this.ResetNationInfo();
		this.AddUIListeners();
		this.AddListeners();
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}
	#endregion


	public void MaskClick(GameObject go)
	{
		this.showAwardPanel_go.AFHide();
	}

	/// <summary>
	/// Clears managed loader assets first. When the config requires role selection and characters
	/// exist, it opens selectrolepanel under the Login transform, sending SHOWBG first if a
	/// LoginController is present; otherwise it shows the login panel and background.
	/// characterpanel is closed in every branch.
	/// </summary>
	public void ReturnClick(GameObject go)
	{
		AllaNor.Loader.Instance.ClearAllManaged();
		if (NeedOpenSelectRolePanel())
		{
			if (global::Global.mInterClient.mCharList.Count > 0)
			{
				if (UIMsgReceive.instance.Login.transform.GetComponentInChildren<LoginController>() != null)
				{
					AllaNor.MsgDispatch.SendMsg(LocalMsgType.SHOWBG, true, true);  //关闭之前的选服界面
				}
				UIManager.GetInstance().Open("selectrolepanel", null, 0, UIMsgReceive.instance.Login.transform, null, false, UIManager.UILayerType.Default);
			}
			else
			{
				AllaNor.MsgDispatch.SendMsg(LocalMsgType.LOGINPANEL, 1, false);
				AllaNor.MsgDispatch.SendMsg(LocalMsgType.SHOWBG, true, false);
			}
		}
		else
		{
			AllaNor.MsgDispatch.SendMsg(LocalMsgType.LOGINPANEL, 1, false);
			AllaNor.MsgDispatch.SendMsg(LocalMsgType.SHOWBG, true, true);
		}
		UIManager.GetInstance().Close("characterpanel");
	}


	public void EnterClick(GameObject go)
	{
		this.PlaySound();
		// A locked nation shows a tip and the choice is not sent.
		if (this.selectData.GetLock())
		{
			global::Global.Alert(global::Global.GetTip("LOCK_Nation_Tip"), false);
			return;
		}
		AllaNor.MsgDispatch.SendMsg("ChooseTheNation", this.selectId, true);
	}

	public void PlaySound()
	{
		global::Global.OpenCloseSound();
	}
}
