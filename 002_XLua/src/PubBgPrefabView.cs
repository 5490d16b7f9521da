/*
 * Sets up a shared popup frame prefab from a PubBgPrefabParam: Init reparents and places the
 * object, sizes the background sprite, anchors the title and close button to its top corners, and
 * can add a UIPanel for depth. It then fills or hides the title, wires the close button (and
 * optionally the background shield) to the stored close callback, and sets the shield sprite. The
 * two static BuildPubBgPrefabParam overloads create the parameter object that Init takes; the
 * second one also sets type and size.
 */
using System;
using UnityEngine;

// Token: 0x02000AC0 RID: 2752
public class PubBgPrefabView : MonoBehaviour
{
	/// <summary>
	/// Same size that the PubBgPrefabParam constructor writes by default, 992 by 616.
	/// </summary>
	public const int defaultWidth = 992;

	public const int defaultHeight = 616;

	public const int defaultTitleFontsize = 26;

	public const string closeBtnName = "btn_tcgb";

	public const string closeBtnNameOther = "btn_tcgb";

	public const int defaultTitleFontsize_mid = 24;

	public const int defaultTitleFontsize_other = 20;

	public const int defaultClostSize_other = 63;

	// Token: 0x06004076 RID: 16502
	private void AddUIListeners()
	{
	}

	// Token: 0x06004077 RID: 16503
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	// Token: 0x06004078 RID: 16504
	public void Init(PubBgPrefabParam param)
	{
		// A null param logs the error and returns before any step runs, so the prefab keeps the
		// values set in the scene.
		if (param == null)
		{
			LoggerHelper.Error("调用通用框传入参数错误！！", null, false);
			return;
		}
		// The background sprite name is set on every Init, whatever the param holds.
		this.bgSpr.spriteName = "img_tanchuangbj";
		// Reparenting runs first, so the size, title and close placement that follow are local to
		// the new parent.
		this.SetTransform(param.LocalPostion, param.LocalRotation, param.LocalScale, param.Parent);
		this.SetSize(param.Width, param.Height, param.BgType);
		this.SetPanelDepth(param.PanelDepth);
		this.SetTitle(param.TitleName, param.BgType, param.ShowTitleName);
		this.SetCloseBtn(param.CloseFunction, param.BgType, param.ShowCloseBtn, param.isBgShieldClosed);
		this.SetBgShield(param.BgShieldName, param.ShowBgShield, param.BgType);
	}

	// Token: 0x06004079 RID: 16505
	private void SetTransform(Vector3 pos, Vector3 rot, Vector3 scale, Transform parent)
	{
		// Setting parent keeps the world position, so the three local assignments after it are
		// what fix the final placement; they must stay after the reparent.
		base.transform.parent = parent;
		base.transform.localPosition = pos;
		base.transform.localEulerAngles = rot;
		base.transform.localScale = scale;
	}

	// Token: 0x0600407A RID: 16506
	private void SetSize(int width, int height, PubBgPrefabType bgType)
	{
		this.bgSpr.width = width;
		this.bgSpr.height = height;
		// The title is placed from the top-left corner and the close button from the top-right.
		// With 992 by 616 the title goes to (-404, 270) and the close button to (465, 271); with
		// an odd width, integer division truncates, so 501 gives -250.
		TransformExpand.AFSetXY(this.titleTrans, (float)(-width / 2 + 92), (float)(height / 2 - 38));
		TransformExpand.AFSetXY(this.closeTrans, (float)(width / 2 - 31), (float)(height / 2 - 37));
		// The collider is refitted after the sprite size changes so clicks match the new bounds.
		NGUITools.UpdateWidgetCollider(this.bgSpr.gameObject);
	}

	// Token: 0x0600407B RID: 16507
	private void SetPanelDepth(int panel)
	{
		// A depth of zero or less adds no UIPanel; each call with a positive depth adds another
		// component.
		if (panel > 0)
		{
			base.gameObject.AddComponent<UIPanel>().depth = panel;
		}
	}

