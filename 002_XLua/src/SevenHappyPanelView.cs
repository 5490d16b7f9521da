/*
 * Runs a seven-day activity panel: Awake reads static config (progress total, showcase model and
 * each day's tab names), asks the server for panel data and subscribes to four dispatched
 * messages. The opening data builds seven day buttons, the progress reward markers, the bar, the
 * date range and a per-second countdown. Picking an unlocked day requests that day's tasks and
 * rebuilds the tabs. The returned tasks are sorted, grouped by label into taskDic and shown for
 * the selected tab. Claim results then update task states, red dots and grey-outs through the
 * shared fields mDay, mType, Info, taskDic and taskRpDic.
 */
using DataLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// XLua's Hotfix attribute lets Lua patches replace this class's methods at runtime.
/// </summary>
[Hotfix]
public class SevenHappyPanelView : MonoBehaviour
{
	public void CloseClick(GameObject go)
	{
		UIManager.GetInstance().Close("sevenhappypanel");
	}

	public void HelpClick(GameObject go)
	{
		PlaySound();
		Global.ShowHelp(77);
	}

	public void GetClick(GameObject go)
	{
		PlaySound();
		this.viewData.Send_GetAward();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	private WonderfulActivityViewData viewData;

	/// <summary>
	/// Opening snapshot from the server; the countdown coroutine decrements its nCountdown in
	/// place.
	/// </summary>
	private QiTianLe.S_C_PublicData Info;

	private Coroutine co;

	/// <summary>
	/// Selected day, 1-based; 0 until a day is picked.
	/// </summary>
	private int mDay;

	/// <summary>
	/// Selected tab label, matching a taskDic key; reset to 0 when the day changes so the next
	/// daily result picks the first tab.
	/// </summary>
	private int mType;

	public GameObject sevenItem_pref;

	public GameObject sevenHappyBtnItem_pref;

	public GameObject sevenTypeBtnItem_pref;

	public UISprite effect_spr;

	public UISprite quality_spr;

	public GameObject close_go;

	public UISprite model_spr;

	public UILabel modelName_lbl;

	public GameObject help_go;

	public GameObject getTime_go;

	public Transform arrowParent_tf;

	public UILabel countDown_lbl;

	public UILabel score_lbl;

	public UILabel getTime_lbl;

	public GameObject get_go;

	public UILabel get_lbl;

	public GameObject redpoint_go;

	public UISprite bar_spr;

	public GameObject arrowItem_go;

	public GameObject gou_go;

	public Transform award_tf;

	public Transform dayBtn_tf;

	public UIScrollView typeBtn_sv;

	public Transform type_tf;

	public UIScrollView item_sv;

	public Transform item_tf;

	private List<BtnItemView> dayBtnList = new List<BtnItemView>();

	private BtnItemView daybtnSelect;

	private List<sevenItemView> taskList = new List<sevenItemView>();

	private List<BtnItemView> taskTypeList = new List<BtnItemView>();

	private BtnItemView taskTypeSelect;

	/// <summary>
	/// Day number to the distinct tab names configured for that day, in config enumeration order.
	/// </summary>
	private Dictionary<int, List<string>> labelNameDic = new Dictionary<int, List<string>>();

	/// <summary>
	/// Tab label to that label's tasks for the current day; lists are cleared in place, never
	/// removed, when a new day loads.
	/// </summary>
	private Dictionary<int, List<QiTianLe.TaskDataNode>> taskDic = new Dictionary<int, List<QiTianLe.TaskDataNode>>();

	/// <summary>
	/// Tab label to whether any task under it has state 1.
	/// </summary>
	private Dictionary<int, bool> taskRpDic = new Dictionary<int, bool>();

	/// <summary>
	/// Task lists cached by day, with the day taken from the task id.
	/// </summary>
	private Dictionary<int, List<QiTianLe.TaskDataNode>> dayTaskDic = new Dictionary<int, List<QiTianLe.TaskDataNode>>();

	private int barMax;

	private bool isCanGet;

	private UI3DModel ui3DModel;

	/// <summary>
	/// The panel is built only once a payload of the expected type arrives; anything else is
	/// ignored.
	/// </summary>
	private void Result_OpenInfo(object param)
	{
		this.Info = (param as QiTianLe.S_C_PublicData);
		if (this.Info == null)
		{
			return;
		}
		this.SetUI();
	}

	private void Result_DailyInfo(object param)
	{
		QiTianLe.S_C_RecDailyData s_C_RecDailyData = param as QiTianLe.S_C_RecDailyData;
		if (s_C_RecDailyData == null)
		{
			return;
		}
		// Sorting before grouping keeps each tab's list in CompareItem order, because
		// ResetTaskItem appends nodes in sequence.
		s_C_RecDailyData.list.Sort(new Comparison<QiTianLe.TaskDataNode>(this.CompareItem));
		this.ResetTaskItem(s_C_RecDailyData.list);
		// A null selection means the day just changed, so the first tab is clicked, which also
		// shows its tasks; this expects at least one tab to exist.
		if (this.taskTypeSelect == null)
		{
			this.taskTypeList[0].BgClick(this.taskTypeList[0].gameObject);
		}
		else if (this.taskDic.ContainsKey(this.mType))
		{
			this.CreateTask(this.taskDic[this.mType]);
		}
		for (int i = 0; i < this.taskTypeList.Count; i++)
		{
			if (this.taskRpDic.ContainsKey(i + 1))
			{
				this.taskTypeList[i].redpoint_go.SetActive(this.taskRpDic[i + 1]);
			}
		}
		// The day key comes from the first task's id divided by 10000, so id 30012 is stored under
		// day 3; the list must be non-empty.
		if (this.dayTaskDic.ContainsKey(s_C_RecDailyData.list[0].nId / 10000))
		{
			this.dayTaskDic[s_C_RecDailyData.list[0].nId / 10000] = s_C_RecDailyData.list;
		}
		else
		{
			this.dayTaskDic.Add(s_C_RecDailyData.list[0].nId / 10000, s_C_RecDailyData.list);
		}
	}

	private void Result_AwardState(object param)
	{
		QiTianLe.S_C_GetProgressAwardsSucc s_C_GetProgressAwardsSucc = param as QiTianLe.S_C_GetProgressAwardsSucc;
		if (s_C_GetProgressAwardsSucc == null)
		{
			return;
		}
		this.isCanGet = false;
		this.SetAwardState(s_C_GetProgressAwardsSucc.proList);
		this.redpoint_go.SetActive(this.isCanGet);
		Global.SetGreyRecursively(this.get_go, !this.isCanGet);
	}

	private void Result_TaskState(object param)
	{
		QiTianLe.S_C_GetTaskAwardsSucc s_C_GetTaskAwardsSucc = param as QiTianLe.S_C_GetTaskAwardsSucc;
		if (s_C_GetTaskAwardsSucc == null)
		{
			return;
		}
		// Only the selected tab's list is searched, so the claimed task must belong to the tab on
		// screen.
		for (int i = 0; i < this.taskDic[this.mType].Count; i++)
		{
			if (this.taskDic[this.mType][i].nId == s_C_GetTaskAwardsSucc.nId)
			{
				this.taskDic[this.mType][i].nState = s_C_GetTaskAwardsSucc.nState;
			}
		}
		this.taskDic[this.mType].Sort(new Comparison<QiTianLe.TaskDataNode>(this.CompareItem));
		this.CreateTask(this.taskDic[this.mType]);
		this.SetDayBtnRp(s_C_GetTaskAwardsSucc.nDayRedPoint);
		this.SetTypeRp();
		// nDay is 1-based and indexes dayBtnList at nDay - 1; the marker is shown only when that
		// day's state is 1.
		if (this.dayBtnList.Count >= s_C_GetTaskAwardsSucc.dayTaskState.nDay)
		{
			this.dayBtnList[s_C_GetTaskAwardsSucc.dayTaskState.nDay - 1].transform.Find("bg|btn/yidacheng|spr").gameObject.SetActive(s_C_GetTaskAwardsSucc.dayTaskState.nState == 1);
		}
	}

	/// <summary>
	/// Recomputes red dots from the selected tab's tasks only; tabs whose label is absent keep the
	/// dot state they already had.
	/// </summary>
	private void SetTypeRp()
	{
		this.taskRpDic.Clear();
		for (int i = 0; i < this.taskDic[this.mType].Count; i++)
		{
			QiTianLeDB qiTianLeDB = JsonDB.Get_QiTianLeDB(this.taskDic[this.mType][i].nId);
			if (qiTianLeDB != null)
			{
				bool canClaim = this.taskDic[this.mType][i].nState == 1;
				int key = qiTianLeDB._label;
				if (!this.taskRpDic.ContainsKey(key))
				{
					this.taskRpDic[key] = false;
				}
				if (canClaim && !this.taskRpDic[key])
				{
					this.taskRpDic[key] = canClaim;
				}
			}
		}
		for (int j = 0; j < this.taskTypeList.Count; j++)
		{
			if (this.taskRpDic.ContainsKey(j + 1))
			{
				this.taskTypeList[j].redpoint_go.SetActive(this.taskRpDic[j + 1]);
			}
		}
	}

	/// <summary>
	/// Call order matters: day buttons must exist before SetDayBtnRp walks them, and award markers
	/// must exist before SetAwardState reads their children.
	/// </summary>
	private void SetUI()
	{
		this.CreateBtn();
		this.SetDayBtnRp(this.Info.nDayRedPoint);
		this.CreateAwardItem();
		this.SetAwardState(this.Info.proList);
		this.SetActivityTime();
		this.SetBar();
		bool timeUp = this.Info.nCountdown <= 0;
		this.getTime_go.SetActive(!timeUp);
		Global.SetGreyRecursively(this.get_go, !this.isCanGet);
		this.redpoint_go.SetActive(this.isCanGet);
		// StartCoroutine needs an active GameObject; an earlier countdown is stopped first so two
		// loops never decrement nCountdown together.
		if (!timeUp && base.gameObject.activeInHierarchy)
		{
			if (this.co != null)
			{
				base.StopCoroutine(this.co);
			}
			this.co = base.StartCoroutine(this.CountDown());
		}
	}

	/// <summary>
	/// Orders by state rank, then by id. For example, states 2, 0 and 1 sort as 1, 0, 2.
	/// </summary>
	private int CompareItem(QiTianLe.TaskDataNode left, QiTianLe.TaskDataNode right)
	{
		int result = 0;
		int state = this.GetState(left.nState);
		result = state.CompareTo(this.GetState(right.nState));
		if (result == 0)
		{
			state = left.nId;
			result = state.CompareTo(right.nId);
		}
		return result;
	}

	/// <summary>
	/// Rank 0 for state 1 and any unknown state, 1 for state 0, and 2 for state 2.
	/// </summary>
	private int GetState(int state)
	{
		switch (state)
		{
		case 0:
			return 1;
		case 1:
			return 0;
		case 2:
			return 2;
		default:
			return 0;
		}
	}

	/// <summary>
	/// Fills labelNameDic once from the whole task table; duplicate names within a day are stored
	/// only once.
	/// </summary>
	private void SetLabelDic()
	{
		foreach (QiTianLeDB qiTianLeDB1 in JsonDB.QiTianLeDBDict.Values)
		{
			if (!this.labelNameDic.ContainsKey(qiTianLeDB1._day))
			{
				this.labelNameDic.Add(qiTianLeDB1._day, new List<string>());
			}
			if (!this.labelNameDic[qiTianLeDB1._day].Contains(qiTianLeDB1._labelName))
			{
				this.labelNameDic[qiTianLeDB1._day].Add(qiTianLeDB1._labelName);
			}
		}
	}

	/// <summary>
	/// Pools tab buttons: existing ones are renamed and shown, missing ones are created, and extras
	/// are hidden. Each button's GameObject name is its 1-based index, which the click handler
	/// parses back as the label, so name i must belong to label i + 1.
	/// </summary>
	private void CreateTypeBtn(List<string> nameList)
	{
		for (int i = 0; i < nameList.Count; i++)
		{
			BtnItemView btnItemView;
			if (i < this.taskTypeList.Count)
			{
				btnItemView = this.taskTypeList[i];
				btnItemView.SetName(nameList[i]);
				GameObjectExpand.AFShow(btnItemView.gameObject);
			}
			else
			{
				btnItemView = Global.AddWidget<BtnItemView>(this.type_tf, this.sevenTypeBtnItem_pref);
				btnItemView.SetUI(delegate
				{
					// Reused buttons keep this first callback, which is why the type is read from
					// the object name rather than captured from the loop.
					int type = Convert.ToInt32(btnItemView.gameObject.name);
					if (type != this.mType)
					{
						if (this.taskTypeSelect != null)
						{
							this.taskTypeSelect.OnUnSelectUI();
						}
						this.taskTypeSelect = btnItemView;
						this.mType = type;
						if (this.taskDic.ContainsKey(this.mType))
						{
							this.CreateTask(this.taskDic[this.mType]);
						}
						btnItemView.OnSelectUI();
					}
				}, nameList[i], "img_kfqtl_zyq1", "img_kfqtl_zyq2", ColorFormatHelper.GetUIColor(UtilUIColor.Brown_Dark), ColorFormatHelper.GetUIColor(UtilUIColor.Yellow_Light));
				btnItemView.gameObject.name = (i + 1).ToString();
				this.taskTypeList.Add(btnItemView);
				this.type_tf.GetComponent<UIGrid>().Reposition();
			}
		}
		for (int j = nameList.Count; j < this.taskTypeList.Count; j++)
		{
			GameObjectExpand.AFHide(this.taskTypeList[j].gameObject);
		}
		this.typeBtn_sv.ResetPosition();
	}

	/// <summary>
	/// Rebuilds taskDic and taskRpDic from one day's nodes; nodes with no config entry are dropped.
	/// A label's dot turns true once any of its nodes has state 1 and then stays true.
	/// </summary>
	private void ResetTaskItem(List<QiTianLe.TaskDataNode> nodeList)
	{
		foreach (List<QiTianLe.TaskDataNode> list in this.taskDic.Values)
		{
			list.Clear();
		}
		this.taskRpDic.Clear();
		for (int i = 0; i < nodeList.Count; i++)
		{
			QiTianLeDB qiTianLeDB = JsonDB.Get_QiTianLeDB(nodeList[i].nId);
			if (qiTianLeDB != null)
			{
				bool canClaim = nodeList[i].nState == 1;
				int label = qiTianLeDB._label;
				if (!this.taskDic.ContainsKey(label))
				{
					this.taskDic.Add(label, new List<QiTianLe.TaskDataNode>());
				}
				if (!this.taskRpDic.ContainsKey(label))
				{
					this.taskRpDic.Add(label, false);
				}
				this.taskDic[label].Add(nodeList[i]);
				if (canClaim && !this.taskRpDic[label])
				{
					this.taskRpDic[label] = canClaim;
				}
			}
		}
	}

	/// <summary>
	/// Pools task rows the same way as the tabs: rows are reused by index, added when short, and
	/// the surplus is hidden. The scroll view is then reset to the top.
	/// </summary>
	private void CreateTask(List<QiTianLe.TaskDataNode> nodeList)
	{
		for (int i = 0; i < nodeList.Count; i++)
		{
			sevenItemView sevenItemView;
			if (i < this.taskList.Count)
			{
				sevenItemView = this.taskList[i];
				GameObjectExpand.AFShow(sevenItemView.gameObject);
			}
			else
			{
				sevenItemView = Global.AddWidget<sevenItemView>(this.item_tf, this.sevenItem_pref);
				this.taskList.Add(sevenItemView);
				this.item_tf.GetComponent<UIGrid>().Reposition();
			}
			sevenItemView.SetInfo(nodeList[i]);
		}
		for (int j = nodeList.Count; j < this.taskList.Count; j++)
		{
			GameObjectExpand.AFHide(this.taskList[j].gameObject);
		}
		this.item_sv.ResetPosition();
	}

	/// <summary>
	/// Child i of arrowParent_tf pairs with stateList[i]; state 2 shows the tick. isCanGet latches
	/// true at the first state 1 and is never cleared here, so callers reset it when needed.
	/// </summary>
	private void SetAwardState(List<QiTianLe.ProgressAwardsState> stateList)
	{
		for (int i = 0; i < this.arrowParent_tf.childCount; i++)
		{
			GameObject gameObject = this.arrowParent_tf.GetChild(i).transform.Find("gou|go").gameObject;
			if (i < stateList.Count)
			{
				gameObject.SetActive(stateList[i].nState == 2);
				if (!this.isCanGet)
				{
					this.isCanGet = (stateList[i].nState == 1);
				}
			}
		}
	}

	private void SetBar()
	{
		// Float division; for example, progress 300 with barMax 1000 fills 0.3 and reads
		// "300/1000".
		float fill = (float)this.Info.nProgress / (float)this.barMax;
		this.bar_spr.fillAmount = fill;
		this.score_lbl.text = StringHelper.BuildString(new object[]
		{
			this.Info.nProgress,
			"/",
			this.barMax
		});
	}

	private void SetActivityTime()
	{
		// Both times are converted from the 1970 epoch and shown in the current culture's long
		// date pattern ("D").
		DateTime dateTimeFrom1970Ticks = TimeFormatHelper.GetDateTimeFrom1970Ticks(this.Info.nOpenTime);
		DateTime dateTimeFrom1970Ticks2 = TimeFormatHelper.GetDateTimeFrom1970Ticks(this.Info.nEndTime);
		this.countDown_lbl.text = StringHelper.BuildString(new object[]
		{
			dateTimeFrom1970Ticks.ToString("D"),
			" - ",
			dateTimeFrom1970Ticks2.ToString("D")
		});
	}

	private void SetDayBtnRp(List<int> dayRpList)
	{
		for (int i = 0; i < this.dayBtnList.Count; i++)
		{
			if (i < dayRpList.Count)
			{
				this.dayBtnList[i].redpoint_go.SetActive(dayRpList[i] == 1);
				// Index i is day i + 1, so buttons past the current day are greyed. With nCurDay
				// 3, days 4 to 7 are greyed.
				Global.SetGreyRecursively(this.dayBtnList[i].gameObject, i >= this.Info.nCurDay);
			}
		}
	}

	/// <summary>
	/// Built only on the first opening payload; later payloads only refresh red dots and states.
	/// </summary>
	private void CreateBtn()
	{
		if (this.dayBtnList.Count > 0)
		{
			return;
		}
		for (int i = 1; i <= 7; i++)
		{
			BtnItemView btn = Global.AddWidget<BtnItemView>(this.dayBtn_tf, this.sevenHappyBtnItem_pref);
			btn.gameObject.name = i.ToString();
			btn.SetUI(delegate
			{
				// The day comes from the object name set just above, so each closure reads its own
				// button's day.
				int day = Convert.ToInt32(btn.gameObject.name);
				if (day != this.mDay)
				{
					// Locked days show an alert with the days remaining; day 5 with nCurDay 3
					// reports 2.
					if (day > this.Info.nCurDay)
					{
						Global.Alert(Global.GetTip("QTL_LOCKTip", new object[]
						{
							day - this.Info.nCurDay
						}), false, new object[0]);
					}
					else
					{
						this.mDay = day;
						if (this.daybtnSelect != null)
						{
							this.daybtnSelect.OnUnSelectUI();
						}
						this.daybtnSelect = btn;
						this.viewData.Send_GetDailyInfo(this.mDay);
						// Clearing the tab selection makes Result_DailyInfo auto-click the first
						// tab once this day's tasks arrive.
						if (this.taskTypeSelect != null)
						{
							this.taskTypeSelect.OnUnSelectUI();
							this.taskTypeSelect = null;
							this.mType = 0;
						}
						if (this.labelNameDic.ContainsKey(this.mDay))
						{
							this.CreateTypeBtn(this.labelNameDic[this.mDay]);
						}
						btn.OnSelectUI();
					}
				}
			}, Global.GetTip("H_B_L_10688", new object[]
			{
				i
			}), "img_kfqtl_tsyq1", "img_kfqtl_tsyq2", default(Color), default(Color));
			// Auto-selects the current day as it is created, which sends the first daily request;
			// the null check keeps it to one click.
			if (this.daybtnSelect == null && Convert.ToInt32(btn.gameObject.name) == this.Info.nCurDay)
			{
				btn.BgClick(btn.gameObject);
			}
			this.dayBtnList.Add(btn);
			this.dayBtn_tf.GetComponent<UIGrid>().Reposition();
		}
		// Writes each day's nDay and nState to the error log.
		for (int j = 0; j < this.Info.dayTaskState.Count; j++)
		{
			string text = "第";
			int nDay = this.Info.dayTaskState[j].nDay;
			string text2 = nDay.ToString();
			string text3 = "天，是否全领取==";
			nDay = this.Info.dayTaskState[j].nState;
			LoggerHelper.Error(text + text2 + text3 + nDay.ToString(), null, false);
		}
	}

	/// <summary>
	/// Config string split on ';': field 0 is a pet id, field 1 a scale percentage, fields 2 to 4 a
	/// position and fields 5 to 7 a rotation. For example, a scale of 150 becomes 1.5. At least
	/// eight fields are required.
	/// </summary>
	private void ShowModel(string str)
	{
		string[] array = str.Split(new char[]
		{
			';'
		});
		int key = int.Parse(array[0]);
		int modelId = 0;
		pet_baseDB pet_baseDB = JsonDB.Get_pet_baseDB(key);
		if (pet_baseDB != null)
		{
			this.modelName_lbl.text = pet_baseDB._name;
			modelId = pet_baseDB._modelID;
		}
		// The name label is still set when the model holder is missing; only loading the model is
		// skipped.
		if (this.ui3DModel != null)
		{
			PlayerSculptParam playerSculptParam = new PlayerSculptParam();
			playerSculptParam.systemUId = 10;
			playerSculptParam.instanceID = modelId;
			playerSculptParam.centerSprite = this.model_spr;
			playerSculptParam.scale = StringExpand.AFToFloat(array[1], 0f) / 100f;
			playerSculptParam.pos = new Vector3(StringExpand.AFToFloat(array[2], 0f), StringExpand.AFToFloat(array[3], 0f), StringExpand.AFToFloat(array[4], 0f));
			playerSculptParam.modelRotate = new Vector3(StringExpand.AFToFloat(array[5], 0f), StringExpand.AFToFloat(array[6], 0f), StringExpand.AFToFloat(array[7], 0f));
			playerSculptParam.gender = Global.mInterClient.mMainCharacter.mGender;
			playerSculptParam.job = Global.mInterClient.mMainCharacter.mJob;
			this.ui3DModel.LoadOtherModel(playerSculptParam);
		}
	}

	/// <summary>
	/// Splits the bar into five equal steps. With a bar width of 500 and barMax 1000, step width is
	/// 100 and the step value is 200, so the third marker sits at startX + 300 labelled 600. barMax
	/// / 5 is integer division.
	/// </summary>
	private void CreateAwardItem()
	{
		float stepWidth = this.bar_spr.localSize.x / 5f;
		int stepValue = this.barMax / 5;
		float startX = this.bar_spr.transform.localPosition.x;
		int step = 1;
		foreach (QiTianLeProgressAwardsDB qiTianLeProgressAwardsDB in JsonDB.QiTianLeProgressAwardsDBDict.Values)
		{
			float newx = startX + (float)step * stepWidth;
			int progressValue = stepValue * step;
			// Existing marker children are reused by position, so reopening does not duplicate
			// them.
			Transform transform = (step - 1 < this.arrowParent_tf.childCount) ? this.arrowParent_tf.GetChild(step - 1) : Global.AddWidget<Transform>(this.arrowParent_tf, this.arrowItem_go);
			transform.SetParent(this.arrowParent_tf);
			TransformExpand.AFSetScaleAll(transform, 1f);
			TransformExpand.AFSetXY(transform, newx, 0f);
			step++;
			Transform transform2 = transform.Find("award|tf");
			UILabel component = transform.Find("num").GetComponent<UILabel>();
			UILabel component2 = transform.Find("name").GetComponent<UILabel>();
			// _awards[0] is the item id and _awards[1] its count.
			itemdefDB itemdefDB = JsonDB.Get_itemdefDB(Convert.ToInt32(qiTianLeProgressAwardsDB._awards[0]));
			if (itemdefDB != null)
			{
				component2.text = StringHelper.BuildString(new object[]
				{
					EquipUtil.GetEffectLabelColor(itemdefDB._quality),
					itemdefDB._name,
					"[-]"
				});
			}
			component.text = StringHelper.BuildString(new object[]
			{
				Global.GetTip("MergeRank_Tip_5", new object[0]),
				progressValue
			});
			UtilItemParam utilItemParam = new UtilItemParam();
			utilItemParam.mParent = transform2;
			utilItemParam.mTypeID = Convert.ToInt32(qiTianLeProgressAwardsDB._awards[0]);
			utilItemParam.mZipNum = Convert.ToInt32(qiTianLeProgressAwardsDB._awards[1]);
			utilItemParam.mLocalScale = new Vector3(0.8f, 0.8f, 0.8f);
			// A marker that already holds an item view has it refilled; otherwise a new one is
			// created under award|tf.
			if (transform2.childCount > 0)
			{
				transform2.GetChild(0).GetComponent<PubItemView>().Create(utilItemParam);
			}
			else
			{
				Global.uiMsgReceive.CreatPubItem(utilItemParam);
			}
		}
	}

	/// <summary>
	/// Shows the time, waits one second, then decrements. Reaching zero hides the timer and
	/// refreshes the claim button and its red dot.
	/// </summary>
	private IEnumerator CountDown()
	{
		while (this.Info.nCountdown > 0)
		{
			string str = Global.GetTip("QTL_CD", new object[]
			{
				TimeFormatHelper.TimeToString(this.Info.nCountdown)
			});
			this.getTime_lbl.text = str;
			yield return WaitForSecondsCache.WaitForSeconds_1;
			this.Info.nCountdown--;
			if (this.Info.nCountdown <= 0)
			{
				this.getTime_go.SetActive(false);
				this.redpoint_go.SetActive(this.isCanGet);
				Global.SetGreyRecursively(this.get_go, !this.isCanGet);
			}
		}
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(this.get_go).onClick = new UIEventListener.VoidDelegate(this.GetClick);
		UIEventListener.Get(this.help_go).onClick = new UIEventListener.VoidDelegate(this.HelpClick);
		UIEventListener.Get(this.close_go).onClick = new UIEventListener.VoidDelegate(this.CloseClick);
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener("QitianLe_OpenInfo", new Action<object>(this.Result_OpenInfo));
		MsgDispatch.AddListener("QitianLe_DailyInfo", new Action<object>(this.Result_DailyInfo));
		MsgDispatch.AddListener("QitianLe_AwardState", new Action<object>(this.Result_AwardState));
		MsgDispatch.AddListener("QitianLe_TaskState", new Action<object>(this.Result_TaskState));
	}

	/// <summary>
	/// New delegates wrapping the same method and target compare equal in .NET to those added in
	/// AddListeners.
	/// </summary>
	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener("QitianLe_OpenInfo", new Action<object>(this.Result_OpenInfo));
		MsgDispatch.RemoveListener("QitianLe_DailyInfo", new Action<object>(this.Result_DailyInfo));
		MsgDispatch.RemoveListener("QitianLe_AwardState", new Action<object>(this.Result_AwardState));
		MsgDispatch.RemoveListener("QitianLe_TaskState", new Action<object>(this.Result_TaskState));
	}

	/// <summary>
	/// ui3DModel must exist before ShowModel, which loads a model only when it is non-null. barMax
	/// must be set before the opening payload runs CreateAwardItem and SetBar. If the config row is
	/// missing, barMax stays 0.
	/// </summary>
	private void Awake()
	{
		this.ui3DModel = UI3DModelMgr.Pool(this.model_spr.gameObject);
		this.ui3DModel.SetRotateStatus(false);
		QiTianLePublicDB qiTianLePublicDB = JsonDB.Get_QiTianLePublicDB(1);
		if (qiTianLePublicDB != null)
		{
			this.barMax = qiTianLePublicDB._totalProgress;
			this.ShowModel(qiTianLePublicDB._model);
		}
		this.SetLabelDic();
		this.viewData = ModelManager.Instance.Get<WonderfulActivityViewData>();
		this.viewData.Send_OpenPanel();
		this.AddUIListeners();
		this.AddListeners();
	}

	private void Start()
	{
		Global.LoadEffect("qitianle_effect", this.effect_spr, null, true);
	}

	/// <summary>
	/// Unsubscribes so dispatched messages no longer reach a destroyed panel.
	/// </summary>
	private void OnDestroy()
	{
		this.RemoveListeners();
	}
}
