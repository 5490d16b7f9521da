/*
 * Welfare panel with a column of left-hand tabs, each keyed by an integer UID and mapped by list
 * position to a sub-panel index 0 to 7. Awake registers the tabs and red points, hides the tabs
 * whose UID is not open, and subscribes to red-point refreshes. Start then picks a UID through
 * openId and turns it into a tab index. Change_Button creates the chosen sub-panel from its prefab
 * the first time and caches it. It then restyles the tab sprites, shows only that cached panel and
 * broadcasts the new index. m_ShowType holds the current index and starts at -1, so the first
 * switch always runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using LogicLibrary;

public class FuLiPanelData : CustomBehavior
{
	public UIButton upArrow_btn;

	public UIButton downArrow_btn;

	public UIScrollBar leftScrollBar_sbar;

	public UIScrollView leftItemScrollView_sv;

	public UIGrid leftItemGrid_grid;

	private LogicLibrary.FuLiPanelLogic logic;

	/// <summary>
	/// UID to tab background sprite, filled in AddBtn from m_bgBtnLis by fixed position.
	/// </summary>
	private Dictionary<int, UISprite> m_Buttons = new Dictionary<int, UISprite>();

	public List<UISprite> m_bgBtnLis;

	/// <summary>
	/// UID to red-point transform; RefreshRedPoint walks it to toggle the dots and to choose
	/// openId.
	/// </summary>
	private Dictionary<int, Transform> RedPointDic = new Dictionary<int, Transform>();

	public List<UISprite> redPoints;

	public List<UISprite> title_sprList;

	private int m_ShowType = -1;

	/// <summary>
	/// Tab index to created sub-panel; ChangePanel shows one entry and hides the rest, so panels
	/// never opened are absent.
	/// </summary>
	private Dictionary<int, GameObject> m_CachePanel = new Dictionary<int, GameObject>();

	private string openIndex = "";

	/// <summary>
	/// Stays 0 until RefreshRedPoint stores the first enumerated UID that has a red point; Start
	/// turns it into the opening tab.
	/// </summary>
	private int openId;

	public GameObject qirihaolipanel_pref;

	public GameObject qiandaopanel_pref;

	public GameObject dengjilibaopanel_pref;

	public GameObject OnLineRewardspanel_pref;

	public GameObject ZhaoHuiPanel_pref;

	public GameObject BulletinPanel_pref;

	public GameObject cdkeypanel_pref;

	private QiRiHaoLiData qiRiHaoLiData;

	private QianDaoData qianDaoData;

	private DengJiLiBaoData dengJiLiBaoData;

	private ZhaoHuiPanelData zhaoHuiPanelData;

	private OnLineRewardspanelData onLineRewardspanelData;

	private CDKeyData cDKeyData;

	private BulletinPanelData bulletinPanelData;

	/// <summary>
	/// Returns at once on a null param. Otherwise it unboxes an int, which throws
	/// InvalidCastException if param holds any other type.
	/// </summary>
	public override void Init(object param)
	{
		if (param == null)
		{
			return;
		}
		int num = (int)param;
	}

	/// <summary>
	/// Maps a UID to a tab index string. For example, 1117 gives "2", and 1031, 1119 and any
	/// unlisted UID, 0 included, give "0". The result is never empty.
	/// </summary>
	private string InitOpenIndex(int openIndex)
	{
		string result;
		switch (openIndex)
		{
		case 1031:
		case 1119:
			result = "0";
			break;
		case 1297:
			result = "1";
			break;
		case 1117:
			result = "2";
			break;
		case 1116:
			result = "3";
			break;
		case 1120:
			result = "4";
			break;
		case 1194:
			result = "5";
			break;
		case 1195:
			result = "6";
			break;
		case 1196:
			result = "7";
			break;
		default:
			result = "0";
			break;
		}
		return result;
	}

	public void UpArrowClick()
	{
		// Near the top of the scroll range (value 0.1 or less) there is nothing left to scroll up,
		// so the click is ignored.
		if (this.leftScrollBar_sbar.value <= 0.1f)
		{
			return;
		}
		// Reuses the scrolling helper from FashionSystemPanelLogic, moving the left list by 200
		// units.
		ModelManager.Instance.Get<FashionSystemPanelLogic>().SetScroll(this.leftItemScrollView_sv, UtilScrollDic.Up, 200f);
	}

	public void DownArrowClick()
	{
		// Mirrors UpArrowClick and ignores the click at 0.9 or more, near the bottom.
		if (this.leftScrollBar_sbar.value >= 0.9f)
		{
			return;
		}
		ModelManager.Instance.Get<FashionSystemPanelLogic>().SetScroll(this.leftItemScrollView_sv, UtilScrollDic.Down, 200f);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

    private void Awake()
	{
		if (this.logic == null)
		{
			this.logic = ModelManager.Instance.Get<LogicLibrary.FuLiPanelLogic>();
		}
		// The matching RemoveListener is in OnDestroy, so this subscription lasts as long as the
		// object.
		AllaNor.MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(this.RefreshRedPoint));
		this.AddBtn();
		// Runs after AddBtn, whose FreshAllButtons only toggles visibility, so every title starts
		// on its unselected sprite variant 1.
		this.SetIcon();
	}
    
    private void Start()
	{
		// Must come before InitOpenIndex because it is what sets openId from the red points. With
		// no red points openId stays 0, which maps to tab "0".
		this.RefreshRedPoint(null);
        this.openIndex = this.InitOpenIndex(this.openId);
        if (!string.IsNullOrEmpty(this.openIndex)) {
		    this.Change_Button(this.openIndex);
        }
	}

    private void OnDestroy()
	{
		AllaNor.MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, new Action<object>(this.RefreshRedPoint));
	}

	private void RefreshRedPoint(object obj = null)
	{
		foreach (KeyValuePair<int, Transform> current in RedPointDic)
		{
			current.Value.gameObject.SetActive(RedPointTipsData.HasRedPoint(current.Key));
			// Only the first match is kept, because later keys see openId as non-zero.
			if (RedPointTipsData.HasRedPoint(current.Key) && openId == 0) {
				openId = current.Key;
			}
		}
	}

	/// <summary>
	/// Position i in m_bgBtnLis and redPoints becomes tab index i, matching InitOpenIndex and the
	/// Change_Button cases. Both lists need at least 8 entries. Dictionary.Add throws on a repeated
	/// key, so this runs only once, from Awake.
	/// </summary>
	private void AddBtn()
	{
		this.m_Buttons.Add(1119, this.m_bgBtnLis[0]);
		this.RedPointDic.Add(1119, this.redPoints[0].transform);
		this.m_Buttons.Add(1297, this.m_bgBtnLis[1]);
		this.RedPointDic.Add(1297, this.redPoints[1].transform);
		this.m_Buttons.Add(1117, this.m_bgBtnLis[2]);
		this.RedPointDic.Add(1117, this.redPoints[2].transform);
		this.m_Buttons.Add(1116, this.m_bgBtnLis[3]);
		this.RedPointDic.Add(1116, this.redPoints[3].transform);
		this.m_Buttons.Add(1120, this.m_bgBtnLis[4]);
		this.RedPointDic.Add(1120, this.redPoints[4].transform);
		this.m_Buttons.Add(1194, this.m_bgBtnLis[5]);
		this.RedPointDic.Add(1194, this.redPoints[5].transform);
		this.m_Buttons.Add(1195, this.m_bgBtnLis[6]);
		this.RedPointDic.Add(1195, this.redPoints[6].transform);
		this.m_Buttons.Add(1196, this.m_bgBtnLis[7]);
		this.RedPointDic.Add(1196, this.redPoints[7].transform);
		this.FreshAllButtons();
	}

	private void FreshAllButtons()
	{
		bool changed = false;
		foreach (KeyValuePair<int, UISprite> current in this.m_Buttons)
		{
			int key = current.Key;
			// The UID is passed as a string; a closed UID hides its tab.
			bool isOpen = SystemOpenUtil.CheckUIDOpen(key.ToString());
			if (current.Value.gameObject.activeSelf != isOpen)
			{
				current.Value.gameObject.SetActive(isOpen);
				changed = true;
			}
		}
		// The grid is asked to re-lay out only when some tab's visibility actually flipped.
		if (changed)
		{
			this.leftItemGrid_grid.repositionNow = true;
		}
	}

	private void ChangeBg()
	{
		// Index equal to m_ShowType gets the selected sprite and title variant 2; all others get
		// variant 1. title_sprList must be at least as long as m_bgBtnLis.
		for (int i = 0; i < this.m_bgBtnLis.Count; i++)
		{
			if (i == this.m_ShowType)
			{
				this.m_bgBtnLis[i].spriteName = "btn_xzfwq1";
				this.title_sprList[i].spriteName = StringHelper.BuildString(new object[]
				{
					"img_fulitilte",
					i,
					2
				});
			}
			else
			{
				this.m_bgBtnLis[i].spriteName = "btn_xzfwq2";
				this.title_sprList[i].spriteName = StringHelper.BuildString(new object[]
				{
					"img_fulitilte",
					i,
					1
				});
			}
			this.title_sprList[i].MakePixelPerfect();
		}
	}

	private void SetIcon()
	{
		for (int i = 0; i < this.title_sprList.Count; i++)
		{
			this.title_sprList[i].spriteName = StringHelper.BuildString(new object[]
			{
				"img_fulitilte",
				i,
				1
			});
		}
	}

	private void Change_Button(string str)
	{
		// For example, "2" parses to 2. Text that does not parse yields 0, per the default
		// argument.
		int showType = AFUtil.ParseInt(str, 0);
		// Re-selecting the current tab is a no-op: nothing is rebuilt, restyled or broadcast.
		if (this.m_ShowType == showType)
		{
			return;
		}
		this.m_ShowType = showType;
		switch (showType)
		{
		case 0:
			// The sub-panel is created under this transform only on first use, and the cache entry
			// then lets ChangePanel toggle it later.
			if (this.qiRiHaoLiData == null)
			{
				this.qiRiHaoLiData = Global.AddWidget<QiRiHaoLiData>(base.transform, this.qirihaolipanel_pref);
				if (!this.m_CachePanel.ContainsKey(showType))
				{
					this.m_CachePanel[showType] = this.qiRiHaoLiData.gameObject;
				}
			}
			// The seven-day panel gets internal layer 20, while every other case uses 10.
			UIManager.GetInstance().ChangeInternalLayer(this.qiRiHaoLiData.gameObject, 20, 0);
			break;
		case 1:
			if (this.qianDaoData == null)
			{
				this.qianDaoData = Global.AddWidget<QianDaoData>(base.transform, this.qiandaopanel_pref);
				if (!this.m_CachePanel.ContainsKey(showType))
				{
					this.m_CachePanel[showType] = this.qianDaoData.gameObject;
				}
			}
			UIManager.GetInstance().ChangeInternalLayer(this.qianDaoData.gameObject, 10, 0);
			break;
		case 2:
			if (this.dengJiLiBaoData == null)
			{
				this.dengJiLiBaoData = Global.AddWidget<DengJiLiBaoData>(base.transform, this.dengjilibaopanel_pref);
				if (!this.m_CachePanel.ContainsKey(showType))
				{
					this.m_CachePanel[showType] = this.dengJiLiBaoData.gameObject;
				}
			}
			UIManager.GetInstance().ChangeInternalLayer(this.dengJiLiBaoData.gameObject, 10, 0);
			break;
		case 3:
			if (this.onLineRewardspanelData == null)
			{
				this.onLineRewardspanelData = Global.AddWidget<OnLineRewardspanelData>(base.transform, this.OnLineRewardspanel_pref);
				if (!this.m_CachePanel.ContainsKey(showType))
				{
					this.m_CachePanel[showType] = this.onLineRewardspanelData.gameObject;
				}
			}
			UIManager.GetInstance().ChangeInternalLayer(this.onLineRewardspanelData.gameObject, 10, 0);
			break;
		case 4:
			if (this.zhaoHuiPanelData == null)
			{
				this.zhaoHuiPanelData = Global.AddWidget<ZhaoHuiPanelData>(base.transform, this.ZhaoHuiPanel_pref);
				if (!this.m_CachePanel.ContainsKey(showType))
				{
					this.m_CachePanel[showType] = this.zhaoHuiPanelData.gameObject;
				}
			}
			UIManager.GetInstance().ChangeInternalLayer(this.zhaoHuiPanelData.gameObject, 10, 0);
			break;
		case 5:
			if (this.bulletinPanelData == null)
			{
				this.bulletinPanelData = Global.AddWidget<BulletinPanelData>(base.transform, this.BulletinPanel_pref);
				if (!this.m_CachePanel.ContainsKey(showType))
				{
					this.m_CachePanel[showType] = this.bulletinPanelData.gameObject;
				}
			}
			UIManager.GetInstance().ChangeInternalLayer(this.bulletinPanelData.gameObject, 10, 0);
			break;
		case 6:
			if (this.cDKeyData == null)
			{
				this.cDKeyData = Global.AddWidget<CDKeyData>(base.transform, this.cdkeypanel_pref);
				if (!this.m_CachePanel.ContainsKey(showType))
				{
					this.m_CachePanel[showType] = this.cDKeyData.gameObject;
				}
			}
			UIManager.GetInstance().ChangeInternalLayer(this.cDKeyData.gameObject, 10, 0);
			break;
		}
		// Runs after the switch, so a freshly created panel is already cached when ChangePanel
		// hides or shows entries.
		this.ChangeBg();
		this.ChangePanel(showType);
		AllaNor.MsgDispatch.SendMsg("FuLiPanelData_Left_Click", showType);
	}

	/// <summary>
	/// Uses the AFShow and AFHide extensions rather than SetActive on the cached objects.
	/// </summary>
	private void ChangePanel(int id)
	{
		foreach (KeyValuePair<int, GameObject> current in this.m_CachePanel)
		{
			if (current.Key == id)
			{
				GameObjectExpand.AFShow(current.Value);
			}
			else
			{
				GameObjectExpand.AFHide(current.Value);
			}
		}
	}

	public void closePanel()
	{
		// Closes this panel through UIManager under the name "fulipanel".
		UIManager.GetInstance().Close("fulipanel");
	}
}
