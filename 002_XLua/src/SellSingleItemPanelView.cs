/*
 * Panel for selling (decomposing) one stack from the main character's items, which are looked up
 * by position. Init finds the item, fills the labels, reads the currency icon and unit price from
 * the item's _decompose text, and sets the count through CheckPrice, which keeps sellNum and the
 * total label in step. The count then changes through the reduce, add and max buttons or through
 * the keyboard's CompleteEnter message. An item-change message re-runs Init, or closes the panel
 * when the stack changes under it. SellClick sends the decompose request with the position, type
 * and count, then closes through MaskClick, the exit that every close path uses.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class SellSingleItemPanelView : CustomBehavior
{
	public UITexture singlePrice_tex;

	public UITexture totalPrice_tex;

	public GameObject sell_go;

	public Transform item_tf;

	public UILabel itemName_lbl;

	public UILabel itemType_lbl;

	public UILabel needLevel_lbl;

	public UILabel hasNum_lbl;

	public UILabel hasBind_lbl;

	public UILabel singlePrice_lbl;

	public UISprite singlePrice_spr;

	public UILabel totalPrice_lbl;

	public UISprite totalPrice_spr;

	public GameObject reduceNum_go;

	public UILabel sellNum_lbl;

	public GameObject selectNum_go;

	public GameObject addNum_go;

	public GameObject maxNum_go;

	public GameObject maskClick_go;

	/// <summary>
	/// The item being sold; it is set only in Init and stays null until Init finds the item.
	/// </summary>
	private InterMsg.InterItem sellIt;

	/// <summary>
	/// The chosen count persists across Init calls: a refresh keeps it when 0 &lt; sellNum &lt;
	/// stack size, and otherwise sets it to the stack size.
	/// </summary>
	private int sellNum;

	/// <summary>
	/// Unit price parsed from _decompose; it keeps its previous value (0 at first) when that text
	/// has no ';'.
	/// </summary>
	private int singlePrice;

	private PubItemView itemView;

	/// <summary>
	/// Type id recorded at Init; Process_Item_Change compares it to tell a changed stack from a
	/// different item now at the same position.
	/// </summary>
	private int curTypeId;

	/// <summary>
	/// Static slots are null unless set from outside this class; a non-null one replaces the body
	/// of the matching method.
	/// </summary>
	private static __XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_AddListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

	private static __XLua_Gen_Delegate5 __Hotfix0_Init;

	private static __XLua_Gen_Delegate0 __Hotfix0_ErrorClose;

	private static __XLua_Gen_Delegate5 __Hotfix0_CompleteEnter;

	private static __XLua_Gen_Delegate5 __Hotfix0_MaxInputAlert;

	private static __XLua_Gen_Delegate4 __Hotfix0_CheckPrice;

	private static __XLua_Gen_Delegate5 __Hotfix0_Process_Item_Change;

	private static __XLua_Gen_Delegate5 __Hotfix0_SellClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_ReduceNumClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_SelectNumClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_AddNumClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_MaxNumClick;

	private static __XLua_Gen_Delegate5 __Hotfix0_MaskClick;

	private static __XLua_Gen_Delegate0 __Hotfix0_PlaySound;

	private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	private void AddUIListeners()
	{
		__XLua_Gen_Delegate0 __Hotfix0_AddUIListeners = SellSingleItemPanelView.__Hotfix0_AddUIListeners;
		if (__Hotfix0_AddUIListeners != null)
		{
			__Hotfix0_AddUIListeners.Invoke(this);
		}
		else
		{
			// onClick is assigned rather than added, replacing any handler the widget already had.
			UIEventListener.Get(sell_go).onClick = SellClick;
			UIEventListener.Get(reduceNum_go).onClick = ReduceNumClick;
			UIEventListener.Get(selectNum_go).onClick = SelectNumClick;
			UIEventListener.Get(addNum_go).onClick = AddNumClick;
			UIEventListener.Get(maxNum_go).onClick = MaxNumClick;
			UIEventListener.Get(maskClick_go).onClick = MaskClick;
		}
	}

	private void AddListeners()
	{
		__XLua_Gen_Delegate0 __Hotfix0_AddListeners = SellSingleItemPanelView.__Hotfix0_AddListeners;
		if (__Hotfix0_AddListeners != null)
		{
			__Hotfix0_AddListeners.Invoke(this);
		}
		else
		{
			// RemoveListeners, called from OnDestroy, unregisters these same three handlers,
			// pairing each registration made here.
			MsgDispatch.AddListener("Numkeyboard_CompleteEnter", CompleteEnter);
			MsgDispatch.AddListener("Numkeyboard_MaxInputAlert", MaxInputAlert);
			MsgDispatch.AddListener(1000003, Process_Item_Change);
		}
	}

	private void RemoveListeners()
	{
		__XLua_Gen_Delegate0 __Hotfix0_RemoveListeners = SellSingleItemPanelView.__Hotfix0_RemoveListeners;
		if (__Hotfix0_RemoveListeners != null)
		{
			__Hotfix0_RemoveListeners.Invoke(this);
		}
		else
		{
			MsgDispatch.RemoveListener("Numkeyboard_CompleteEnter", CompleteEnter);
			MsgDispatch.RemoveListener("Numkeyboard_MaxInputAlert", MaxInputAlert);
			MsgDispatch.RemoveListener(1000003, Process_Item_Change);
		}
	}

	private void Awake()
	{
		__XLua_Gen_Delegate0 __Hotfix0_Awake = SellSingleItemPanelView.__Hotfix0_Awake;
		if (__Hotfix0_Awake != null)
		{
			__Hotfix0_Awake.Invoke(this);
		}
		else
		{
			AddUIListeners();
			AddListeners();
		}
	}

	private void OnDestroy()
	{
		__XLua_Gen_Delegate0 __Hotfix0_OnDestroy = SellSingleItemPanelView.__Hotfix0_OnDestroy;
		if (__Hotfix0_OnDestroy != null)
		{
			__Hotfix0_OnDestroy.Invoke(this);
		}
		else
		{
			RemoveListeners();
		}
	}

	public override void Init(object param)
	{
		__XLua_Gen_Delegate5 __Hotfix0_Init = SellSingleItemPanelView.__Hotfix0_Init;
		if (__Hotfix0_Init != null)
		{
			__Hotfix0_Init.Invoke(this, param);
			return;
		}
		// A null param leaves the panel untouched; a param that is not a boxed int makes the cast
		// throw.
		if (param == null)
		{
			return;
		}
		int num = (int)param;
		if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(num))
		{
			sellIt = (InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[num];
			// A stack count of zero is handled the same way as a missing item.
			if (sellIt.mZipNum == 0)
			{
				ErrorClose();
				return;
			}
			curTypeId = sellIt.mTypeID;
			UtilItemParam utilItemParam = new UtilItemParam();
			utilItemParam.mTypeID = sellIt.mTypeID;
			utilItemParam.mZipNum = 0L;
			utilItemParam.mParent = item_tf;
			// The icon view is created once and rebuilt in place on later Init calls, so refreshes
			// add no second icon under item_tf.
			if (itemView == null)
			{
				itemView = Global.uiMsgReceive.CreatPubItem(utilItemParam);
			}
			else
			{
				itemView.Create(utilItemParam);
			}
			itemType_lbl.text = sellIt._DB._type_desp;
			itemName_lbl.text = StringHelper.BuildString(ColorFormatHelper.GetHexColorByQuality(sellIt._DB._quality, false, true), sellIt._DB._name);
			hasNum_lbl.text = Global.GetTip("P&S_S_I_P&3", sellIt.mZipNum);
			needLevel_lbl.text = Global.GetTip("P&S_S_I_P&2", sellIt._DB._need_level);
			hasBind_lbl.gameObject.SetActive(InterMsg.InterItemDef.CheckItemFlag(sellIt.mItemFlags, InterMsg.InterItemDef.ItemFlag.Bind));
			// _decompose is read as "icon;price": for example, "X;5" gives the icon name "X" and
			// singlePrice 5. With no ';', the price widgets and singlePrice are left as they were.
			string[] array = sellIt._DB._decompose.Split(';');
			if (array.Length > 1)
			{
				string text = array[0];
				singlePrice = StringExpand.AFToInt(array[1]);
				// An icon name found in the sprite atlas uses the sprites. Otherwise both textures
				// are shown and the image is loaded from the goods icon path into singlePrice_tex,
				// and loadDoneAction copies it to totalPrice_tex once it arrives.
				if (singlePrice_spr.atlas.GetSprite(text) != null)
				{
					singlePrice_spr.gameObject.AFShow();
					totalPrice_spr.gameObject.AFShow();
					singlePrice_spr.spriteName = text;
					totalPrice_spr.spriteName = text;
					singlePrice_tex.gameObject.AFHide();
					totalPrice_tex.gameObject.AFHide();
				}
				else
				{
					singlePrice_spr.gameObject.AFHide();
					totalPrice_spr.gameObject.AFHide();
					singlePrice_tex.gameObject.AFShow();
					totalPrice_tex.gameObject.AFShow();
					UITextureParam uITextureParam = new UITextureParam(singlePrice_tex.gameObject);
					uITextureParam.texture = singlePrice_tex;
					uITextureParam.texturePath = AssetsManager.data_GoodIconPath + text;
					uITextureParam.loadDoneAction = delegate(Texture texture, UITextureParam load_param)
					{
						totalPrice_tex.mainTexture = texture;
					};
					UITextureManager.Instance.LoadTexture(uITextureParam);
				}
				// The label shows the raw text after ';', while the total uses the parsed
				// singlePrice.
				singlePrice_lbl.text = array[1];
			}
			// Example with a stack of 10: a sellNum of 4 stays 4 on refresh, while a sellNum of 0
			// (first open) or 12 becomes 10.
			if (sellNum > 0 && sellNum < sellIt.mZipNum)
			{
				CheckPrice(sellNum);
			}
			else
			{
				CheckPrice(sellIt.mZipNum);
			}
		}
		else
		{
			ErrorClose();
		}
	}

	private void ErrorClose()
	{
		__XLua_Gen_Delegate0 __Hotfix0_ErrorClose = SellSingleItemPanelView.__Hotfix0_ErrorClose;
		if (__Hotfix0_ErrorClose != null)
		{
			__Hotfix0_ErrorClose.Invoke(this);
		}
		else
		{
			// Alerts, then closes the panel through MaskClick, the same exit a completed sale
			// takes.
			Global.Alert(Global.GetTip("P&S_S_I_P&9"));
			MaskClick(null);
		}
	}

	private void CompleteEnter(object param)
	{
		__XLua_Gen_Delegate5 __Hotfix0_CompleteEnter = SellSingleItemPanelView.__Hotfix0_CompleteEnter;
		if (__Hotfix0_CompleteEnter != null)
		{
			__Hotfix0_CompleteEnter.Invoke(this, param);
		}
		else
		{
			// Only positive counts are applied, and nothing here checks an upper limit; the stack
			// size is passed to the keyboard as "max" only in SelectNumClick.
			int num = (int)param;
			if (num > 0)
			{
				CheckPrice(num);
			}
		}
	}

	private void MaxInputAlert(object param)
	{
		__XLua_Gen_Delegate5 __Hotfix0_MaxInputAlert = SellSingleItemPanelView.__Hotfix0_MaxInputAlert;
		if (__Hotfix0_MaxInputAlert != null)
		{
			__Hotfix0_MaxInputAlert.Invoke(this, param);
		}
		else
		{
			Global.Alert(Global.GetTip("P&S_S_I_P&8"));
		}
	}

	private void CheckPrice(int num)
	{
		__XLua_Gen_Delegate4 __Hotfix0_CheckPrice = SellSingleItemPanelView.__Hotfix0_CheckPrice;
		if (__Hotfix0_CheckPrice != null)
		{
			__Hotfix0_CheckPrice.Invoke(this, num);
			return;
		}
		// Every count change goes through here, so sellNum, its label and the total stay in step:
		// 3 items at singlePrice 5 show a count of 3 and a total of 15.
		sellNum = num;
		sellNum_lbl.text = sellNum.ToString();
		totalPrice_lbl.text = (sellNum * singlePrice).ToString();
	}

	private void Process_Item_Change(object param)
	{
		__XLua_Gen_Delegate5 __Hotfix0_Process_Item_Change = SellSingleItemPanelView.__Hotfix0_Process_Item_Change;
		if (__Hotfix0_Process_Item_Change != null)
		{
			__Hotfix0_Process_Item_Change.Invoke(this, param);
			return;
		}
		// Any exception in this body, such as a missing key or a param of another type, is caught
		// and ignored, and the panel stays as it was.
		try
		{
			Dictionary<string, int> dictionary = (Dictionary<string, int>)param;
			// Messages with clientmsg 1 are ignored, as are changes at another position and
			// changes that arrive before any item is loaded.
			if (dictionary["clientmsg"] == 1)
			{
				return;
			}
			int num = dictionary["position"];
			if (sellIt == null || sellIt.mPosition != num)
			{
				return;
			}
			// If the item was removed or emptied, the panel closes with an error. If a different
			// type now sits at the position, a separate alert is shown and the panel closes. If it
			// is the same type, Init refreshes the labels and clamps sellNum to the new stack.
			if (Global.mInterClient.mMainCharacter.mItems.ContainsKey(num))
			{
				InterMsg.InterItem interItem = (InterMsg.InterItem)Global.mInterClient.mMainCharacter.mItems[num];
				if (interItem.mZipNum != 0)
				{
					if (interItem.mTypeID != curTypeId)
					{
						Global.Alert(Global.GetTip("P&S_S_I_P&10"));
						MaskClick(null);
					}
					else
					{
						Init(num);
					}
				}
				else
				{
					ErrorClose();
				}
			}
			else
			{
				ErrorClose();
			}
		}
		catch
		{
		}
	}

	public void SellClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __Hotfix0_SellClick = SellSingleItemPanelView.__Hotfix0_SellClick;
		if (__Hotfix0_SellClick != null)
		{
			__Hotfix0_SellClick.Invoke(this, go);
		}
		else
		{
			// The stack is re-checked before sending, because it may have been emptied after the
			// panel opened.
			if (sellIt == null || sellIt.mZipNum == 0)
			{
				ErrorClose();
				return;
			}
			// The request uses the position, type and sellNum as they stand, and the panel closes
			// at once without waiting for a reply.
			Global.mInterClient.DecomposeEquip(sellIt.mPosition, sellIt.mTypeID, sellNum);
			MaskClick(null);
		}
	}

	public void ReduceNumClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __Hotfix0_ReduceNumClick = SellSingleItemPanelView.__Hotfix0_ReduceNumClick;
		if (__Hotfix0_ReduceNumClick != null)
		{
			__Hotfix0_ReduceNumClick.Invoke(this, go);
			return;
		}
		// The count never drops below 1 here: 2 becomes 1, and at 1 the click does nothing.
		if (sellNum <= 1)
		{
			return;
		}
		sellNum--;
		CheckPrice(sellNum);
	}

	public void SelectNumClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __Hotfix0_SelectNumClick = SellSingleItemPanelView.__Hotfix0_SelectNumClick;
		if (__Hotfix0_SelectNumClick != null)
		{
			__Hotfix0_SelectNumClick.Invoke(this, go);
			return;
		}
		// Opens the number keyboard with the current count as default and the stack size as max,
		// positioned at the clicked widget. CompleteEnter, registered on
		// "Numkeyboard_CompleteEnter", applies an entered value.
		Dictionary<string, object> dictionary = new Dictionary<string, object>();
		dictionary.Add("default", sellNum);
		dictionary.Add("max", sellIt.mZipNum);
		dictionary.Add("pos", go.transform.position);
		MsgDispatch.SendMsg(LocalMsgType.NUM_KEY_BOARD, dictionary);
	}

	public void AddNumClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __Hotfix0_AddNumClick = SellSingleItemPanelView.__Hotfix0_AddNumClick;
		if (__Hotfix0_AddNumClick != null)
		{
			__Hotfix0_AddNumClick.Invoke(this, go);
		}
		else
		{
			// The count stops at the stack size: with 5 in the stack, a count of 5 stays 5.
			if (sellNum >= sellIt.mZipNum)
			{
				return;
			}
			sellNum++;
			CheckPrice(sellNum);
		}
	}

	public void MaxNumClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __Hotfix0_MaxNumClick = SellSingleItemPanelView.__Hotfix0_MaxNumClick;
		if (__Hotfix0_MaxNumClick != null)
		{
			__Hotfix0_MaxNumClick.Invoke(this, go);
		}
		else if (sellIt != null)
		{
			CheckPrice(sellIt.mZipNum);
		}
	}

	public void MaskClick(GameObject go)
	{
		__XLua_Gen_Delegate5 __Hotfix0_MaskClick = SellSingleItemPanelView.__Hotfix0_MaskClick;
		if (__Hotfix0_MaskClick != null)
		{
			__Hotfix0_MaskClick.Invoke(this, go);
		}
		else
		{
			// Closes the panel by its registered name; every exit in this class ends here.
			UIManager.GetInstance().Close("sellsingleitempanel");
		}
	}

	public void PlaySound()
	{
		__XLua_Gen_Delegate0 __Hotfix0_PlaySound = SellSingleItemPanelView.__Hotfix0_PlaySound;
		if (__Hotfix0_PlaySound != null)
		{
			__Hotfix0_PlaySound.Invoke(this);
		}
		else
		{
			Global.OpenCloseSound();
		}
	}

	public SellSingleItemPanelView()
	{
		__XLua_Gen_Delegate0 _c__Hotfix0_ctor = SellSingleItemPanelView._c__Hotfix0_ctor;
		if (_c__Hotfix0_ctor != null)
		{
			_c__Hotfix0_ctor.Invoke(this);
		}
	}
}
