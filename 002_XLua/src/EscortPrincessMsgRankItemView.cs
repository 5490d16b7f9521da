/*
 * One ranking row that shows the rank, the shortened player name and the kill count, and is tinted
 * when it belongs to the player; EscortPrincessMsgPanelView reuses these rows and refills them
 * through InitData.
 */
using UnityEngine;
using EscortPrincess;

public class EscortPrincessMsgRankItemView : MonoBehaviour
{
	public GameObject bg_go;
	public UILabel killNum_lbl;
	public UILabel playerName_lbl;
	public UILabel rank_lbl;

	public Color normalColor,mineColor;
	void AddUIListeners()
	{
	}

	void AddListeners()
	{
	}

	void RemoveListeners()
	{
	}


	void Awake()
	{
		AddUIListeners();
		AddListeners();
	}

	void OnDestroy()
	{
		RemoveListeners();
	}

	/// <summary>
	/// Every label gets a colour on each call, so a reused row never keeps the previous highlight.
	/// </summary>
	public void InitData(RankStu rankInfo,bool isMine = false)
    {
        rank_lbl.text = rankInfo.nRank + "";
        playerName_lbl.text = StringHelper.GetShortName(rankInfo.sName);
        killNum_lbl.text = rankInfo.nKillNum + "";
        // The background shows only on even ranks, which gives alternating row stripes.
        bg_go.SetActive(rankInfo.nRank%2 == 0);
		if(isMine)
		{
			rank_lbl.color = mineColor;
			playerName_lbl.color = mineColor;
			killNum_lbl.color = mineColor;
		}
		else
		{
			rank_lbl.color = normalColor;
			playerName_lbl.color = normalColor;
			killNum_lbl.color = normalColor;
		}
    }
	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
