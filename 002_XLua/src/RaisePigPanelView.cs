/*
 * Shows a guild feeding panel with two fodder choices and a countdown before the next feed. Awake
 * subscribes to the "RefreshRaisePanelInfo" message and OnDestroy unsubscribes, while Init asks
 * the panel logic for data with request 107, so the labels and item slots fill only when a message
 * arrives carrying an S_C_FeedPanel. nFeedCD is shared state: each message sets it, and Update
 * counts it down once per second and rewrites the tip. Each side reads its entry from the same
 * "|"-separated _fodder table that the click handlers use to send request 104.
 */
using InterMsg;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class RaisePigPanelView : CustomBehavior
{
	public UILabel raiseTip_lbl;

	public UILabel addInfoL_lbl;

	public UILabel nameL_lbl;

	public GameObject raiseL_go;

	public UIGrid leftItem_grid;

	public UILabel addInfoR_lbl;

	public UILabel nameR_lbl;

	public GameObject raiseR_go;

	public UIGrid rightItem_grid;

	public GameObject maskClose_go;

	public GameObject ItemPrefab;

	public const string panelName = "raisepigpanel";

	public const string RefreshRaisePanelInfo = "RefreshRaisePanelInfo";

	private BangPaiActivityPanelLogic panelLogic;

	/// <summary>
	/// Remaining feed cooldown in seconds, set from each S_C_FeedPanel message and decremented by
	/// Update.
	/// </summary>
	private int nFeedCD;

	/// <summary>
	/// Accumulates frame time so that Update decrements nFeedCD only after a full second has
	/// passed.
	/// </summary>
	private float nFeedCdTimer;

	private static bool openIs;

	private void RefreshPanelInfoShow(object paramData = null)
	{
		RaisePigs.S_C_FeedPanel s_C_FeedPanel = null;
		try
		{
			// A paramData of another type casts to null, so the next line throws and the empty
			// catch leaves the panel unchanged. Exceptions from either side's refresh are
			// swallowed the same way.
			s_C_FeedPanel = (paramData as RaisePigs.S_C_FeedPanel);
			nFeedCD = s_C_FeedPanel.nFeedCD;
			if (nFeedCD > 0)
			{
				// Seconds are shown as whole minutes rounded up: 125 gives 125/60 = 2 plus 1 for
				// the remainder of 5, so 3, while 120 gives exactly 2.
				raiseTip_lbl.text = Global.GetTip("RaiseTip_Tip_13", nFeedCD / 60 + ((nFeedCD % 60 <= 0) ? 0 : 1));
			}
			else
			{
				raiseTip_lbl.text = Global.GetTip("RaiseTip_Tip_27");
			}
			RefreshLeftPanelInfoShow(s_C_FeedPanel);
			RefreshRightPanelInfoShow(s_C_FeedPanel);
		}
		catch
		{
		}
	}

	private void RefreshLeftPanelInfoShow(object paramData = null)
	{
		GuildRaisePigsPublicDB guildRaisePigsPublicDB = GetPanelLogic().GetGuildRaisePigsPublicDB(1);
		// Entry 0 of _fodder is the left option, split on ';' into the item type id and a second
		// number shown in addInfoL_lbl. If either field fails to parse, this side is left
		// untouched.
		string[] obj = guildRaisePigsPublicDB._fodder.Split('|')[0].Split(';');
		int result;
		if (int.TryParse(obj[0], out result) && int.TryParse(obj[1], out int result2))
		{
			InterItemDef.GetItemNumInBag(result);
			// The item count comes from the second ';' field of the matching _fodderCost entry.
			if (int.TryParse(guildRaisePigsPublicDB._fodderCost.Split('|')[0].Split(';')[1], out int result3))
			{
				itemdefDB itemdefDB = JsonDB.Get_itemdefDB(result);
				nameL_lbl.text = itemdefDB._name;
				UtilItemParam utilItemParam = new UtilItemParam();
				utilItemParam.mParent = leftItem_grid.transform;
				utilItemParam.mTypeID = result;
				utilItemParam.mZipNum = result3;
				utilItemParam.freshNum = true;
				utilItemParam.ShowNumInBag = true;
				utilItemParam.mLocalScale = Vector2.one * 1.3f;
				// An existing slot in the grid is reused by recreating its first child with the
				// new parameters. Only an empty grid asks for a new slot through BUILDPUBLICITEM,
				// so repeated refreshes do not pile up slots.
				if (leftItem_grid.transform.childCount > 0)
				{
					GameObject gameObject = leftItem_grid.transform.GetChild(0).gameObject;
					if (gameObject != null)
					{
						gameObject.GetComponent<PubItemView>().Create(utilItemParam);
						if (!gameObject.activeSelf)
						{
							gameObject.AFShow();
						}
					}
				}
				else
				{
					MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, true);
				}
			}
			addInfoL_lbl.text = Global.GetTip("RaiseTip_Tip_12", result2);
		}
	}

	private void RefreshRightPanelInfoShow(object paramData = null)
	{
		GuildRaisePigsPublicDB guildRaisePigsPublicDB = GetPanelLogic().GetGuildRaisePigsPublicDB(1);
		// Same as the left side, but it reads entry 1, so _fodder and _fodderCost each need at
		// least two '|' entries.
		string[] obj = guildRaisePigsPublicDB._fodder.Split('|')[1].Split(';');
		int result;
		if (int.TryParse(obj[0], out result) && int.TryParse(obj[1], out int result2))
		{
			InterItemDef.GetItemNumInBag(result);
			if (int.TryParse(guildRaisePigsPublicDB._fodderCost.Split('|')[1].Split(';')[1], out int result3))
			{
				itemdefDB itemdefDB = JsonDB.Get_itemdefDB(result);
				nameR_lbl.text = itemdefDB._name;
				UtilItemParam utilItemParam = new UtilItemParam();
				utilItemParam.mParent = rightItem_grid.transform;
				utilItemParam.mTypeID = result;
				utilItemParam.mZipNum = result3;
				utilItemParam.freshNum = true;
				utilItemParam.ShowNumInBag = true;
				utilItemParam.mLocalScale = Vector2.one * 1.3f;
				if (rightItem_grid.transform.childCount > 0)
				{
					GameObject gameObject = rightItem_grid.transform.GetChild(0).gameObject;
					if (gameObject != null)
					{
						gameObject.GetComponent<PubItemView>().Create(utilItemParam);
						if (!gameObject.activeSelf)
						{
							gameObject.AFShow();
						}
					}
				}
				else
				{
					MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, utilItemParam, true);
				}
			}
			addInfoR_lbl.text = Global.GetTip("RaiseTip_Tip_12", result2);
		}
	}

	private void AddUIListeners()
	{
		UIEventListener.Get(raiseL_go).onClick = RaiseLClick;
		UIEventListener.Get(raiseR_go).onClick = RaiseRClick;
		UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
	}

	private void AddListeners()
	{
		MsgDispatch.AddListener("RefreshRaisePanelInfo", RefreshPanelInfoShow);
	}

	private void RemoveListeners()
	{
		MsgDispatch.RemoveListener("RefreshRaisePanelInfo", RefreshPanelInfoShow);
	}

	private void Awake()
	{
		AddListeners();
	}

	private void Start()
	{
		AddUIListeners();
	}

	private void Update()
	{
		if (nFeedCD > 0)
		{
			nFeedCdTimer += Time.deltaTime;
			// The timer resets to zero instead of keeping the overshoot, so each step happens on
			// the first frame at or past one second.
			if (nFeedCdTimer >= 1f)
			{
				nFeedCdTimer = 0f;
				nFeedCD--;
				raiseTip_lbl.text = Global.GetTip("RaiseTip_Tip_13", nFeedCD / 60 + ((nFeedCD % 60 <= 0) ? 0 : 1));
			}
		}
		else if (raiseTip_lbl.text != Global.GetTip("RaiseTip_Tip_27"))
		{
			raiseTip_lbl.text = Global.GetTip("RaiseTip_Tip_27");
		}
	}

	private void OnDestroy()
	{
		RemoveListeners();
	}

	public override void Init(object param)
	{
		GetPanelLogic().SendMsgGuildRaisePig(107);
	}

	private void ClosePanel()
	{
		UIManager.GetInstance().Close("raisepigpanel");
	}

	/// <summary>
	/// Fetches the logic from ModelManager on first use and caches it for later calls.
	/// </summary>
	private BangPaiActivityPanelLogic GetPanelLogic()
	{
		if (panelLogic == null)
		{
			panelLogic = ModelManager.Instance.Get<BangPaiActivityPanelLogic>();
		}
		return panelLogic;
	}

	public void RaiseLClick(GameObject go)
	{
		PlaySound();
		string[] obj = GetPanelLogic().GetGuildRaisePigsPublicDB(1)._fodder.Split('|')[0].Split(';');
		// Both fields must parse, but only the item type id is sent, with a count of 1.
		if (int.TryParse(obj[0], out int result) && int.TryParse(obj[1], out int result2))
		{
			GetPanelLogic().SendMsgGuildRaisePig(104, result, 1);
		}
	}

	public void RaiseRClick(GameObject go)
	{
		PlaySound();
		string[] obj = GetPanelLogic().GetGuildRaisePigsPublicDB(1)._fodder.Split('|')[1].Split(';');
		if (int.TryParse(obj[0], out int result) && int.TryParse(obj[1], out int result2))
		{
			GetPanelLogic().SendMsgGuildRaisePig(104, result, 1);
		}
	}

	public void MaskCloseClick(GameObject go)
	{
		PlaySound();
		ClosePanel();
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
