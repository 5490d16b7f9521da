/*
 * Shows a timed item pop-up when an S_C_ExpireWindow message arrives. The handler maps the
 * message's typeID to a card item id and queues it. Update ticks once per second: it starts
 * ShowObj when nothing is playing, counts ShowingTime down on the button label, and hides the tip
 * at zero. Showing slides mObj in with a position tween and hiding shrinks it with a scale tween.
 * When each tween finishes, it calls a public DressEquipTip_* method by name to finish or reset
 * the widget.
 */
using GamePCSDK;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using AllaNor;
using spiritPet;
using UnityEngine;

public class LCExpireTipData : MonoBehaviour
{
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	private void Awake()
	{
		MsgDispatch.AddListener("S_C_ExpireWindow", new Action<object>(this.ExpireWindow));
	}

	private void ExpireWindow(object obj)
	{
		// Clearing first keeps at most one id pending, so a newer message replaces one not yet
		// shown.
		this.idList.Clear();
		Stream stream = (Stream)obj;
		if (stream != null)
		{
			S_C_ExpireWindow s_C_ExpireWindow = Global.ProtoDeserialize<S_C_ExpireWindow>(stream);
			// If the typeID has no spirit_petDB entry, the queue stays empty and nothing is shown.
			spirit_petDB spirit_petDB = JsonDB.Get_spirit_petDB(s_C_ExpireWindow.typeID);
			if (spirit_petDB != null)
			{
				// mTypeId is the id ShowObj displays and ClickItem sends; lcID is kept for
				// ClickShowLog.
				this.mTypeId = spirit_petDB._act_card_id._key;
				this.lcID = spirit_petDB._id;
				this.idList.Enqueue(this.mTypeId);
			}
		}
	}

	private void Update()
	{
		// Frame deltas add up so the body runs once per second; subtracting 1 instead of zeroing
		// keeps the leftover time, e.g. 1.03 becomes 0.03.
		this.time += Time.deltaTime;
		if (this.time >= 1f)
		{
			this.time -= 1f;
			if (this.idList.Count > 0 && !this.isPlay)
			{
				this.isPlay = true;
				// StartCoroutine runs ShowObj up to its first yield at once, so ShowingTime is
				// already 10 below and drops to 9 on this same tick. The label then counts 9 down
				// to 1, and the tip hides on the ninth tick after this one.
				base.StartCoroutine(this.ShowObj(this.idList.Dequeue()));
			}
			if (this.ShowingTime > 0)
			{
				this.ShowingTime--;
				if (this.ShowingTime > 0)
				{
					this.SetButton();
				}
				else
				{
					this.HideObj();
				}
			}
		}
	}

	private void SetButton()
	{
		// The suffix is added only while seconds remain, e.g. ShowingTime 3 appends (3) to the tip
		// text.
		string text = Global.GetTip("F_look", new object[0]);
		if (this.ShowingTime > 0)
		{
			text = text + "(" + this.ShowingTime.ToString() + ")";
		}
		this.ButtonFont.text = text;
	}

	private void HideObj()
	{
		// Zeroing ShowingTime stops the Update countdown when Close hides the tip early; clearing
		// isPlay lets the next queued id start.
		this.ShowingTime = 0;
		this.PlayTweenScale(false);
		this.isPlay = false;
	}

	private IEnumerator ShowObj(int id)
	{
		GameObjectExpand.AFShow(this.mObj.gameObject);
		this.ShowingTime = 10;
		// The entry found for id supplies the icon path, the quality-coloured name and the quality
		// effect.
		InterMsg.InterItemDef interItemDef = InterClient.mItemDesp2[id];
		string path = AssetsManager.data_GoodIconPath + interItemDef._DB._icon_id.ToString();
		// [-] closes the colour opened by the quality colour prefix.
		this.mName.text = EquipUtil.GetEffectLabelColor(interItemDef._DB._quality) + interItemDef._DB._name + "[-]";
		this.ButtonFont.text = Global.GetTip("F_look", new object[0]);
		this.BGLabel.text = Global.GetTip("LCE_T_D_11422", new object[0]);
		EquipUtil.AddItemEffect(this.mQua, interItemDef._DB._quality, 68);
		UITextureParam param = new UITextureParam(this.mIcon.gameObject);
		param.texturePath = path;
		param.texture = this.mIcon;
		UITextureManager.Instance.LoadTexture(param, true);
		this.mIcon.SetDimensions(62, 62);
		yield return 0.5f;
		this.PlayTweenScale(true);
		yield break;
	}

