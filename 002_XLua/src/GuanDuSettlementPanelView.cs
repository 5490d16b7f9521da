/*
 * Runs the end-of-match result panel. Init reads a dictionary holding "matchType" and an end
 * message, then CreatItem splits the rank list into our and enemy grids and sums each side's
 * kills. Only after that does SetData write the kill totals and load the win or fail texture, so
 * the totals are complete first. CreatAward fills the award grid, and a coroutine counts down from
 * the message's remaining time. When the countdown ends or the close button is clicked, the panel
 * closes through UIManager and then Fly runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GuanDuSettlementPanelView : CustomBehavior
{
	public UITexture endTexType_tex;
	public UILabel enemyKillNum_lbl;
	public UILabel ourKillNum_lbl;
	public UIGrid ourgrid_grid;
	public UIGrid enemygrid_grid;
	public UILabel timerNum_lbl;
	public UIGrid AwardGrid;
	public GameObject guanBi_go;

    /// <summary>
    /// Accumulated in CreatItem; these must be fully summed before SetData writes the labels.
    /// </summary>
    int enemyKillNum = 0;
	int ourKillNum = 0;
	bool EndType;
	public string FailTex;
	public string VictoryTex;
	PubItemView pubItemData;
	public GameObject RankItem_pref;
	List<PeakednessFight.RankRoleInfo> info_list = new List<PeakednessFight.RankRoleInfo>();
	PeakednessFight.Msg_S2C_EndInfo endInfo;
	int panelType;

	List<FeiShenRankItemView> ourItems_list = new List<FeiShenRankItemView>();
	List<FeiShenRankItemView> enemyItems_list = new List<FeiShenRankItemView>();

	public override void Init(object param)
	{
		if (param != null)
		{
			Dictionary<string, object> temp = param as Dictionary<string, object>;
			// The match type is parsed from its string form, so any boxed number or numeric string
			// works.
			panelType = int.Parse (temp ["matchType"].ToString ());
			endInfo = (PeakednessFight.Msg_S2C_EndInfo)temp ["msg"];
			EndType = endInfo.bWin;
			info_list = endInfo.rankList;
		}
		CreatItem ();
	}

	void AddUIListeners()
	{
		UIEventListener.Get(guanBi_go).onClick = GuanBi_Click;
	}

	void AddListeners()
	{

	}

	void RemoveListeners()
	{

	}

	void Awake()
	{
		AddUIListeners ();
		AddListeners ();
	}

	void OnDestroy()
	{
		RemoveListeners ();
	}

	void SetData()
	{
		enemyKillNum_lbl.text = Global.GetTip ("P&G_D_S_P&6", enemyKillNum);
		ourKillNum_lbl.text = Global.GetTip ("P&G_D_S_P&11",ourKillNum);

		UITextureParam param = new UITextureParam (endTexType_tex.gameObject);
		param.texture = endTexType_tex;
        if (EndType == false)
            param.texturePath = AssetsManager.data_CommonTexPath + FailTex;
        else
            param.texturePath = AssetsManager.data_CommonTexPath + VictoryTex;
		param.isMakePixelPerfect = true;
		UITextureManager.Instance.LoadTexture (param);
	}

	void CreatAward()
	{
		for (int i = 0; i < endInfo.itemList.Count; i++) 
		{
			CommonSpace.ItemNode node =  endInfo.itemList[i];
			UtilItemParam item = new UtilItemParam ();
			item.mTypeID = node.nItemID;
			item.mZipNum = node.nCount;
			item.mParent = AwardGrid.transform;
			item.freshNum = true;
			// The first award creates pubItemData through CreatPubItem; each later award reuses it
			// through Create, and every item is parented under AwardGrid.
			if (pubItemData == null) 
			{
				pubItemData = Global.uiMsgReceive.CreatPubItem (item);
			} else 
			{
				pubItemData.Create (item);
			}
		}
		// Repositioned once, after all awards are added, so the grid lays out the full set.
		AwardGrid.Reposition ();
	}

	void CreatItem()
	{
		for (int i = 0; i < info_list.Count; i++)
		{
			// Team id 1 goes to our grid and any other id to the enemy grid. Ranks follow list
			// order within each side: team ids 1, 2, 1 give our ranks 1 and 2 and enemy rank 1.
			if (info_list[i].nTeamId == 1)
			{
                FeiShenRankItemView item = Global.AddWidget<FeiShenRankItemView>(ourgrid_grid.transform, RankItem_pref);
                item.SetData (ourItems_list.Count + 1, info_list [i].playerName, info_list [i].nKillPlayerCount.ToString());
				ourKillNum += info_list [i].nKillPlayerCount;
				ourItems_list.Add (item);
			} else 
			{
                FeiShenRankItemView item = Global.AddWidget<FeiShenRankItemView>(enemygrid_grid.transform, RankItem_pref);
                item.SetData (enemyItems_list.Count + 1, info_list [i].playerName, info_list [i].nKillPlayerCount.ToString());
				enemyKillNum += info_list [i].nKillPlayerCount;
				enemyItems_list.Add (item);
			}
		}
		SetData ();
		CreatAward ();
		time = endInfo.nLeftTime;
		// Stops any earlier countdown so only one coroutine decrements time.
		if (timeCoroutine != null)
			StopCoroutine (timeCoroutine);
		 timeCoroutine = StartCoroutine (CountTime());
	}

	Coroutine timeCoroutine;
    int time;
    /// <summary>
    /// Shows the time, waits a second, then decrements. With nLeftTime 3 it shows 3, 2, 1 and
    /// closes after the third second; with 0 it shows 0 and closes after one second.
    /// </summary>
    IEnumerator CountTime()
    {
        while(true)
        {
			timerNum_lbl.text =  Global.GetTip ("U_L_P_D_11772",time);
            yield return new WaitForSeconds(1f);
            time--;
            if (time < 1)
            {
                Close(true);
                break;
            }
        }
    }


	void Fly()
	{
		try
		{
			// Flying is skipped on map "ghcj", and any exception from the check or the flight is
			// swallowed.
			if (Global.mInterClient.mMap.mMap_ID.Equals("ghcj") == false)
			{
				Global.mInterClient.Fly("any", 0f, 0f, 1, "", 10);
			}
		}
		catch
		{

		}
	}

	/// <summary>
	/// 关闭当前界面
	/// </summary>
	void Close(bool sendmsg = false)
	{
		// Closes the panel first, then flies only when sendmsg is true.
		this.Close ();
		if (sendmsg)
			this.Fly ();
	}

	/// <summary>
	/// The button passes true, so it behaves exactly like the countdown ending.
	/// </summary>
	public void GuanBi_Click(GameObject go)
	{
		Close (true);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound ();
	}

	public void Close()
	{
		// Closes the panel by its registered name.
		UIManager.GetInstance().Close("guandusettlementpanel");
	}
}
