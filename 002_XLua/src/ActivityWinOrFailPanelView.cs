/*
 * Shows the result panel at the end of a copy run, built from a Dictionary<string, object> passed
 * to Init. Init reads the dictionary's keys into fields and sets the win or fail title, effects,
 * stars and title sprite. It then calls CreatItem to build the reward grid, SetButtons to decide
 * whether a continue button is offered, and optionally starts the CountTime countdown. IsWin,
 * canNext and hasReward are shared across these steps, so their call order matters. Every closing
 * path goes through UIManager. Close and ChallengeAgainButtonClick differ in whether they clear
 * InstanceDungeonViewData.InstanceDungeonName and whether they call Fly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DataLibrary;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class ActivityWinOrFailPanelView : CustomBehavior
{
	/// <summary>
	/// Countdown seconds taken from the "time" key. Init resets it to 0 each call, and CountTime
	/// decrements it.
	/// </summary>
	private int time;
	private int typeId;
	private ExperiencePanelLogic logic;
	private int configId;
	/// <summary>
	/// Set by CreatItem and read by SetButtons, so CreatItem must run first.
	/// </summary>
	private bool hasReward;
	/// <summary>
	/// Defaults to true and can be overridden by the param. Only read when the countdown ends with
	/// configId 1142.
	/// </summary>
	private bool clickLeaveNeedSendMsg = true;
	private const string dreamBuyScaleTip = "TIP_EXPERIENCE_DREAM_BUY_SCALE";
	private Coroutine timeCoroutine;
	public UISprite[] mStars;
	/// <summary>
	/// Starts true and is only assigned when the param carries "nWin".
	/// </summary>
	private bool IsWin = true;
	/// <summary>
	/// Written by SetButtons and read by NormalBtnShow, StorylineManager and CountTime.
	/// </summary>
	private bool canNext;
	private int nParam1;
	/// <summary>
	/// Tells an absent "nParam1" apart from a value of zero, which matters for the self-boss check
	/// in SetButtons.
	/// </summary>
	private bool haveNParam1;
	public UISprite longEff_spr;
	public UILabel numTip_lbl;
	public UILabel allTip_lbl;
	public GameObject star_go;
	public GameObject mask_go;
	public UILabel continueDown_lbl;
	public GameObject normalButton_go;
	public UILabel downTip_lbl;
	public UISprite title_spr;
	public GameObject rankBg_go;
	public GameObject title_go;
	public UILabel emptyTip_lbl;
	public UISprite eff_spr;
	public UISprite bg_spr;
	public GameObject line_go;
	public GameObject win_go;
	public UILabel countDown_lbl;
	public UILabel name_lbl;
	public UILabel continueDoen_lbl;
	public GameObject continue_go;
	public UILabel continue_lbl;
	public UIScrollView item_sv;
	public Transform item_tf;
	public GameObject fail_go;
	public UILabel leaveCountDown_lbl;
	public GameObject leave_go;
	public GameObject strong_go;
	public UILabel tip_2_lbl;
	public UILabel tip_lbl;
	public UITexture title_tex;

	/// <summary>
	/// reward is a flat list of (typeId, num) pairs. For {101, 5, 102, 0, 103}, only (101, 5) is
	/// added: 102 has a zero count and 103 has no count. commonAward is used only when the list is
	/// empty.
	/// </summary>
	private void CreatItem(List<int> reward, int commonAward)
	{
		hasReward = false;
		if (reward.Count > 0)
		{
			List<CommonAwardInfo> list = new List<CommonAwardInfo>();
			for (int i = 0; i < reward.Count; i += 2)
			{
				if (reward.Count > i + 1 && reward[i + 1] > 0)
				{
					CommonAwardInfo commonAwardInfo = new CommonAwardInfo();
					commonAwardInfo.typeId = reward[i];
					commonAwardInfo.num = reward[i + 1];
					list.Add(commonAwardInfo);
					hasReward = true;
				}
			}
			logic.SetAwardItemList(item_tf.GetComponent<UIGrid>(), list, true, null);
		}
		else if (commonAward > 0)
		{
			List<CommonAwardInfo> items = Global.ParseAwardMsg(commonAward);
			logic.SetAwardItemList(item_tf.GetComponent<UIGrid>(), items, true, null);
			hasReward = true;
		}
		// hasReward is true only if at least one pair or the commonAward was added. Otherwise the
		// empty tip is chosen by typeId.
		if (hasReward)
		{
			GameObjectExpand.AFHide(emptyTip_lbl.gameObject);
			GameObjectExpand.AFShow(item_sv.gameObject);
		}
		else
		{
			if (typeId == 354)
			{
				emptyTip_lbl.text = Global.GetTip("REALM_WIN");
			}
			else if (typeId == 1003)
			{
				emptyTip_lbl.text = Global.GetTip("MarryCopy_Tip_3");
			}
			else
			{
				emptyTip_lbl.text = Global.GetTip("A_no_get_award");
			}
			GameObjectExpand.AFShow(emptyTip_lbl.gameObject);
			GameObjectExpand.AFHide(item_sv.gameObject);
		}
		// The intro animation runs whether or not any item was created.
		StartCoroutine(DoAwardScale());
	}

	/// <summary>
	/// Items are hidden at scale 0 and the buttons start transparent and offset (leave at Y 21,
	/// continue at Y -222). After a wait, each grid child pops from 1.5 to 1 over 0.2 s, one at a
	/// time. Finally the buttons fade in and slide to Y 0 and -243.
	/// </summary>
	private IEnumerator DoAwardScale()
	{
		TransformExpand.AFSetY(leave_go.transform, 21f);
		leave_go.GetComponent<UISprite>().alpha = 0f;
		TransformExpand.AFSetY(continue_go.transform, -222f);
		continue_go.GetComponent<UISprite>().alpha = 0f;
		for (int i = 0; i < item_tf.childCount; i++)
		{
			TransformExpand.AFSetScaleAll(item_tf.GetChild(i), 0f);
		}
		yield return WaitForSecondsCache.WaitForSeconds_05;
		for (int j = 0; j < item_tf.childCount; j++)
		{
			Transform child = item_tf.GetChild(j);
			Vector3 fromScale = (child.localScale = new Vector3(1.5f, 1.5f, 1.5f));
			Vector3 toScale = new Vector3(1f, 1f, 1f);
			TweenScale tween = TweenScale.Begin(child.gameObject, 0.2f, toScale);
			tween.from = fromScale;
			tween.to = toScale;
			yield return WaitForSecondsCache.WaitForSeconds_015;
		}
		// activeInHierarchy skips buttons that SetButtons or NormalBtnShow turned off.
		if (leave_go.activeInHierarchy)
		{
			TweenAlpha.Begin(leave_go, 0.15f, 1f, 0f);
			TweenPosition.Begin(leave_go, 0.15f, new Vector3(leave_go.transform.localPosition.x, 0f, 0f));
		}
		if (continue_go.activeInHierarchy)
		{
			TweenAlpha.Begin(continue_go, 0.15f, 1f, 0f);
			TweenPosition.Begin(continue_go, 0.15f, new Vector3(continue_go.transform.localPosition.x, -243f, 0f));
		}
	}

	private void Test()
	{
	}

	public override void Init(object param)
	{
		// The logic model is fetched once and reused on later Init calls.
		if (logic == null)
		{
			logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
		}
		try
		{
			time = 0;
			// Stops a countdown left from an earlier Init so two cannot run at once.
			if (timeCoroutine != null)
			{
				StopCoroutine(timeCoroutine);
			}
			List<int> list = new List<int>();
			int commonAward = 0;
			// An exact type check, so a subclass is rejected. A null param throws here and ends up
			// in the catch, which also closes the panel.
			if (param.GetType() != typeof(Dictionary<string, object>))
			{
				LoggerHelper.Info("param type error!!! param type = " + param.GetType(), null, true);
				Close();
				return;
			}
			Dictionary<string, object> dictionary = param as Dictionary<string, object>;
			if (dictionary.ContainsKey("nCopyTypeID"))
			{
				// These are unboxing casts, so each value must be a boxed int or bool. Any other
				// type throws InvalidCastException, which is caught and closes the panel.
				typeId = (int)dictionary["nCopyTypeID"];
			}
			if (dictionary.ContainsKey("nCopyID"))
			{
				configId = (int)dictionary["nCopyID"];
			}
			if (dictionary.ContainsKey("nParam1"))
			{
				nParam1 = (int)dictionary["nParam1"];
				haveNParam1 = true;
			}
			if (dictionary.ContainsKey("rewards"))
			{
				list.AddRange((List<int>)dictionary["rewards"]);
			}
			if (dictionary.ContainsKey("commonAward"))
			{
				commonAward = (int)dictionary["commonAward"];
			}
			// The win texture is the default. A loss replaces it, and "Type_TZ" equal to 0
			// replaces either one because it is checked later.
			string text = "img_js_shenglii";
			name_lbl.text = InstanceDungeonViewData.InstanceDungeonName;
			if (dictionary.ContainsKey("nWin"))
			{
				IsWin = (bool)dictionary["nWin"];
				if (!IsWin)
				{
					MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "fbfailure", true);
					text = "img_js_zhanbai";
					name_lbl.text = "";
					Global.LoadEffect("duijuejiesuan_fail_effect", eff_spr, null, true);
				}
				else
				{
					Global.LoadEffect("duijuejiesuan_shengli_effect", eff_spr, null, true);
					Global.LoadEffect("guojia_jiesuan_shengli_effect", longEff_spr, null, true);
					StartCoroutine(SetLayer());
					StartCoroutine(DoAnim());
				}
			}
			// Convert.ToInt32 accepts any convertible value here, unlike the strict casts above.
			if (dictionary.ContainsKey("Type_TZ") && Convert.ToInt32(dictionary["Type_TZ"]) == 0)
			{
				text = "img_tmjs_bt";
				GameObjectExpand.AFHide(eff_spr.gameObject);
				GameObjectExpand.AFHide(longEff_spr.gameObject);
				TransformExpand.AFSetY(item_sv.transform, -20f);
			}
			Global.SetGreyRecursively(line_go, !IsWin);
			UITextureParam textureParam = new UITextureParam(title_tex.gameObject);
			textureParam.texturePath = AssetsManager.data_CommonTexPath + text;
			textureParam.texture = title_tex;
			textureParam.isMakePixelPerfect = true;
			UITextureManager.Instance.LoadTexture(textureParam, true);
			if (dictionary.ContainsKey("star"))
			{
				GameObjectExpand.AFShow(star_go);
				int starCount = (int)dictionary["star"];
				// The first starCount sprites are lit and the rest dark. With 3 sprites and star =
				// 2, the result is lit, lit, dark.
				for (int i = 0; i < mStars.Length; i++)
				{
					GameObjectExpand.AFShow(mStars[i].gameObject);
					if (i < starCount)
					{
						mStars[i].spriteName = "img_scxx1";
					}
					else
					{
						mStars[i].spriteName = "img_heisexx1";
					}
				}
			}
			else
			{
				GameObjectExpand.AFHide(star_go);
			}
			if (dictionary.ContainsKey("time"))
			{
				time = (int)dictionary["time"];
			}
			if (dictionary.ContainsKey("title"))
			{
				GameObjectExpand.AFShow(title_spr.gameObject);
				string title = dictionary["title"] as string;
				// For a rank title, the last character picks the word sprite: a name ending in "3"
				// gives word_san. Any value outside 1–3 matches no case and leaves the sprite
				// unchanged.
				if (title.Contains("img_diyiming"))
				{
					switch (AFUtil.ParseInt(title.Substring(title.Length - 1), 0))
					{
					case 1:
						title_spr.spriteName = "word_yi";
						break;
					case 2:
						title_spr.spriteName = "word_er";
						break;
					case 3:
						title_spr.spriteName = "word_san";
						break;
					}
					GameObjectExpand.AFShow(rankBg_go);
					Global.LoadEffect("tongyong_effect", eff_spr, null, true);
				}
				else
				{
					title_spr.spriteName = title;
					if (title.Equals("word_shoufangsheng"))
					{
						Global.LoadEffect("shoufangshengli_effect", eff_spr, null, true);
					}
					else
					{
						Global.LoadEffect("tongyong_effect", eff_spr, null, true);
					}
				}
				title_spr.MakePixelPerfect();
				GameObjectExpand.AFHide(title_go);
			}
			if (dictionary.ContainsKey("otherTip"))
			{
				countDown_lbl.text = dictionary["otherTip"] as string;
			}
			// Both keys write countDown_lbl, so "downTip" wins when both are present.
			if (dictionary.ContainsKey("downTip"))
			{
				countDown_lbl.text = dictionary["downTip"] as string;
			}
			if (dictionary.ContainsKey("clickLeaveNeedSendMsg"))
			{
				clickLeaveNeedSendMsg = (bool)dictionary["clickLeaveNeedSendMsg"];
			}
			// The order is required: SetButtons reads hasReward from CreatItem, and CountTime
			// reads canNext from SetButtons.
			CreatItem(list, commonAward);
			SetButtons();
			if (time > 0)
			{
				timeCoroutine = StartCoroutine(CountTime());
			}
			win_go.SetActive(IsWin);
			fail_go.SetActive(!IsWin);
		}
		catch (Exception ex)
		{
			LoggerHelper.Info(ex.Message, null, true);
			Close();
		}
		// Reached after success or after a caught exception, but not after the early return on a
		// wrong param type.
		if (configId != 1142)
		{
			MsgDispatch.SendMsg("hook", null, true);
		}
	}

	private IEnumerator SetLayer()
	{
		// Waits a short cached delay before moving the panel to the Foreground layer.
		yield return WaitForSecondsCache.WaitForSeconds_005;
		UIManager.GetInstance().ChangeSpecificLayer(gameObject, UIManager.UILayerType.Foreground);
	}

	private void SetButtons()
	{
		// Applies only to copies where AccountNeedSpecial returns 1 and a reward exists. The leave
		// label stays blank when the VIP level reaches vipLevel; otherwise it shows the VIP tip.
		if (logic.AccountNeedSpecial(typeId) == 1 && hasReward)
		{
			int vipLevel = 0;
			float scale = 1f;
			if (Global.mInterClient.mMainCharacter.mVip >= vipLevel)
			{
				leaveCountDown_lbl.text = "";
			}
			else
			{
				leaveCountDown_lbl.text = Global.GetTip(dreamBuyScaleTip, Global.GetVipName(vipLevel, true), scale);
			}
		}
		// Normal experience copies consult copy_common_configDB. A positive _success_next_id
		// offers continuing, subject to the level check and, for self-boss copies, a remaining
		// count above 0.
		if (logic.CheckIsNormalExperience(typeId))
		{
			copy_common_configDB copy_common_configDB = JsonDB.Get_copy_common_configDB(configId);
			if (copy_common_configDB != null)
			{
				if (copy_common_configDB._success_next_id > 0)
				{
					GameObjectExpand.AFHide(allTip_lbl.gameObject);
					int needLevel = ModelManager.Instance.Get<FuBenWinLogic>().CheckNextNeedLevel(typeId, configId);
					if (needLevel > Global.mInterClient.mMainCharacter.mLevel)
					{
						continue_lbl.text = Global.GetTip("COPY_BUTTON_NEXT_LEVEL_NOT_ENOUGH", Global.GetTotalLevelString(needLevel, true, false, false));
						Global.SetGreyRecursively(continue_go, true);
						canNext = false;
					}
					else if (logic.CheckIsSelfBoss(typeId) && haveNParam1 && nParam1 <= 0)
					{
						GameObjectExpand.AFShow(numTip_lbl.gameObject);
						numTip_lbl.text = Global.GetTip("COPY_BUTTON_NEXT_NUM_NOT_ENOUGH");
						Global.SetGreyRecursively(continue_go, true);
						canNext = false;
					}
					else
					{
						copy_common_configDB nextConfig = JsonDB.Get_copy_common_configDB(copy_common_configDB._success_next_id);
						if (nextConfig != null)
						{
							// Stores the next copy's name ahead of time. ChallengeAgainButtonClick
							// closes without clearing it, so the next panel can show it.
							InstanceDungeonViewData.InstanceDungeonName = nextConfig._copy_name;
						}
						Global.SetGreyRecursively(continue_go, false);
						canNext = true;
					}
				}
				else if (copy_common_configDB._max_layer == copy_common_configDB._layer && copy_common_configDB._max_layer > 1)
				{
					GameObjectExpand.AFHide(continue_go);
					GameObjectExpand.AFShow(allTip_lbl.gameObject);
					canNext = false;
				}
				else
				{
					GameObjectExpand.AFHide(continue_go);
					GameObjectExpand.AFHide(allTip_lbl.gameObject);
					canNext = false;
				}
			}
			else
			{
				LoggerHelper.Info("新副本表缺少id：" + configId, null, true);
			}
		}
		else if (typeId == 353 && int.Parse(Global.GetGlobalConfig("CAN_CHALLENGE_PET_FUBENID")) <= configId)
		{
			checkpoints_copyDB checkpoints_copyDB = JsonDB.Get_checkpoints_copyDB(configId);
			if (checkpoints_copyDB != null)
			{
				if (checkpoints_copyDB._next_id > 0 && checkpoints_copyDB._section < 8)
				{
					GameObjectExpand.AFHide(allTip_lbl.gameObject);
					// The next record's _limit is split on ';' and its third field is the required
					// level: "a;b;40" gives 40. A missing next record throws and is caught by
					// Init.
					string[] array = JsonDB.Get_checkpoints_copyDB(checkpoints_copyDB._next_id)._limit.Split(new char[1] { ';' });
					int needLevel = int.Parse(array[2]);
					if (needLevel > Global.mInterClient.mMainCharacter.mLevel)
					{
						continue_lbl.text = Global.GetTip("COPY_BUTTON_NEXT_LEVEL_NOT_ENOUGH", Global.GetTotalLevelString(needLevel, true, false, false));
						Global.SetGreyRecursively(continue_go, true);
						canNext = false;
					}
					else
					{
						Global.SetGreyRecursively(continue_go, false);
						canNext = true;
					}
				}
				else
				{
					GameObjectExpand.AFHide(continue_go);
					GameObjectExpand.AFHide(allTip_lbl.gameObject);
					canNext = false;
				}
			}
			else
			{
				LoggerHelper.Info("闯关副本表缺少id：" + configId, null, true);
			}
		}
		else
		{
			GameObjectExpand.AFHide(continue_go);
			GameObjectExpand.AFHide(allTip_lbl.gameObject);
			canNext = false;
		}
		NormalBtnShow(canNext);
		// The leave storyline is allowed only when continuing is not possible.
		StorylineManager.CanOpenLeaveStoryline = !canNext;
	}

	private void NormalBtnShow(bool isShow)
	{
		// The normal button is always shown. Its X position is -111 beside the continue button, or
		// 18 when continue is hidden.
		normalButton_go.SetActive(true);
		continue_go.SetActive(isShow);
		if (isShow)
		{
			TransformExpand.AFSetX(normalButton_go.transform, -111f);
			TransformExpand.AFSetX(continueDown_lbl.transform, 149f);
		}
		else
		{
			continueDown_lbl.text = "";
			TransformExpand.AFSetX(normalButton_go.transform, 18f);
		}
	}

	private IEnumerator DoAnim()
	{
		yield return WaitForSecondsCache.WaitForSeconds_03;
	}

	/// <summary>
	/// The label and tip depend on which action the countdown ends with.
	/// </summary>
	private IEnumerator CountTime()
	{
		UILabel uiLabel = continueDown_lbl;
		string downTip = "U_L_P_D_11772";
		if (!canNext || !IsWin)
		{
			uiLabel = leaveCountDown_lbl;
			downTip = "U_L_P_D_11774";
		}
		// do/while shows the text at least once. With time = 3, it shows 3, 2, 1 a second apart,
		// and the loop ends when time reaches 0.
		do
		{
			uiLabel.text = Global.GetTip(downTip, time);
			yield return new WaitForSeconds(1f);
			time--;
		}
		while (time >= 1);
		// At zero: continue if won and allowed, otherwise use the special-account close, the
		// configId 1142 rule, or close with Fly.
		if (IsWin && canNext)
		{
			ChallengeAgainButtonClick();
		}
		else if (logic.AccountNeedSpecial(typeId) == 1)
		{
			OneScaleButtonClick();
		}
		else if (configId == 1142)
		{
			Close(clickLeaveNeedSendMsg);
		}
		else
		{
			Close(true);
		}
	}

	public void Close_Click()
	{
		Global.CloseButtonSound();
		Close(true);
	}

	public void OneScaleButtonClick()
	{
		Close();
	}

	public void OtherScaleButtonClick()
	{
		Close();
	}

	/// <summary>
	/// Clears the stored copy name. Only when sendmsg is true does it also call Fly.
	/// </summary>
	private void Close(bool sendmsg = false)
	{
		UIManager.GetInstance().Close("activitywinorfailpanel");
		InstanceDungeonViewData.InstanceDungeonName = "";
		if (sendmsg)
		{
			Fly();
		}
	}

	/// <summary>
	/// Handler for message 1073. It closes like Close but never calls Fly.
	/// </summary>
	private void cNotifyMapLeave(object param)
	{
		UIManager.GetInstance().Close("activitywinorfailpanel");
		InstanceDungeonViewData.InstanceDungeonName = "";
	}

	private void Fly()
	{
		try
		{
			// Fly is skipped on map "ghcj". Exceptions are swallowed, and if Fly throws,
			// CanOpenLeaveStoryline is not set.
			if (!Global.mInterClient.mMap.mMap_ID.Equals("ghcj"))
			{
				Global.mInterClient.Fly("any", 0f, 0f, 1, "", 10);
			}
			StorylineManager.CanOpenLeaveStoryline = true;
		}
		catch
		{
		}
	}

	public void GotoBeStrongClick()
	{
		// Sets the UI id before Close_Click, which closes and calls Fly.
		SystemOpenUtil.enterOpenUIID = 1295;
		Close_Click();
	}

	public void ChallengeAgainButtonClick()
	{
		if (logic.CheckIsNormalExperience(typeId))
		{
			logic.EnterCopy(typeId, 1);
		}
		else
		{
			logic.EnterOldCopy(typeId, configId);
		}
		// Closes directly rather than through Close, so the name set in SetButtons survives and
		// Fly is not called.
		UIManager.GetInstance().Close("activitywinorfailpanel");
	}

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
		// After each grid reposition, more than 10 items pin the scroll view content to the top;
		// otherwise it is centred.
		item_tf.GetComponent<UIGrid>().onReposition = delegate
		{
			item_sv.GetComponent<UIScrollView>().contentPivot = (item_tf.GetComponent<UIGrid>().GetChildList().Count > 10) ? UIWidget.Pivot.Top : UIWidget.Pivot.Center;
			item_sv.GetComponent<UIScrollView>().ResetPosition();
		};
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(continue_go).onClick = ContinueClick;
		UIEventListener.Get(leave_go).onClick = LeaveClick;
		UIEventListener.Get(strong_go).onClick = StrongClick;
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener(1073, cNotifyMapLeave);
		// The sound plays once per Awake, not on every Init.
		MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "activitydone", true);
	}

	private void RemoveListeners()
	{
		// Removes the handler added in AddListeners so a destroyed panel does not receive message
		// 1073.
		MsgDispatch.RemoveListener(1073, cNotifyMapLeave);
	}

	public void MaskClick(GameObject go)
	{
		Close_Click();
	}

	public void ContinueClick(GameObject go)
	{
		ChallengeAgainButtonClick();
		PlaySound();
	}

	public void LeaveClick(GameObject go)
	{
		Close_Click();
	}

	public void StrongClick(GameObject go)
	{
		GotoBeStrongClick();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
