/*
 * Builds and runs a framed item panel of fixed width 400 whose height comes from a UI anchor, and
 * shows an animated quality glow and a bind/unbind badge for an item. Start lays out the
 * background, corner and edge sprites, clip region, close button and icon once, and Update keeps
 * the close button and icon pinned and cycles the glow frames. SetEffect looks up the item's
 * quality by name in a locked shared item table. If the item is missing, it asks the client for it
 * and retries through the UpdateData coroutine every half second, with mIndex capping the requests
 * at 10 across both methods. Closing either destroys the panel or only raises the public
 * isClosePanel flag.
 */
using System;
using System.Collections;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class ShowPanel : MonoBehaviour
{
	private void Start()
	{
		this.isClosePanel = false;
		this.isClickPanel = false;
		this.width = 400;
		// Height is the absolute value of twice the anchor's local y, truncated to int; for
		// example an anchor y of -300.4 gives -600.8, then -600, then 600.
		this.height = Mathf.Abs((int)(Global.mRTAnchor.transform.localPosition.y + Global.mRTAnchor.transform.localPosition.y));
		// Every later position is relative to the background's local position, so the background
		// must already sit at the frame's top-left corner.
		Transform transform = this.bgSprite.transform;
		this.bgSprite.transform.localScale = new Vector3((float)this.width, (float)this.height, 1f);
		this.cube.transform.localScale = new Vector3((float)this.width, (float)this.height, 1f);
		// Corner sprites sit at the four corners of the width by height box, and the left and
		// right edges sit at mid-height, stretched to height - 50. The 50 units are left for the
		// corner pieces, so with height 600 each side edge is 550 tall.
		this.LSprite.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - (float)(this.height / 2), -2f);
		this.LSprite.transform.localScale = new Vector3(50f, (float)(this.height - 50), 1f);
		this.LDSprite.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - (float)this.height, -2f);
		this.LTSprite.transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -2f);
		this.RSprite.transform.localScale = new Vector3(50f, (float)(this.height - 50), 1f);
		this.RSprite.transform.localPosition = new Vector3(transform.localPosition.x + (float)this.width, transform.localPosition.y - (float)(this.height / 2), -1f);
		this.RDSprite.transform.localPosition = new Vector3(transform.localPosition.x + (float)this.width, transform.localPosition.y - (float)this.height, -2f);
		this.RTSprite.transform.localPosition = new Vector3(transform.localPosition.x + (float)this.width, transform.localPosition.y, -2f);
		this.bdTexture.transform.position = this.RDSprite.transform.position;
		this.bdTexture.transform.localPosition += new Vector3(-60f, 65f, 0f);
		// The top and bottom edges sit at mid-width and are width - 50 long, which is 350 at the
		// fixed width of 400. The z of -1 or -2 decides which piece draws in front.
		this.TSprite.transform.localPosition = new Vector3(transform.localPosition.x + (float)(this.width / 2), transform.localPosition.y, -1f);
		this.TSprite.transform.localScale = new Vector3((float)(this.width - 50), 50f, 0f);
		this.DSprite.transform.localPosition = new Vector3(transform.localPosition.x + (float)(this.width / 2), transform.localPosition.y - (float)this.height, -1f);
		this.DSprite.transform.localScale = new Vector3((float)(this.width - 50), 50f, 0f);
		// The clip centre is (width/2 + x, y - height/2) and its size is width by height - 11.
		// With the background at (0,0) and height 600, this gives centre (200,-300) and size 400
		// by 589.
		this.panel.baseClipRegion = new Vector4((float)this.width / 2f + transform.localPosition.x, -((float)this.height / 2f - transform.localPosition.y), (float)this.width, (float)(this.height - 11));
		this.Close.transform.localPosition = new Vector3(this.Close.transform.localPosition.x - 5f, transform.localPosition.y - 5f, -5f);
		// Records the close button's starting position, and Update compares its y against the
		// anchor offset.
		this.MoveVec = this.Close.transform.localPosition;
		// The icon sits 235 units plus the close button's x scale to the left of the close button,
		// on the same row.
		this.texture.transform.localPosition = new Vector3(this.Close.transform.localPosition.x - this.Close.transform.localScale.x - 235f, this.Close.transform.localPosition.y, -5f);
		this.texture.transform.localScale = new Vector3(90f, 90f, 1f);
		this.EffectSP.transform.localPosition = new Vector3(this.texture.transform.localPosition.x, this.texture.transform.localPosition.y, -6f);
	}

	private void Update()
	{
		// When the stored close-button y differs from the anchor y minus this object's y minus 10,
		// the close button is put back 5 units below the background top and the icon is realigned
		// to it.
		if (this.MoveVec.y != Global.mRTAnchor.transform.localPosition.y - base.gameObject.transform.localPosition.y - 10f)
		{
			this.Close.transform.localPosition = new Vector3(this.Close.transform.localPosition.x, this.bgSprite.transform.localPosition.y - 5f, -5f);
			this.texture.transform.localPosition = new Vector3(this.Close.transform.localPosition.x - this.Close.transform.localScale.x - 235f, this.Close.transform.localPosition.y, -5f);
		}
		if (this.mShowEffect)
		{
			if (this.mEffectTime < this.mEffectUpdateTime)
			{
				// Unscaled time keeps the glow frame rate steady when game time is scaled.
				this.mEffectTime += Time.unscaledDeltaTime;
			}
			else
			{
				this.mEffectTime = 0f;
				int frame = 0;
				// Sprite names take the form prefix_frame. Frames run 0 to 3 and change every
				// mEffectUpdateTime seconds, so "x_3" becomes "x_0". A name with no underscore is
				// read as frame 0, so "x" becomes "x_1".
				string[] array = this.EffectSP.spriteName.Split(new char[]
				{
					'_'
				});
				if (array.Length > 1)
				{
					int.TryParse(array[1], out frame);
				}
				frame++;
				if (frame > 3)
				{
					frame = 0;
				}
				this.EffectSP.spriteName = array[0] + "_" + frame.ToString();
			}
		}
	}

	public void SetEffect(string item_name)
	{
		GameObjectExpand.AFHide(this.EffectSP.gameObject);
		this._uiMsgRec = Global.mUIReceive.GetComponent<UIMsgReceive>();
		bool found = false;
		int quality = 0;
		bool show = false;
		// The item table is shared, so it is read under its own lock, and the first entry whose
		// name matches item_name supplies the quality.
		lock (InterClient.mItemDesp2)
		{
			foreach (InterMsg.InterItemDef current in InterClient.mItemDesp2.Values)
			{
				if (!(current._DB._name != item_name))
				{
					quality = current._DB._quality;
					found = true;
					break;
				}
			}
		}
		// While the item is unknown, each attempt sends one more description request and restarts
		// the delayed lookup. Once 10 attempts have been made, the code falls through and shows
		// the glow with quality 0.
		if (!found && this.mIndex < 10)
		{
			this.mIndex++;
			Global.mInterClient.GetItemDesp(0, item_name);
			base.StopCoroutine("UpdateData");
			base.StartCoroutine(this.UpdateData(item_name));
			return;
		}
		show = true;
		if (show)
		{
			GameObjectExpand.AFShow(this.EffectSP.gameObject);
			this.EffectSP.atlas = this._uiMsgRec.Res_ItemEffect;
			this.EffectSP.spriteName = EquipUtil.GetEffectColor(quality);
		}
		this.mShowEffect = show;
	}

	private IEnumerator UpdateData(string item_name)
	{
		// The half-second wait gives the description request time to fill the item table before
		// the lookup runs again.
		yield return new WaitForSeconds(0.5f);
		bool found = false;
		int quality = 0;
		lock (InterClient.mItemDesp2)
		{
			foreach (InterMsg.InterItemDef current in InterClient.mItemDesp2.Values)
			{
				if (!(current._DB._name != item_name))
				{
					quality = current._DB._quality;
					found = true;
					break;
				}
			}
		}
		if (!found && this.mIndex < 10)
		{
			this.mIndex++;
			Global.mInterClient.GetItemDesp(0, item_name);
			base.StopCoroutine("UpdateData");
			base.StartCoroutine(this.UpdateData(item_name));
		}
		// Unlike SetEffect, this shows the glow only for an item that was found, so the glow stays
		// hidden after the last failed attempt.
		if (found)
		{
			GameObjectExpand.AFShow(this.EffectSP.gameObject);
			this.EffectSP.atlas = this._uiMsgRec.Res_ItemEffect;
			this.EffectSP.spriteName = EquipUtil.GetEffectColor(quality);
		}
		yield break;
	}

	public void Init(float y)
	{
	}

	public void SetBindingSprite(InterMsg.InterItem item)
	{
		// The Bind flag always shows the bound texture. Otherwise a non-dissipative item shows the
		// bound texture only when it has Use_Bind, and a dissipative item without Bind shows the
		// unbound texture.
		if (InterMsg.InterItemDef.CheckItemFlag(item.mItemFlags, InterMsg.InterItemDef.ItemFlag.Bind) || !InterMsg.InterItemDef.IsDissipative(item.mTypeID))
		{
			if (InterMsg.InterItemDef.CheckItemFlag(item.mItemFlags, InterMsg.InterItemDef.ItemFlag.Bind))
			{
				this.bdTexture.mainTexture = this.Res_Binding;
			}
			else if (InterMsg.InterItemDef.CheckItemFlag(item.mItemFlags, InterMsg.InterItemDef.ItemFlag.Use_Bind))
			{
				this.bdTexture.mainTexture = this.Res_Binding;
			}
			else
			{
				this.bdTexture.mainTexture = this.Res_UnBinding;
			}
		}
		else
		{
			this.bdTexture.mainTexture = this.Res_UnBinding;
		}
	}

	private void ClosePanel()
	{
		// While the medal display flag is set, closing clears the flag and destroys the panel
		// outright. Otherwise closing only sets isClosePanel.
		if (DisplayMap.mShowXunzhang)
		{
			DisplayMap.mShowXunzhang = false;
			UnityEngine.Object.Destroy(base.gameObject);
		}
		else
		{
			this.isClosePanel = true;
		}
	}

	private void ClickPanel()
	{
		this.isClickPanel = true;
	}
	[HideInInspector]
	public UISprite bgSprite;

	[HideInInspector]
	public UISprite DSprite;

	[HideInInspector]
	public UISprite LDSprite;

	[HideInInspector]
	public UISprite LSprite;

	[HideInInspector]
	public UISprite LTSprite;

	[HideInInspector]
	public UISprite RDSprite;

	[HideInInspector]
	public UISprite RSprite;

	[HideInInspector]
	public UISprite RTSprite;

	[HideInInspector]
	public UISprite TSprite;

	[HideInInspector]
	public UISprite Close;

	[HideInInspector]
	public UISprite EffectSP;

	[HideInInspector]
	public UIPanel panel;

	[HideInInspector]
	public UITexture texture;

	[HideInInspector]
	public UITexture bdTexture;

	[HideInInspector]
	public UITexture cube;

	[HideInInspector]
	public UILabel label;

	public Texture Res_Binding;

	public Texture Res_UnBinding;

	private int width;

	private int height;

	private Vector3 MoveVec;

	public bool isClosePanel;

	public bool isClickPanel;

	private int mIndex;

	private UIMsgReceive _uiMsgRec;

	private bool mShowEffect;

	private float mEffectTime;

	/// <summary>
	/// The glow frame interval in seconds, compared against unscaled time in Update.
	/// </summary>
	private float mEffectUpdateTime = 0.25f;
}
