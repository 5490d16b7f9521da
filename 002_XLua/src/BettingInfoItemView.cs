/*
 * Shows one betting entry: fills a label from a tip template with a player name and a number, and
 * plays the shared click sound on request.
 */
using UnityEngine;

public class BettingInfoItemView : MonoBehaviour
{
	public UILabel bettingInfoI_lbl;

	private void AddUIListeners()
	{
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

	public void InitInfoShow(string playerName = "", int numberStr = 0)
	{
		bettingInfoI_lbl.text = Global.GetTip("LuckyCloudBuy_Tip_1", playerName, numberStr);
	}

	public void PlaySound()
	{
		Global.OpenCloseSound();
	}
}
