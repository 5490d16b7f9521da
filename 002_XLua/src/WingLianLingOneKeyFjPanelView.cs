/*
 * A confirmation panel with four checkboxes, one per quality number 1 to 4, that sends the ticked
 * ones through the shared WingLianLingPanelLogic and then closes. Each tick is kept in a bool
 * whose GetGouState_ property setter also shows or hides the matching tick sprite, so state and
 * picture stay in step. GouOnClickEvents flips one tick by key. ConfirmClick gathers the ticked
 * numbers in ascending order and sends them after four fixed leading values.
 */
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;

public class WingLianLingOneKeyFjPanelView : MonoBehaviour
{
	private WingLianLingPanelLogic panelLogic;

	/// <summary>
	/// Tick states for the four options. Change them through the GetGouState_ properties so the
	/// sprites follow.
	/// </summary>
	private bool gouState_1;

	private bool gouState_2;

	private bool gouState_3;

	private bool gouState_4;

	public GameObject close_go;

	public UIGrid qualityItem_grid;

	public GameObject gou1_go;

	public UISprite gou1_spr;

	public GameObject gou2_go;

	public UISprite gou2_spr;

	public GameObject gou3_go;

	public UISprite gou3_spr;

	public GameObject gou4_go;

	public UISprite gou4_spr;

	public GameObject confirm_go;

	public GameObject maskClose_go;

	public const string panelName = "winglianlingonekeyfjpanel";

	/// <summary>
	/// The setter also shows or hides gou1_spr. Writing gouState_1 directly would leave the sprite
	/// out of step.
	/// </summary>
	public bool GetGouState_1
	{
		get
		{
			return gouState_1;
		}
		set
		{
			gouState_1 = value;
			gou1_spr.gameObject.SetActive(gouState_1);
		}
	}

	public bool GetGouState_2
	{
		get
		{
			return gouState_2;
		}
		set
		{
			gouState_2 = value;
			gou2_spr.gameObject.SetActive(gouState_2);
		}
	}

	public bool GetGouState_3
	{
		get
		{
			return gouState_3;
		}
		set
		{
			gouState_3 = value;
			gou3_spr.gameObject.SetActive(gouState_3);
		}
	}

	public bool GetGouState_4
	{
		get
		{
			return gouState_4;
		}
		set
		{
			gouState_4 = value;
			gou4_spr.gameObject.SetActive(gouState_4);
		}
	}

	/// <summary>
	/// Wires the confirm, mask and close buttons. Runs once from Awake.
	/// </summary>
	private void AddUIListeners()
	{
		UIEventListener.Get(confirm_go).onClick = ConfirmClick;
		UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
		UIEventListener.Get(close_go).onClick = CloseClick;
	}

	private void AddListeners()
	{
	}

	private void RemoveListeners()
	{
	}

	private void Awake()
	{
		AddUIListeners();
		AddListeners();
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	/// <summary>
	/// The string form of param selects an option, "0" to "3" for options 1 to 4; any other value
	/// changes nothing. Example: "2" flips GetGouState_3 and shows or hides gou3_spr.
	/// </summary>
	public void GouOnClickEvents(object param)
	{
		string key = param.ToString();
		if (key != null)
		{
			if (!(key == "0"))
			{
				if (!(key == "1"))
				{
					if (!(key == "2"))
					{
						if (key == "3")
						{
							GetGouState_4 = !GetGouState_4;
						}
					}
					else
					{
						GetGouState_3 = !GetGouState_3;
					}
				}
				else
				{
					GetGouState_2 = !GetGouState_2;
				}
			}
			else
			{
				GetGouState_1 = !GetGouState_1;
			}
		}
	}

	private void ClosePanel()
	{
		UIManager.GetInstance().Close("winglianlingonekeyfjpanel");
	}

	/// <summary>
	/// Looks up the logic model on first use and reuses the cached reference afterwards.
	/// </summary>
	private WingLianLingPanelLogic GetPanelLogic()
	{
		if (panelLogic == null)
		{
			panelLogic = ModelManager.Instance.Get<WingLianLingPanelLogic>();
		}
		return panelLogic;
	}

	private void SendMsg(params object[] param)
	{
		GetPanelLogic().SendMsg(param);
	}

	public void CloseClick(GameObject go)
	{
		PlaySound();
		ClosePanel();
	}

	/// <summary>
	/// The ticks are checked from 1 to 4, so the list is always ascending. Example: options 2 and 4
	/// ticked give [2, 4] and the call SendMsg(202, 3, 0, 0, 2, 4).
	/// </summary>
	public void ConfirmClick(GameObject go)
	{
		PlaySound();
		List<int> selectedQualities = new List<int>();
		if (GetGouState_1)
		{
			selectedQualities.Add(1);
		}
		if (GetGouState_2)
		{
			selectedQualities.Add(2);
		}
		if (GetGouState_3)
		{
			selectedQualities.Add(3);
		}
		if (GetGouState_4)
		{
			selectedQualities.Add(4);
		}
		// With nothing ticked, an alert tip is shown and the panel stays open.
		if (selectedQualities.Count <= 0)
		{
			Global.Alert(Global.GetTip("WingLianLing_Tip_22"), false);
			return;
		}
		// The list holds at most four entries, so these checks pick the exact count. Each branch
		// passes exactly that many quality values after the four leading ones.
		if (selectedQualities.Count >= 4)
		{
			SendMsg(202, 3, 0, 0, selectedQualities[0], selectedQualities[1], selectedQualities[2], selectedQualities[3]);
			ClosePanel();
			return;
		}
		if (selectedQualities.Count >= 3)
		{
			SendMsg(202, 3, 0, 0, selectedQualities[0], selectedQualities[1], selectedQualities[2]);
			ClosePanel();
			return;
		}
		if (selectedQualities.Count >= 2)
		{
			SendMsg(202, 3, 0, 0, selectedQualities[0], selectedQualities[1]);
			ClosePanel();
			return;
		}
		SendMsg(202, 3, 0, 0, selectedQualities[0]);
		ClosePanel();
	}

	/// <summary>
	/// Clicking the mask closes the panel without the click sound that CloseClick plays.
	/// </summary>
	public void MaskCloseClick(GameObject go)
	{
		ClosePanel();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
