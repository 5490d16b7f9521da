/*
 * Shows one character slot in the role selection list. With character info it shows the head icon,
 * short name, level and nation icon; without it, the add marker. A background click plays the
 * sound and sends SelectRolePanelItem_ClickBg with this item as payload.
 */
using UnityEngine;

public class SelectRolePanelItemView : MonoBehaviour
{
	public UnityEngine.GameObject unSelect_go;

	public GameObject content_go;

	public GameObject bg_go;
	public UISprite bg_spr;

	public UISprite job_spr;

	public GameObject add_go;

	public UILabel name_lbl;

	public UILabel lv_lbl;

	public UISprite country_spr;

	private InterMsg.InterChar mInfo;

	public void BgOnClick()
	{
		AllaNor.MsgDispatch.SendMsg("SelectRolePanelItem_ClickBg", this, false);
	}

	/// <summary>
	/// Called from Awake, so the slot starts blank until SetInfo fills it.
	/// </summary>
	private void Reset()
	{
		this.name_lbl.text = "";
		this.lv_lbl.text = "";
		this.add_go.AFHide();
		this.job_spr.gameObject.AFHide();
	}

	private void Fresh()
	{
		if (this.mInfo != null)
		{
			this.job_spr.gameObject.AFShow();
			this.job_spr.spriteName = global::Global.GetPlayerHeadIconName(0, mInfo.mGender, mInfo.mJob, false);
			// The fixed 66x68 size is applied after the sprite is assigned.
			this.job_spr.SetDimensions(66, 68);
			this.add_go.AFHide();
			this.name_lbl.text = StringHelper.GetShortName(mInfo.mName);
			this.lv_lbl.text = global::Global.GetTotalLevelString(mInfo.mLevel, false, false, false);
			this.country_spr.spriteName = Global.SetCardNationIcon(mInfo.country);
		}
		else
		{
			this.add_go.AFShow();
			this.job_spr.gameObject.AFHide();
		}
	}

	#region UNITY
	void Awake()
	{
		Reset();
	}
	#endregion

	#region Method
	private void AddUIListeners()
	{
		UIEventListener.Get(this.bg_go).onClick = BgClick;
	}
	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	/// <summary>
	/// A null info keeps any earlier mInfo, so a filled slot stays filled; a slot that was never
	/// set shows the add marker.
	/// </summary>
	public void SetInfo(InterMsg.InterChar info)
	{
		if (info != null)
		{
			this.mInfo = info;
		}
		Fresh();
	}

	public InterMsg.InterChar GetInfo()
	{
		return this.mInfo;
	}
	#endregion

	#region UEvent

	public void BgClick(GameObject go)
	{
		this.PlaySound();
		this.BgOnClick();
	}

	#endregion

	public void PlaySound()
	{
		global::Global.OpenCloseSound();
	}
}
