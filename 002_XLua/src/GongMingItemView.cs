using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GongMingItemView : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Registers the click handler on this item's own GameObject, so a click anywhere on the
		// item calls FreshPanle.
		AddUIListeners();
	}
	
	/// <summary>
	/// Icons not found in img_gmzfp_spr's atlas are loaded into this texture instead; InitInfo
	/// checks it for null before greying it.
	/// </summary>
	public UITexture img_gmzfp_tex;

	public UISprite bg_spr;

	public UISprite img_gmzfp_spr;

	public UILabel name_lbl;

	public GameObject curShowObj;

	public const string selectBgName = "img_gwsj_gwd_xz";

	public const string unLockName = "img_gwsj_gwd2";

	public const string lockName = "img_gwsj_gwd";

	/// <summary>
	/// Built as keyTypeStr + "=" + level; for example, keyTypeStr "gm" with level 3 gives "gm=3".
	/// </summary>
	public string curKeyStr;

	/// <summary>
	/// The amulet level, which is handed to the parent panel when the item is clicked.
	/// </summary>
	private int curKey;

	private void AddUIListeners()
	{
		UIEventListener.Get(this.gameObject).onClick = FreshPanle;
	}

	void AddListeners()
	{
		
	}

	void RemoveListeners()
	{

	}

	public void InitInfo(UIScrollView uIScrollView = null,bool unLockIs = true,achieve_amuletDB amuletDB = null,string keyTypeStr = "",bool curShowIs = false)
	{
		SettingIcon(amuletDB);
	

		this.name_lbl.text = amuletDB._name;
		this.name_lbl.color = ColorFormatHelper.GetRBGColorByQuality(amuletDB._quality, false, true);

		curKeyStr = keyTypeStr +"="+ amuletDB._level;
		curKey = amuletDB._level;

		// A locked item never shows the selection frame: the root sprite is cleared, the lock
		// background is used and the icon is greyed. An unlocked item shows the frame only when
		// curShowIs is true.
		if (!unLockIs) {
			this.transform.GetComponent<UISprite> ().spriteName = "";
			this.bg_spr.spriteName = lockName;
			if (this.img_gmzfp_tex != null) {
				Global.SetGrey (this.img_gmzfp_tex,true);
			}
			Global.SetGrey (this.img_gmzfp_spr,true);
		} else {
			if (curShowIs) {
				this.transform.GetComponent<UISprite> ().spriteName = selectBgName;
			} else {
				this.transform.GetComponent<UISprite> ().spriteName = "";
			}
			this.bg_spr.spriteName = unLockName;
			if (this.img_gmzfp_tex != null) {
				Global.SetGrey (this.img_gmzfp_tex,false);
			}
			Global.SetGrey (this.img_gmzfp_spr,false);
		}
		this.curShowObj.SetActive (curShowIs);
	}

	private void SettingIcon(achieve_amuletDB amuletDB = null)
	{
		if (amuletDB!= null) {
			string iconNameStr = amuletDB._icon;
			// The atlas sprite is used when the atlas holds that icon name. Otherwise the icon is
			// loaded as a texture from data_GoodIconPath plus the icon name, and the sprite is
			// hidden.
			if (this.img_gmzfp_spr.atlas != null && this.img_gmzfp_spr.atlas.GetSprite (iconNameStr) != null) {
				
				img_gmzfp_spr.spriteName = iconNameStr;
				GameObjectExpand.AFShow( this.img_gmzfp_spr.gameObject);
				GameObjectExpand.AFHide( this.img_gmzfp_tex.gameObject);
			}
			else
			{
				UITextureParam textureParam = new UITextureParam (this.img_gmzfp_tex.gameObject);
				textureParam.texturePath = AssetsManager.data_GoodIconPath + iconNameStr;
				textureParam.texture = img_gmzfp_tex;
				UITextureManager.Instance.LoadTexture (textureParam, true);
				GameObjectExpand.AFShow(this.img_gmzfp_tex.gameObject);
				this.img_gmzfp_spr.spriteName = "";
				GameObjectExpand.AFHide(this.img_gmzfp_spr.gameObject);
			}
		} else {
			this.img_gmzfp_spr.spriteName = "";
		}


	}

	public void SettingScrollView(UIScrollView uIScrollView = null)
	{
		// Needs a UIDragScrollView component on this object, so that dragging the item scrolls the
		// given list.
		this.transform.GetComponent<UIDragScrollView> ().scrollView = uIScrollView;
	}

	/// <summary>
	/// Changes only the selection frame and the lock background; the icon grey state and curShowObj
	/// keep the values set by InitInfo.
	/// </summary>
	public void UpdateClickState(bool curIsClick = false,bool unLockIs = true)
	{
		
		if (curIsClick) {
			this.transform.GetComponent<UISprite> ().spriteName = selectBgName;
		} else {
			this.transform.GetComponent<UISprite> ().spriteName = "";
		}

		if (!unLockIs) {
			this.bg_spr.spriteName = lockName;
		} else {
			this.bg_spr.spriteName = unLockName;
		}
	}

	private void FreshPanle(GameObject go = null)
	{
		// Searches this object and its parents for the panel, then passes it the stored level.
		GongMingPanelData gongMingPanelData = this.transform.GetComponentInParent<GongMingPanelData> ();
		gongMingPanelData.RefreshGuanZhiShowInfo (curKey);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound ();
	}

	void OnDestroy()
	{
		RemoveListeners ();
	}
}
