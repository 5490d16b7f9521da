/*
 * Runs the equipment upgrade window's tab bar. In Awake it hooks FRESH_RED_POINT and runs
 * InitTagEvent, which hides tabs that fail the system or UID open checks, wires clicks on the rest
 * and records each tab's "redPoint" child under the tab's numeric name. Init picks the starting
 * tab, which is 104801 unless param gives UIPanelID, and an optional position, clicks that tab,
 * then sets up the guide. ClickTag moves the highlight, maps the tag id to a panel name and opens
 * that panel under panel_tf through a coroutine, after closing the previous panel.
 */
using DataLibrary;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LogicLibrary;
using AllaNor;

public class EquipUpgradePanelView : CustomBehavior
{
	public UIGrid tag_grid;
	public Transform panel_tf;
	public Transform tagSelect_tf;
	public Color tagSelectColor;
	public Color tagUnselectColor;

	//属性部分
	private int curTagType;
	private string lastOpenPanelName;
	private UILabel curTagLabel;
	private bool isOpeningPanel;
	/// <summary>
	/// int.MaxValue marks "no position". OpenTagPanel resets it after each open, so a position from
	/// Init reaches only the first panel opened.
	/// </summary>
	private int defaultPos = int.MaxValue;
	private Dictionary<int, GameObject> redPointDic = new Dictionary<int, GameObject>();


	void AddUIListeners()
	{
		
	}

	void AddListeners()
	{
		 MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, this.NotifyItemChange);
		
	}


	void RemoveListeners()
	{
		 MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, this.NotifyItemChange);
	}

	void Awake()
	{
		AddUIListeners();
		AddListeners();
		InitTagEvent();
	}
	
	void OnDestroy()
	{
		RemoveListeners();
	}


	void NotifyItemChange(object param)
	{
		// Does nothing until InitTagEvent has registered at least one tab with a redPoint child.
		if (redPointDic.Count > 0)
			CheckTagRedPoint();

	}

	void InitTagEvent()
	{
		foreach (Transform oChild in tag_grid.transform)
		{
			//检查系统开启与UID开启
			if (!SystemOpenUtil.CheckSystemOpen(StringExpand.AFToInt(oChild.name, 0))||
				!SystemOpenUtil.CheckUIDOpen(oChild.name))
			{
				GameObjectExpand.AFHide(oChild.gameObject);
			}
			else
			{
				UIEventListener.Get(oChild.gameObject).onClick = ClickTag; ;
				Transform redPointT = oChild.Find("redPoint");
				int uiPanelId = StringExpand.AFToInt(oChild.name, 0);
				// Tabs without a redPoint child are left out, and a repeated id keeps its first
				// entry.
				if (redPointT != null && !redPointDic.ContainsKey(uiPanelId))
				{
					redPointDic.Add(uiPanelId, redPointT.gameObject);
				}
			}
		}
		// Repositioning after hiding lets the visible tabs close up the gaps.
		tag_grid.Reposition();
	}

	void CheckTagRedPoint()
	{
		foreach (KeyValuePair<int, GameObject> kvp in redPointDic)
		{
			kvp.Value.SetActive(RedPointTipsData.HasRedPoint(kvp.Key));
		}
	}

	public override void Init(object param)
	{
		int targetPanel = 104801;
		if (param != null)
		{
			// param must be a Dictionary<string, int>, or this cast throws.
			Dictionary<string, int> dic = (Dictionary<string, int>)param;
			if (dic.ContainsKey("UIPanelID"))
			{
				targetPanel = dic["UIPanelID"];
			}

			if (dic.ContainsKey("position"))
			{
				defaultPos = dic["position"];
			}
		}

		Transform tagObj = tag_grid.transform.Find(targetPanel.ToString());
		if (tagObj != null)
			ClickTag(tagObj.gameObject);
		InitGuide();

	}

	void ClickTag(GameObject go)
	{
		// Ignores a null object, the current tab (matched by name against curTagType) and any
		// click made while a panel is still opening.
		if (go == null || curTagType.ToString().Equals(go.name) || isOpeningPanel)
			return;

		if (curTagLabel != null)
		{
			curTagLabel.effectColor = tagUnselectColor;
		}

		curTagLabel = go.GetComponentInChildren<UILabel>();
		curTagLabel.effectColor = tagSelectColor;

		curTagType = StringExpand.AFToInt(go.name, 0);
		// Reparenting and resetting places the highlight exactly on the clicked tab.
		tagSelect_tf.SetParent(go.transform);
		TransformExpand.AFReset(tagSelect_tf);

		string tagName = "";
		switch (curTagType)
		{
			case 104801:
				tagName = "equipleveluppanel";
				break;
			case 104802:
				tagName = "equipcomposepanel";
				break;
			case 104803:
				tagName = "equiphardenpanel";
				break;
			case 104804:
				tagName = "equipsignaturepanel";
				break;
			case 1054:
				tagName = "equipgempanel";
				break;
			default:
				break;
		}
		// An id with no panel name closes the open panel without opening another.
		if (!string.IsNullOrEmpty(tagName))
			StartCoroutine(OpenTagPanel(tagName));
		else
			CloseTagPanel();

		CheckTagRedPoint();
	}

	IEnumerator OpenTagPanel(string panel_name)
	{
		if (!string.IsNullOrEmpty(panel_name))
		{
            isOpeningPanel = true;
            // isOpeningPanel blocks ClickTag while the old panel closes, the coroutine waits a
            // frame and the new panel opens.
            CloseTagPanel();

			yield return null;
			lastOpenPanelName = panel_name;
			UIManager.GetInstance().Open(panel_name, defaultPos, 0, panel_tf, null, false, UIManager.UILayerType.Default);
            isOpeningPanel = false;
        }

		// Waits one more frame before clearing defaultPos back to int.MaxValue.
		yield return null;
        this.defaultPos = int.MaxValue;
	}

	void CloseTagPanel()
	{
		if (!string.IsNullOrEmpty(lastOpenPanelName))
		{
			UIManager.GetInstance().Close(lastOpenPanelName);
			lastOpenPanelName = "";
		}
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}

	public void InitGuide()
	{
		GuideManagerLogic guideManager = ModelManager.Instance.Get<GuideManagerLogic>();

		// Registers the compose tab (104802) click as guide step 10480203 and the window close
		// button as step 10480206, then advances the guide. If that tab is absent the guide is
		// ended instead.
		if (guideManager.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.EquipComposeRoleMsgBtn))
		{
			//起点1
			Transform compareBtn = null;
			foreach (Transform tf in tag_grid.transform)
			{
				if (tf.name.Equals("104802"))
				{
					compareBtn = tf;
					break;
				}
			}
			if (compareBtn == null)
			{
				guideManager.EndGuide(1);
				return;
			}

			guideManager.AddGuideAllBtnDic(10480203, compareBtn.transform
									, delegate () { ClickTag(compareBtn.gameObject); }
									, false);//1


			guideManager.AddGuideAllBtnDic(10480206, AfWindowMgrView.Instance.curWindow.afMenuBg.menuBg.close_go.transform
									 , delegate () { AfWindowMgrView.Instance.curWindow.afMenuBg.menuBg.CloseClick(null); }
									 , true);//6
			guideManager.DoNextGuideStep();
		}


	}

}
