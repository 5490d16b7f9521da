/*
 * A Unity view for raising the selected character's intimacy by giving gift items. SetMeiRenItem
 * stores the selection, and OnEnable builds gift widgets from that character's config string and
 * fills the level progress bar from Beauty_UpGradeDB rows. Gifts are spent by sending
 * C_S_AddIntimacy messages, either as one batch request (OnOneKeyGiveGift) or paced by a coroutine
 * (OneKeyGiveRoutine). A red point shows when the held gifts cover the experience still needed and
 * a next level exists; it is refreshed when message 1000003 arrives. Apart from the two private
 * coroutine bodies, each method first calls its static delegate field if that is set, in place of
 * its own body.
 */
using InterMsg;
using static GarteRel.StaticData;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class MeiRenPeiYangView : MonoBehaviour
{
	/// <summary>
	/// Only runs the replacement delegate if one is set; fields get their values from their
	/// initializers.
	/// </summary>
	public MeiRenPeiYangView()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView._c__Hotfix0_ctor;
		if (hotfix != null)
		{
			hotfix(this);
		}
	}

	/// <summary>
	/// Subscribes here and unsubscribes only in OnDestroy, so item-change messages are handled for
	/// the object's whole lifetime, even while it is disabled.
	/// </summary>
	private void Awake()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_Awake;
		if (hotfix != null)
		{
			hotfix(this);
		}
		else
		{
			if (this.Go_Effect != null)
			{
				GameObjectExpand.AFHide(this.Go_Effect);
			}
			this.AddListeners();
		}
	}

	/// <summary>
	/// Apart from the delegate check, this has no body.
	/// </summary>
	private void AddUIListeners()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_AddUIListeners;
		if (hotfix != null)
		{
			hotfix(this);
			return;
		}
	}

	private void AddListeners()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_AddListeners;
		if (hotfix != null)
		{
			hotfix(this);
		}
		else
		{
			// Message id 1000003 is routed to NotifyItemChange, which refreshes the red point.
			MsgDispatch.AddListener(1000003, new Action<object>(this.NotifyItemChange));
		}
	}

	private void RemoveListeners()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_RemoveListeners;
		if (hotfix != null)
		{
			hotfix(this);
		}
		else
		{
			MsgDispatch.RemoveListener(1000003, new Action<object>(this.NotifyItemChange));
		}
	}

	private void Start()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_Start;
		if (hotfix != null)
		{
			hotfix(this);
		}
		else
		{
			// Loads the effect under effect_tf at scale zero, so it stays invisible until
			// PlayEffect sets the scale to one; the load callback stores the instance in
			// Go_Effect.
			UIEffectParam uieffectParam = new UIEffectParam();
			uieffectParam.effectName = "meiren_peiyang_effect";
			uieffectParam.parentTf = this.effect_tf.transform;
			this.effect_tf.transform.localScale = Vector3.zero;
			uieffectParam.uiCenterSprite = this.effect_tf.GetComponent<UISprite>();
			uieffectParam.isUseShardedMat = false;
			uieffectParam.loadDoneAction = delegate(GameObject go)
			{
				this.Go_Effect = go;
			};
			UIEffectManager.Instance.LoadUIEffect(uieffectParam, SourceLoderType.EFECT);
		}
	}

	private void OnEnable()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_OnEnable;
		if (hotfix != null)
		{
			hotfix(this);
		}
		else
		{
			// Both calls read curSelectItemData.mData, so SetMeiRenItem must run before the view
			// is enabled, or a NullReferenceException is thrown.
			this.CreatLiWuItem();
			this.ChangeproValue();
		}
	}

	private void OnDisable()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_OnDisable;
		if (hotfix != null)
		{
			hotfix(this);
		}
		else
		{
			// Hides the effect by scaling its parent to zero rather than deactivating it.
			this.effect_tf.transform.localScale = Vector3.zero;
		}
	}

	private void OnDestroy()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_OnDestroy;
		if (hotfix != null)
		{
			hotfix(this);
		}
		else
		{
			this.RemoveListeners();
		}
	}

	public void CreatLiWuItem()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_CreatLiWuItem;
		if (hotfix != null)
		{
			hotfix(this);
			return;
		}
		// Old widgets are dropped from the list and their GameObjects destroyed before new ones
		// are created from the freshly parsed config.
		this.liwuLists.Clear();
		for (int i = 0; i < this.WupItemGrids.GetChildList().Count; i++)
		{
			UnityEngine.Object.Destroy(this.WupItemGrids.GetChildList()[i].gameObject);
		}
		// Example: "101;5|102;10" yields LiWuNames [101,102] and LiWuValues [5,10]; entry j pairs
		// LiWuNames[j] with LiWuValues[j].
		string str = this.curSelectItemData.mData._beautyDb._expItemAddExp;
		this.SplitLiwuStr(str);
		for (int j = 0; j < this.LiWuNames.Count; j++)
		{
			LiWuItemDataView liWuItemDataView = Global.AddWidget<LiWuItemDataView>(this.WupItemGrids.transform, this.LiWuItemPre);
			string name = this.LiWuNames[j].ToString();
			int num = this.LiWuValues[j];
			liWuItemDataView.Init(name, num, this, this.curSelectItemData);
			this.liwuLists.Add(liWuItemDataView);
		}
		// Scrolling is enabled only for seven or more widgets.
		if (this.liwuLists.Count <= 6)
		{
			this.scrollView.enabled = false;
		}
		else
		{
			this.scrollView.enabled = true;
		}
		this.WupItemGrids.Reposition();
		// Runs after the widgets exist, because IsShowRed sums their LiWuNum values.
		this.IsShowRed();
	}

	/// <summary>
	/// Three cases: effect already loaded, so scale it to one and replay it; not loaded and
	/// effect_tf has at most one child, so load it again; otherwise nothing happens.
	/// </summary>
	public void PlayEffect()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_PlayEffect;
		if (hotfix != null)
		{
			hotfix(this);
		}
		else if (this.Go_Effect != null)
		{
			this.effect_tf.transform.localScale = Vector3.one;
			GameObjectExpand.AFHideShow(this.Go_Effect);
		}
		else if (this.effect_tf.transform.childCount <= 1)
		{
			UIEffectParam uieffectParam = new UIEffectParam();
			uieffectParam.effectName = "meiren_peiyang_effect";
			uieffectParam.parentTf = this.effect_tf.transform;
			this.effect_tf.transform.localScale = Vector3.one;
			uieffectParam.uiCenterSprite = this.effect_tf.GetComponent<UISprite>();
			uieffectParam.isUseShardedMat = false;
			uieffectParam.loadDoneAction = delegate(GameObject go)
			{
				this.Go_Effect = go;
			};
			UIEffectManager.Instance.LoadUIEffect(uieffectParam, SourceLoderType.EFECT);
		}
	}

	/// <summary>
	/// Splits on '|' into groups and each group on ';'. Even positions go to LiWuNames and odd
	/// positions to LiWuValues. int.Parse throws FormatException on an empty or non-numeric token,
	/// so an empty string or a trailing '|' fails. Each group must hold complete pairs, because
	/// CreatLiWuItem reads LiWuValues at every index of LiWuNames.
	/// </summary>
	public void SplitLiwuStr(string str)
	{
		__XLua_Gen_Delegate5 hotfix = MeiRenPeiYangView.__Hotfix0_SplitLiwuStr;
		if (hotfix != null)
		{
			hotfix(this, str);
		}
		else
		{
			this.LiWuNames.Clear();
			this.LiWuValues.Clear();
			foreach (string text in str.Split(new char[]
			{
				'|'
			}))
			{
				string[] array = text.Split(new char[]
				{
					';'
				});
				for (int j = 0; j < array.Length; j++)
				{
					if (j % 2 == 0)
					{
						this.LiWuNames.Add(int.Parse(array[j]));
					}
					else
					{
						this.LiWuValues.Add(int.Parse(array[j]));
					}
				}
			}
		}
	}

	/// <summary>
	/// Example: t_exp 30 and a need of 120 give fillAmount 0.25 and the label "30/120". If no row
	/// matches, the divisor is 0 and the float division gives infinity, or NaN for 0/0, instead of
	/// throwing.
	/// </summary>
	public void ChangeproValue()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_ChangeproValue;
		if (hotfix != null)
		{
			hotfix(this);
		}
		else
		{
			int t_exp = this.curSelectItemData.mData.t_exp;
			int meiRenLevelExp = this.GetMeiRenLevelExp(this.curSelectItemData.mData.t_id, this.curSelectItemData.mData.t_lv);
			this.label_InitMacyLv.text = this.curSelectItemData.mData.t_lv.ToString();
			this.proValue_spr.fillAmount = (float)t_exp / (float)meiRenLevelExp;
			this.qinMiExpValue_lbl.text = t_exp + "/" + meiRenLevelExp;
		}
	}

	/// <summary>
	/// Returns only an enumerator; the caller must start it with StartCoroutine for the bar to
	/// animate.
	/// </summary>
	public IEnumerator PlayExpChange(int nowEx, int target, int maxValue)
	{
		__XLua_Gen_Delegate565 hotfix = MeiRenPeiYangView.__Hotfix0_PlayExpChange;
		if (hotfix != null)
		{
			return hotfix(this, nowEx, target, maxValue);
		}
		return this.PlayExpChangeRoutine(nowEx, target, maxValue);
	}

	private IEnumerator PlayExpChangeRoutine(int nowEx, int target, int maxValue)
	{
		// The step is target/15, clamped to at least 1, so the bar reaches target in about 15
		// frames. For example, target 300 gives step 20, while target 10 gives step 1 and 10
		// frames from 0. If nowEx is already at or above target, the loop is skipped and only the
		// final values below are written.
		float curExp = nowEx;
		float step = target / 15f;
		if (step < 1f)
		{
			step = 1f;
		}
		while (curExp < target)
		{
			curExp += step;
			if (curExp > target)
			{
				curExp = target;
			}
			this.proValue_spr.fillAmount = curExp / maxValue;
			this.qinMiExpValue_lbl.text = curExp + "/" + maxValue;
			// Yielding a plain value waits exactly one frame.
			yield return 1;
		}
		this.proValue_spr.fillAmount = curExp / maxValue;
		this.qinMiExpValue_lbl.text = curExp + "/" + maxValue;
		// Records the current server experience as the value already shown.
		this.curSelectItemData.ChangeExpValue = this.curSelectItemData.mData.t_exp;
	}

	/// <summary>
	/// Linear scan over every upgrade row. It returns the first _need_exp whose _belong and _level
	/// match, or 0 if none does.
	/// </summary>
	public int GetMeiRenLevelExp(int _id, int _lv)
	{
		__XLua_Gen_Delegate470 hotfix = MeiRenPeiYangView.__Hotfix0_GetMeiRenLevelExp;
		if (hotfix != null)
		{
			return hotfix(this, _id, _lv);
		}
		foreach (Beauty_UpGradeDB beauty_UpGradeDB in JsonDB.Beauty_UpGradeDBDict.Values)
		{
			if (beauty_UpGradeDB._belong == _id && beauty_UpGradeDB._level == _lv)
			{
				return beauty_UpGradeDB._need_exp;
			}
		}
		return 0;
	}

	/// <summary>
	/// Example: exp 80 of 100 with two gifts worth 15 each gives 30, which is at least the 20 still
	/// needed, so the red point shows if a level+1 row exists. At max level the point is hidden and
	/// the alert fires on every call, including each OnEnable through CreatLiWuItem.
	/// </summary>
	public void IsShowRed()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_IsShowRed;
		if (hotfix != null)
		{
			hotfix(this);
		}
		else
		{
			int t_exp = this.curSelectItemData.mData.t_exp;
			int meiRenLevelExp = this.GetMeiRenLevelExp(this.curSelectItemData.mData.t_id, this.curSelectItemData.mData.t_lv);
			int num = 0;
			Beauty_UpGradeDB meiRenLvBuyBeautyUpDB = this.GetMeiRenLvBuyBeautyUpDB(this.curSelectItemData.mData.t_id, this.curSelectItemData.mData.t_lv + 1);
			for (int i = 0; i < this.liwuLists.Count; i++)
			{
				num += this.liwuLists[i].LiWuNum * this.liwuLists[i].addIntimacyvalue;
			}
			if (num >= meiRenLevelExp - t_exp && meiRenLvBuyBeautyUpDB != null)
			{
				GameObjectExpand.AFShow(this.redPoint_spr);
			}
			else
			{
				GameObjectExpand.AFHide(this.redPoint_spr);
			}
			if (meiRenLvBuyBeautyUpDB == null)
			{
				Global.Alert(Global.GetTip("TIP_GODSKILL_MAXLEVEL", Array.Empty<object>()), false, Array.Empty<object>());
			}
		}
	}

	/// <summary>
	/// Same test as IsShowRed, but gift counts come from the bag via GetItemNumInBag rather than
	/// the widgets' LiWuNum. It ignores param, does nothing without a selection and never shows an
	/// alert.
	/// </summary>
	private void NotifyItemChange(object param)
	{
		__XLua_Gen_Delegate5 hotfix = MeiRenPeiYangView.__Hotfix0_NotifyItemChange;
		if (hotfix != null)
		{
			hotfix(this, param);
		}
		else if (this.curSelectItemData != null)
		{
			int t_exp = this.curSelectItemData.mData.t_exp;
			int meiRenLevelExp = this.GetMeiRenLevelExp(this.curSelectItemData.mData.t_id, this.curSelectItemData.mData.t_lv);
			int num = 0;
			Beauty_UpGradeDB meiRenLvBuyBeautyUpDB = this.GetMeiRenLvBuyBeautyUpDB(this.curSelectItemData.mData.t_id, this.curSelectItemData.mData.t_lv + 1);
			for (int i = 0; i < this.liwuLists.Count; i++)
			{
				num += this.liwuLists[i].addIntimacyvalue * InterItemDef.GetItemNumInBag(this.liwuLists[i].WuPid);
			}
			if (num >= meiRenLevelExp - t_exp && meiRenLvBuyBeautyUpDB != null)
			{
				GameObjectExpand.AFShow(this.redPoint_spr);
			}
			else
			{
				GameObjectExpand.AFHide(this.redPoint_spr);
			}
		}
	}

	/// <summary>
	/// Returns the matching row or null; callers pass t_lv + 1 and treat null as max level reached.
	/// </summary>
	public Beauty_UpGradeDB GetMeiRenLvBuyBeautyUpDB(int id, int lv)
	{
		__XLua_Gen_Delegate564 hotfix = MeiRenPeiYangView.__Hotfix0_GetMeiRenLvBuyBeautyUpDB;
		if (hotfix != null)
		{
			return hotfix(this, id, lv);
		}
		foreach (Beauty_UpGradeDB beauty_UpGradeDB in JsonDB.Beauty_UpGradeDBDict.Values)
		{
			if (id == beauty_UpGradeDB._belong && lv == beauty_UpGradeDB._level)
			{
				return beauty_UpGradeDB;
			}
		}
		return null;
	}

	public IEnumerator OneKeyGiveRealize()
	{
		__XLua_Gen_Delegate11 hotfix = MeiRenPeiYangView.__Hotfix0_OneKeyGiveRealize;
		if (hotfix != null)
		{
			return hotfix(this);
		}
		return this.OneKeyGiveRoutine();
	}

	/// <summary>
	/// Reads counts and experience once at the start; later decisions use only the local needExp,
	/// not server replies.
	/// </summary>
	private IEnumerator OneKeyGiveRoutine()
	{
		int t_exp = this.curSelectItemData.mData.t_exp;
		int meiRenLevelExp = this.GetMeiRenLevelExp(this.curSelectItemData.mData.t_id, this.curSelectItemData.mData.t_lv);
		int totalExp = 0;
		for (int i = 0; i < this.liwuLists.Count; i++)
		{
			if (this.liwuLists[i].LiWuNum > 0)
			{
				totalExp += this.liwuLists[i].LiWuNum * this.liwuLists[i].addIntimacyvalue;
			}
		}
		// If all held gifts together do not exceed the remaining experience, sends one all-send
		// message per stocked gift type, pausing between them, then ends.
		if (totalExp <= meiRenLevelExp - t_exp)
		{
			for (int j = 0; j < this.liwuLists.Count; j++)
			{
				if (this.liwuLists[j].LiWuNum > 0)
				{
					BeautySystem.C_S_AddIntimacy allMsg = new BeautySystem.C_S_AddIntimacy();
					allMsg.nBeautyId = this.curSelectItemData.mData.t_id;
					allMsg.bSelectAllSend = true;
					allMsg.nItemId = this.liwuLists[j].WuPid;
					Global.SendLuaMsg<BeautySystem.C_S_AddIntimacy>("BeautySystem", 102, allMsg);
					yield return WaitForSecondsCache.WaitForSeconds_001;
				}
			}
			yield break;
		}
		// Otherwise the gifts would overshoot, so single-item messages are sent until needExp
		// reaches zero.
		int loopCount = 0;
		int needExp = meiRenLevelExp - this.curSelectItemData.mData.t_exp;
		for (int k = 0; k < this.liwuLists.Count; k++)
		{
			// The whole stack fits in the remaining need: send its items one by one, stopping
			// early once needExp drops to zero or below.
			if (needExp >= this.liwuLists[k].LiWuNum * this.liwuLists[k].addIntimacyvalue && this.liwuLists[k].LiWuNum > 0)
			{
				for (int n = 0; n < this.liwuLists[k].LiWuNum; n++)
				{
					BeautySystem.C_S_AddIntimacy oneMsg = new BeautySystem.C_S_AddIntimacy();
					oneMsg.nBeautyId = this.curSelectItemData.mData.t_id;
					oneMsg.bSelectAllSend = false;
					oneMsg.nItemId = this.liwuLists[k].WuPid;
					Global.SendLuaMsg<BeautySystem.C_S_AddIntimacy>("BeautySystem", 102, oneMsg);
					yield return WaitForSecondsCache.WaitForSeconds_001;
					needExp -= this.liwuLists[k].addIntimacyvalue;
					if (needExp <= 0)
					{
						break;
					}
				}
			}
			else if (needExp > 0 && this.liwuLists[k].LiWuNum > 0)
			{
				// The stack exceeds the need: for example, needExp 50 with value 20 gives 50/20+1
				// = 3 messages, 60 experience. A value of 0 throws DivideByZeroException here.
				int sendCount = needExp / this.liwuLists[k].addIntimacyvalue + 1;
				for (int m = 0; m < sendCount; m++)
				{
					BeautySystem.C_S_AddIntimacy partMsg = new BeautySystem.C_S_AddIntimacy();
					partMsg.nBeautyId = this.curSelectItemData.mData.t_id;
					partMsg.bSelectAllSend = false;
					partMsg.nItemId = this.liwuLists[k].WuPid;
					Global.SendLuaMsg<BeautySystem.C_S_AddIntimacy>("BeautySystem", 102, partMsg);
					yield return WaitForSecondsCache.WaitForSeconds_001;
					needExp -= this.liwuLists[k].addIntimacyvalue;
				}
			}
			// These yields only wait a frame and do not end the loop. Once needExp is at most
			// zero, neither branch above matches for a stocked type with a positive value, so
			// later types send nothing.
			if (needExp <= 0)
			{
				yield return null;
			}
			loopCount++;
			if (loopCount >= 1000)
			{
				yield return null;
			}
		}
	}

	/// <summary>
	/// Apart from the delegate check, this has no body.
	/// </summary>
	public void VoidFun()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_VoidFun;
		if (hotfix != null)
		{
			hotfix(this);
			return;
		}
	}

	/// <summary>
	/// Sends at most one all-send message, with no item id, as soon as any widget holds stock. With
	/// no stock anywhere it shows NoItem_tips instead.
	/// </summary>
	public void OnOneKeyGiveGift()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_OnOneKeyGiveGift;
		if (hotfix != null)
		{
			hotfix(this);
		}
		else if (this.GetMeiRenLvBuyBeautyUpDB(this.curSelectItemData.mData.t_id, this.curSelectItemData.mData.t_lv + 1) == null)
		{
			Global.Alert(Global.GetTip("TIP_GODSKILL_MAXLEVEL", Array.Empty<object>()), false, Array.Empty<object>());
		}
		else
		{
			for (int i = 0; i < this.liwuLists.Count; i++)
			{
				if (this.liwuLists[i].LiWuNum > 0)
				{
					BeautySystem.C_S_AddIntimacy addIntimacy = new BeautySystem.C_S_AddIntimacy();
					addIntimacy.nBeautyId = this.curSelectItemData.mData.t_id;
					addIntimacy.bSelectAllSend = true;
					Global.SendLuaMsg<BeautySystem.C_S_AddIntimacy>("BeautySystem", 102, addIntimacy);
					return;
				}
			}
			Global.Alert(Global.GetTip("NoItem_tips", Array.Empty<object>()), false, Array.Empty<object>());
		}
	}

	/// <summary>
	/// Only stores the selection and passes it to the existing widgets; it neither rebuilds them
	/// nor refreshes the bar.
	/// </summary>
	public void SetMeiRenItem(MeiRenItemDataView item)
	{
		__XLua_Gen_Delegate5 hotfix = MeiRenPeiYangView.__Hotfix0_SetMeiRenItem;
		if (hotfix != null)
		{
			hotfix(this, item);
		}
		else
		{
			this.curSelectItemData = item;
			if (this.liwuLists.Count > 0)
			{
				foreach (LiWuItemDataView liWuItemDataView in this.liwuLists)
				{
					liWuItemDataView.SetCurSelect(item);
				}
			}
		}
	}

	public void PlaySound()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_PlaySound;
		if (hotfix != null)
		{
			hotfix(this);
			return;
		}
		Global.OpenCloseSound();
	}

	/// <summary>
	/// Destroys the gift GameObjects but leaves their references in liwuLists until CreatLiWuItem
	/// next clears it.
	/// </summary>
	public void CloseButton()
	{
		__XLua_Gen_Delegate0 hotfix = MeiRenPeiYangView.__Hotfix0_CloseButton;
		if (hotfix != null)
		{
			hotfix(this);
		}
		else
		{
			GameObjectExpand.AFHide(base.gameObject);
			for (int i = 0; i < this.WupItemGrids.GetChildList().Count; i++)
			{
				UnityEngine.Object.Destroy(this.WupItemGrids.GetChildList()[i].gameObject);
			}
		}
	}

	/// <summary>
	/// When one of these static delegates is non-null, the method of the same name calls it instead
	/// of running its own body.
	/// </summary>
	private static __XLua_Gen_Delegate0 __Hotfix0_Awake;

	private static __XLua_Gen_Delegate0 __Hotfix0_AddUIListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_AddListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_RemoveListeners;

	private static __XLua_Gen_Delegate0 __Hotfix0_Start;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnEnable;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnDisable;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnDestroy;

	private static __XLua_Gen_Delegate0 __Hotfix0_CreatLiWuItem;

	private static __XLua_Gen_Delegate0 __Hotfix0_PlayEffect;

	private static __XLua_Gen_Delegate5 __Hotfix0_SplitLiwuStr;

	private static __XLua_Gen_Delegate0 __Hotfix0_ChangeproValue;

	private static __XLua_Gen_Delegate565 __Hotfix0_PlayExpChange;

	private static __XLua_Gen_Delegate470 __Hotfix0_GetMeiRenLevelExp;

	private static __XLua_Gen_Delegate0 __Hotfix0_IsShowRed;

	private static __XLua_Gen_Delegate5 __Hotfix0_NotifyItemChange;

	private static __XLua_Gen_Delegate564 __Hotfix0_GetMeiRenLvBuyBeautyUpDB;

	private static __XLua_Gen_Delegate11 __Hotfix0_OneKeyGiveRealize;

	private static __XLua_Gen_Delegate0 __Hotfix0_VoidFun;

	private static __XLua_Gen_Delegate0 __Hotfix0_OnOneKeyGiveGift;

	private static __XLua_Gen_Delegate5 __Hotfix0_SetMeiRenItem;

	private static __XLua_Gen_Delegate0 __Hotfix0_PlaySound;

	private static __XLua_Gen_Delegate0 __Hotfix0_CloseButton;

	private static __XLua_Gen_Delegate0 _c__Hotfix0_ctor;

	public UILabel title_lbl;

	public UILabel qinMiLv_lbl;

	public UISprite proBg_spr;

	public UISprite proValue_spr;

	public UILabel qinMiExpValue_lbl;

	public UILabel tipTxt_lbl;

	public UILabel btnTxt_lbl;

	public UILabel closeTip_lbl;

	public UILabel label_InitMacyLv;

	public UIGrid WupItemGrids;

	public GameObject LiWuItemPre;

	/// <summary>
	/// Must be set through SetMeiRenItem before OnEnable and any gift method runs.
	/// </summary>
	public MeiRenItemDataView curSelectItemData;

	/// <summary>
	/// Widgets built by CreatLiWuItem; read by the red-point and gift-sending logic.
	/// </summary>
	public List<LiWuItemDataView> liwuLists = new List<LiWuItemDataView>();

	/// <summary>
	/// Holds parsed ids and is kept index-aligned with LiWuValues.
	/// </summary>
	public List<int> LiWuNames = new List<int>();

	public List<int> LiWuValues = new List<int>();

	public UIScrollView scrollView;

	public GameObject effect_tf;

	/// <summary>
	/// Null until the effect load callback runs; PlayEffect uses this to choose between replaying
	/// and loading.
	/// </summary>
	private GameObject Go_Effect;

	public GameObject redPoint_spr;
}
