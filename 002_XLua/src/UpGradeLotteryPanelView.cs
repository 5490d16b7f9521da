/*
 * Runs a turntable lottery panel. Awake reads the pond entries from config row 1, fills the award
 * slots and requests the opening info. From then on, two dispatched messages drive the view.
 * Lottery_OpenInfo refreshes the balance, remaining count and record log. Lottery_ResultLog does
 * the same, then spins the arrow to the won index, and when the spin ends AnimEnd rebuilds the
 * log, reports the item and scrolls the log. isPlayIng is set on a result and cleared in AnimEnd,
 * so PlayClick refuses a new request while a spin is running.
 */
using DataLibrary;
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class UpGradeLotteryPanelView : MonoBehaviour
{
	private Coroutine co;

	private UpLevelTurntableDB DB;

	/// <summary>
	/// Holds the entries of DB._pond split on '|', each of the form typeId;count. The index in a
	/// lottery result selects one of them.
	/// </summary>
	private string[] pondArr;

	private int stageLoopCount = 2;

	private bool canPlay = true;

	private bool isPlayIng;

	private UIScrollBar m_ScrollBar;

	public UISprite eff_spr;

	public GameObject scrollBar_go;

	public Transform dragBox_tf;

	public GameObject close_go;

	public GameObject skipAnim_go;

	public GameObject gou_go;

	public Transform award_tf;

	public Transform arrow_tf;

	public GameObject select_go;

	public GameObject play_go;

	public UILabel onePrice_lbl;

	public UILabel todayNum_lbl;

	public UILabel have_lbl;

	public GameObject help_go;

	public UILabel desp_lbl;

	public UILabel logItem_lbl;

	public UIScrollView log_sv;

	public Transform log_tf;

	private void CreateAward()
	{
		// Each entry fills the award slot with the same child index. Entries past the child count
		// are parsed but not shown; for example, 14 entries with 12 children show only the first
		// 12.
		for (int i = 0; i < this.pondArr.Length; i++)
		{
			string[] array = this.pondArr[i].Split(new char[]
			{
				';'
			});
			int typeId = Convert.ToInt32(array[0]);
			int count = Convert.ToInt32(array[1]);
			if (i < this.award_tf.childCount)
			{
				UtilItemParam utilItemParam = new UtilItemParam();
				utilItemParam.mParent = this.award_tf.GetChild(i);
				utilItemParam.mTypeID = typeId;
				utilItemParam.mZipNum = (long)count;
				utilItemParam.mLocalScale = new UnityEngine.Vector3(0.8f, 0.8f, 0.8f);
				Global.uiMsgReceive.CreatPubItem(utilItemParam);
			}
		}
	}

	private void CreateLog(List<UpLevelTurntable.LottryRecord> list)
	{
		for (int i = 0; i < list.Count; i++)
		{
			UILabel uILabel = Global.AddWidget<UILabel>(this.log_tf, this.logItem_lbl.gameObject);
			itemdefDB itemdefDB = JsonDB.Get_itemdefDB(list[i].nItemID);
			// If no item definition is found, the label is still added but its text is not set.
			if (itemdefDB != null)
			{
				uILabel.text = StringHelper.BuildString(new object[]
				{
					"[614435]",
					StringHelper.GetShortName(list[i].name),
					Global.GetTip("Get_W_T"),
					"[-]",
					ColorFormatHelper.GetHexColorByQuality(itemdefDB._quality, false, true),
					itemdefDB._name
				});
			}
			this.log_tf.GetComponent<UIGrid>().Reposition();
		}
	}

	private void Update_OpenInfo(object param)
	{
		if (param == null)
		{
			return;
		}
		UpLevelTurntable.S_C_PanelData s_C_PanelData = param as UpLevelTurntable.S_C_PanelData;
		this.have_lbl.text = s_C_PanelData.nBalance.ToString();
		this.todayNum_lbl.text = Global.GetTip("Xk_ZhaoMu_RemainTimesTip", new object[]
		{
			s_C_PanelData.nRemainCnt
		});
		this.canPlay = (s_C_PanelData.nRemainCnt > 0);
		if (s_C_PanelData.recordList == null || s_C_PanelData.recordList.Count <= 0)
		{
			return;
		}
		this.CreateLog(s_C_PanelData.recordList);
	}

	private void Result_LotteryLog(object param)
	{
		if (param == null)
		{
			return;
		}
		// Set before the spin starts and cleared in AnimEnd, so PlayClick rejects clicks until the
		// animation finishes.
		this.isPlayIng = true;
		UpLevelTurntable.S_C_LottryResult result = param as UpLevelTurntable.S_C_LottryResult;
		this.have_lbl.text = result.nBalance.ToString();
		this.todayNum_lbl.text = Global.GetTip("Xk_ZhaoMu_RemainTimesTip", new object[]
		{
			result.nRemainCnt
		});
		this.canPlay = (result.nRemainCnt > 0);
		int index = result.nIndex;
		// Indices are 30 degrees apart with a 15-degree offset. For example, index 2 gives 75,
		// which is passed negated as -75.
		float to = 30f * (float)index + 15f;
		float delay = 1.5f;
		// When gou_go is active (SkipAnimClick toggles it), the spin starts without the 1.5-second
		// delay.
		if (this.gou_go.activeSelf)
		{
			delay = 0f;
		}
		Global.DoTurntableAnim(this.arrow_tf, -to, this.stageLoopCount, delay, true, delegate
		{
			this.AnimEnd(index, result.recordList);
		});
	}

	private void AnimEnd(int index, List<UpLevelTurntable.LottryRecord> list)
	{
		// For logs longer than 12 entries, a delayed scroll to the end is scheduled. Any pending
		// one is stopped first, so only one runs at a time.
		if (list.Count > 12)
		{
			if (this.co != null)
			{
				base.StopCoroutine(this.co);
			}
			this.co = base.StartCoroutine(this.SetSv());
		}
		this.select_go.SetActive(true);
		this.isPlayIng = false;
		Dictionary<string, int> dictionary = new Dictionary<string, int>();
		string[] array = this.pondArr[index].Split(new char[]
		{
			';'
		});
		int typeId = Convert.ToInt32(array[0]);
		int count = Convert.ToInt32(array[1]);
		dictionary["typeId"] = typeId;
		dictionary["num"] = count;
		MsgDispatch.SendMsg(LocalMsgType.CLIENT_GET_ITEM_CHATMESSAGE, dictionary, false);
		// Walks backwards because children are removed during the loop, and keeps the template
		// label. Each old entry is detached before Destroy; since Destroy is deferred to the end
		// of the frame, this keeps it out of the grid that CreateLog repositions.
		for (int i = this.log_tf.childCount - 1; i >= 0; i--)
		{
			Transform child = this.log_tf.GetChild(i);
			if (child.gameObject != this.logItem_lbl.gameObject)
			{
				child.parent = null;
				UnityEngine.Object.Destroy(child.gameObject);
			}
		}
		this.CreateLog(list);
	}

	private IEnumerator SetSv()
	{
		// Sets the bar after a short wait rather than in the same frame as the log rebuild.
		yield return WaitForSecondsCache.WaitForSeconds_01;
		this.m_ScrollBar.value = 1f;
		yield break;
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(this.close_go).onClick = new UIEventListener.VoidDelegate(this.CloseClick);
		UIEventListener.Get(this.skipAnim_go).onClick = new UIEventListener.VoidDelegate(this.SkipAnimClick);
		UIEventListener.Get(this.play_go).onClick = new UIEventListener.VoidDelegate(this.PlayClick);
		UIEventListener.Get(this.help_go).onClick = new UIEventListener.VoidDelegate(this.HelpClick);
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener("Lottery_OpenInfo", new Action<object>(this.Update_OpenInfo));
		MsgDispatch.AddListener("Lottery_ResultLog", new Action<object>(this.Result_LotteryLog));
	}

	private void RemoveListeners()
	{
		// Newly created delegates still match the registered ones, because delegate equality
		// compares the target and the method.
		MsgDispatch.RemoveListener("Lottery_OpenInfo", new Action<object>(this.Update_OpenInfo));
		MsgDispatch.RemoveListener("Lottery_ResultLog", new Action<object>(this.Result_LotteryLog));
	}

	private void Start()
	{
		this.dragBox_tf.GetComponent<UIDragScrollView>().scrollView = this.log_sv;
	}

	private void Awake()
	{
		Global.LoadEffect("shengjijiangli_effect", this.eff_spr, null, true);
		this.m_ScrollBar = this.scrollBar_go.GetComponent<UIScrollBar>();
		this.select_go.SetActive(false);
		this.gou_go.SetActive(false);
		// pondArr is set only when config row 1 exists, and both CreateAward and AnimEnd read it.
		this.DB = JsonDB.Get_UpLevelTurntableDB(1);
		if (this.DB != null)
		{
			this.pondArr = this.DB._pond.Split(new char[]
			{
				'|'
			});
			this.onePrice_lbl.text = Global.GetTip("ONE_P_TIP", new object[]
			{
				this.DB._lotteryConsumePoint
			});
			this.CreateAward();
		}
		// Listeners are registered later in this method, so Update_OpenInfo only sees a reply that
		// is dispatched after this call returns.
		ModelManager.Instance.Get<UpgradeLotteryViewData>().Send_OpenInfo();
		this.AddUIListeners();
		this.AddListeners();
	}

	private void OnDestroy()
	{
		this.RemoveListeners();
	}

	public void CloseClick(GameObject go)
	{
		UIManager.GetInstance().Close("upgradelotterypanel");
		this.PlaySound();
	}

	public void SkipAnimClick(GameObject go)
	{
		this.gou_go.SetActive(!this.gou_go.activeSelf);
		this.PlaySound();
	}

	public void PlayClick(GameObject go)
	{
		this.PlaySound();
		if (this.isPlayIng)
		{
			Global.Alert(Global.GetTip("H_T_P_L_10148"), false, new object[0]);
			return;
		}
		// Hides the previous result marker; AnimEnd shows it again once the next spin ends.
		this.select_go.SetActive(false);
		ModelManager.Instance.Get<UpgradeLotteryViewData>().Send_Lottery();
	}

	public void HelpClick(GameObject go)
	{
		Global.ShowHelp(0xFA);
		this.PlaySound();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