	// Token: 0x0600407C RID: 16508
	private void SetTitle(string titleName, PubBgPrefabType bgType, bool show = true)
	{
		if (show)
		{
			this.titleLabel.text = titleName;
			GameObjectExpand.AFShow(this.bgType0Title);
			GameObjectExpand.AFShow(this.titleTrans.gameObject);
		}
		else
		{
			this.titleLabel.text = "";
			GameObjectExpand.AFHide(this.titleTrans.gameObject);
		}
	}

	// Token: 0x0600407D RID: 16509
	private void SetCloseBtn(Action closeFunction, PubBgPrefabType bgType, bool show, bool isBgShieldClosed)
	{
		if (show)
		{
			GameObjectExpand.AFShow(this.closeSpr.gameObject);
			// The callback is stored only when the button is shown, so a hidden button leaves
			// closeFunc unchanged.
			this.closeFunc = closeFunction;
			UIEventListener.Get(this.closeSpr.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClose);
			if (isBgShieldClosed)
			{
				// A shield click closes only when the close button is also shown, because this
				// wiring sits inside the show branch.
				UIEventListener.Get(this.bgShieldSpr.gameObject).onClick = new UIEventListener.VoidDelegate(this.OnClose);
			}
			this.SetCloseBtnSize(bgType);
		}
		else
		{
			GameObjectExpand.AFHide(this.closeSpr.gameObject);
		}
	}

	// Token: 0x0600407E RID: 16510
	private void SetCloseBtnSize(PubBgPrefabType bgType)
	{
		this.closeSpr.spriteName = "btn_tcgb";
		this.closeSpr.MakePixelPerfect();
	}

	// Token: 0x0600407F RID: 16511
	private void OnClose(GameObject go)
	{
		// When no callback is stored, a click does nothing, and no sound plays either.
		if (this.closeFunc != null)
		{
			this.closeFunc();
			Global.OpenCloseSound();
		}
	}

	// Token: 0x06004080 RID: 16512
	private void SetBgShield(string bgShieldName, bool show, PubBgPrefabType type)
	{
		if (show)
		{
			this.bgShieldSpr.spriteName = bgShieldName;
		}
		else
		{
			// The shield object stays shown even when show is false; only its sprite name changes,
			// and the alpha is 0.7 in both cases.
			this.bgShieldSpr.spriteName = "none";
		}
		this.bgShieldSpr.alpha = 0.7f;
		GameObjectExpand.AFShow(this.bgShieldSpr.gameObject);
	}

	// Token: 0x06004081 RID: 16513
	public static PubBgPrefabParam BuildPubBgPrefabParam(string titleName, Transform parent, Action closeFunction)
	{
		return new PubBgPrefabParam(titleName, parent, closeFunction);
	}

	// Token: 0x06004082 RID: 16514
	public static PubBgPrefabParam BuildPubBgPrefabParam(string titleName, Transform parent, Action closeFunction, PubBgPrefabType bgType, int width, int height)
	{
		// Unlike the three-argument overload, this sets BgType, Width and Height, replacing the
		// constructor's 992 by 616 size.
		return new PubBgPrefabParam(titleName, parent, closeFunction)
		{
			BgType = bgType,
			Width = width,
			Height = height
		};
	}

	// Token: 0x0400300E RID: 12302
	public UISprite closeSpr;

	// Token: 0x0400300F RID: 12303
	public UISprite bgShieldSpr;

	// Token: 0x04003010 RID: 12304
	public UILabel titleLabel;

	// Token: 0x04003011 RID: 12305
	public Transform closeTrans;

	// Token: 0x04003012 RID: 12306
	public Transform titleTrans;

	// Token: 0x04003013 RID: 12307
	public UISprite bgSpr;

	// Token: 0x04003014 RID: 12308
	public GameObject bgType0Title;

	// Token: 0x04003015 RID: 12309
	public GameObject bgType1Title;

	// Token: 0x04003016 RID: 12310
	public GameObject closeTips_go;

	// Token: 0x04003017 RID: 12311
	private Action closeFunc;
}
