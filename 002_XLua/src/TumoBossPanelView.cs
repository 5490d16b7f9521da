/*
 * Builds the boss info panel once in Awake from config entry 1: the 3D model, name, level limit,
 * refresh times, drop rewards and the rank reward rows. When that config is missing only the
 * button listeners are wired. Help, rank and challenge buttons play a sound and open help, open
 * the ranking panel, or send the enter request and close all UI.
 */
using UnityEngine;
using ObnoRio;
using DataLibrary;
using DG.Tweening;
using System.Collections.Generic;

/// <summary>
/// 兔魔boss panel
/// </summary>
public class TumoBossPanelView : MonoBehaviour 
{
	KillDevilCfgDB DB;
	List<tumoItemView> itemList = new List<tumoItemView>();
	UI3DModel ui3DModel;
	public GameObject tumoItem_pref;
	public UIScrollView item_sv;
	public UITexture icon_tex;
	public UILabel bossName_lbl;
	public UILabel time_lbl;
	public UILabel lv_lbl;
	public Transform model_tf;
	public GameObject help_go;
	public GameObject rank_go;
	public Transform item_tf;
	public UIScrollView award_sv;
	public Transform award_tf;
	public GameObject challenge_go;
	public UILabel challenge_lbl;
	void ShowModel(int avata)
	{
        // Nothing loads if the model pool returned no model.
        if (ui3DModel != null)
        {
			PlayerSculptParam param = new PlayerSculptParam();
			param.instanceID = avata;
			param.systemUId = 123602;
			param.defaultAni = 1;

			param.centerSprite = model_tf.GetComponent<UISprite>();

			ui3DModel.LoadOtherModel(param);
		}
	}
	void OnCreateRankItem()
	{
		// One row per '#' entry plus one extra row for the last-kill award, e.g. "a#b#c" gives 4
		// rows.
		string[] rankStrs = DB._rankAwards.Split('#');
		for (int i = 0; i < rankStrs.Length+1; i++)
		{
			tumoItemView item = null;
			// Rows already in the list are reused; new ones are added only past its end.
			if (i < itemList.Count)
			{
				item = itemList[i];
			}
			else
			{
				item = Global.AddWidget<tumoItemView>(item_tf, tumoItem_pref);
				itemList.Add(item);
			}
			if (i < rankStrs.Length)
				item.SetInfo(rankStrs[i]);
			else
				item.SetLastKill(DB._killAwards);
		}
	}
	void CreateDropItems(string str)
    {
		// Entries are '|' separated, each "typeId;count"; only type ids present in mItemDesp2
		// produce an item and advance l.
		string[] strDropInfos = str.Split('|');
		int l = 1;
		for (int i = 0; i < strDropInfos.Length; i++)
		{
			string[] itemKind = strDropInfos[i].Split(';');
			if (InterClient.mItemDesp2.ContainsKey( AFUtil.ParseInt(itemKind[0], 0)))
			{
				UtilItemParam info = new UtilItemParam();
				info.mParent = award_tf;
				info.mTypeID = AFUtil.ParseInt(itemKind[0], 0);
				info.mZipNum = AFUtil.ParseInt(itemKind[1], 0);
				// An existing child at the same index is reused and shown; otherwise a new item is
				// created under award_tf.
				if ( i < award_tf.childCount)
				{
					PubItemView award = award_tf.GetChild(i).GetComponent<PubItemView>();
					GameObjectExpand.AFShow(award.gameObject);
					award.Create(info);
				}
				else
                {
					Global.uiMsgReceive.CreatPubItem(info);
				}
				l++;
				award_tf.GetComponent<UIGrid>().Reposition();
			}
		}
		// Children from index l onward are hidden.
		for (int j = l; j < award_tf.childCount; j++)
		{
			GameObjectExpand.AFHide(award_tf.GetChild(j).gameObject);
		}
	}
	void SetUI()
	{
		mondefDB mondefDB = JsonDB.Get_mondefDB(DB._bossId);
        if (mondefDB != null)
        {
			bossName_lbl.text = mondefDB._name;
		}
		lv_lbl.text = DB._levelLimit.ToString();
		string[] times = DB._refreshTm.Split('|');
		string timeStr = "";
		for (int i = 0; i < times.Length; i++)
		{
			// Drops the last three characters of each time, e.g. "20:30:00" becomes "20:30", and
			// joins the entries with "-".
			string h = times[i].Substring(0, times[i].Length - 3);
			if (i == 0)
			{
				timeStr =h;
			}
			else
			{
				timeStr = StringHelper.BuildString(timeStr,"-",h);
			}
		}
		time_lbl.text = timeStr;
		bigdealDB DB1 = JsonDB.Get_bigdealDB(42);
		// When bigdeal entry 42 exists its open and end times replace the text just built.
		if (DB1 != null)
        {
			time_lbl.text = StringHelper.BuildString(DB1._open_time,"-",DB1._end_time);
        }
	}
	void Awake()
	{
		// The model is pooled before the DB check, so ShowModel and SetRotateStatus work on it
		// even when the config is missing.
		DB = JsonDB.Get_KillDevilCfgDB(1);
		ui3DModel = UI3DModelMgr.Pool(model_tf.gameObject);
		ui3DModel.SetRotateStatus(true);

		if (DB != null)
		{
			ShowModel(DB._model);
			SetUI();
			CreateDropItems(DB._clientDisplayAwards);
			OnCreateRankItem();
		}
		AddUIListeners();
	}
	void AddUIListeners()
	{
		UIEventListener.Get(help_go).onClick = HelpClick;
		UIEventListener.Get(rank_go).onClick = RankClick;
		UIEventListener.Get(challenge_go).onClick = ChallengeClick;
	}
	void AddListeners()
	{
	}
	void RemoveListeners()
	{
	}
	public void HelpClick(GameObject go)
	{
		PlaySound();
		Global.ShowHelp(2001);

	}
	public void RankClick(GameObject go)
	{
		PlaySound();
		SystemOpenUtil.OpenPanel(1059,112);
	}
	public void ChallengeClick(GameObject go)
	{
		// The enter request goes out before all UI is closed.
		ModelManager.Instance.Get<BossSystemViewData>().Send_EnterTumoBoss();
		PlaySound();
		UIManager.GetInstance().CloseAll();
	}
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