	private void PlayTweenScale(bool up = true)
	{
		try
		{
			// The scale-down branch tweens to this zero vector and shrinks mObj away; the scale-up
			// branch replaces it with a target position.
			Vector3 to = Vector3.zero;
			string methodName = "DressEquipTip_ScaleDown";
			if (up)
			{
				to = new Vector3(-279f, 405f);
				methodName = "DressEquipTip_ScaleUp";
				// Scale is set back to one because the last hide left it at zero.
				this.mObj.localScale = Vector3.one;
				TweenPosition tweenPosition = TweenPosition.Begin(this.mObj.gameObject, 0.2f, to);
				tweenPosition.style = UITweener.Style.Once;
				// EventDelegate finds the callback by its name string, so DressEquipTip_ScaleUp
				// and DressEquipTip_ScaleDown must keep these exact names.
				EventDelegate item = new EventDelegate(this, methodName);
				EventDelegate.Add(tweenPosition.onFinished, item);
			}
			else
			{
				methodName = "DressEquipTip_ScaleDown";
				TweenScale tweenScale = TweenScale.Begin(this.mObj.gameObject, this.AnimDura, to);
				tweenScale.style = UITweener.Style.Once;
				EventDelegate item2 = new EventDelegate(this, methodName);
				EventDelegate.Add(tweenScale.onFinished, item2);
			}
		}
		catch
		{
		}
	}

	public void DressEquipTip_ScaleUp()
	{
		// Runs when the slide-in tween ends; the item then shakes twice, five seconds apart.
		this.DestroyTween();
		base.StartCoroutine(this.PlayDoShake());
	}

	public void DressEquipTip_ScaleDown()
	{
		this.DestroyTween();
		this.mObj.localScale = Vector3.zero;
		// Parks mObj at zero scale at this position, where the next slide-in tween starts.
		this.mObj.localPosition = new Vector3(110f, 405f);
		GameObjectExpand.AFHide(this.mObj.gameObject);
		this.ClearItem();
	}

	private void DestroyTween()
	{
		try
		{
			// Only the TweenScale component is removed; any exception is swallowed.
			UnityEngine.Object.Destroy(this.mObj.GetComponent<TweenScale>());
		}
		catch
		{
		}
	}

	private IEnumerator PlayDoShake()
	{
		Global.DoShake(this.item.gameObject);
		yield return new WaitForSeconds(5f);
		Global.DoShake(this.item.gameObject);
		yield break;
	}

	private void ClearItem()
	{
		try
		{
			this.BGLabel.text = "";
			this.mQua.spriteName = "wupink_0";
			UITextureManager.Instance.ClearTexture(this.mIcon);
			GameObjectExpand.AFHide(this.TipArrow);
			GameObjectExpand.AFHide(this.NumObj);
			this.NumLabel.text = "";
			GameObjectExpand.AFHide(this.LevelObj);
			this.LevelLabel.text = "";
			this.mName.text = "";
			this.ButtonFont.text = "";
		}
		catch
		{
		}
	}

	public void ClickItem()
	{
		try
		{
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			// The tips view gets the item id under the key typeid.
			dictionary.Add("typeid", this.mTypeId);
			MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dictionary, true);
		}
		catch
		{
		}
	}

	public void Close()
	{
		Global.CloseButtonSound();
		this.HideObj();
	}

	public void ClickShowLog()
	{
		SystemOpenUtil.OpenPanel(1175, this.lcID, false, null, 0);
	}

	/// <summary>
	/// Root of the tip; it is shown, tweened in position and scale, then hidden.
	/// </summary>
	public Transform mObj;

	public Transform bgParent;

	public UILabel BGLabel;

	public UISprite mQua;

	public UITexture mIcon;

	public GameObject TipArrow;

	public GameObject NumObj;

	public UILabel NumLabel;

	public GameObject LevelObj;

	public UILabel LevelLabel;

	public UILabel mName;

	public UILabel ButtonFont;

	private Queue<int> idList = new Queue<int>();

	public GameObject item;

	/// <summary>
	/// Seconds left before auto-hide; 0 means no countdown is running.
	/// </summary>
	private int ShowingTime;

	/// <summary>
	/// True from the start of ShowObj until HideObj, so the next queued id waits.
	/// </summary>
	private bool isPlay;

	private int mTypeId;

	private int lcID;

	/// <summary>
	/// Seconds gathered toward Update's next once-per-second tick.
	/// </summary>
	private float time;

	/// <summary>
	/// Length in seconds of the scale-down hide tween.
	/// </summary>
	private float AnimDura = 0.1f;
}
