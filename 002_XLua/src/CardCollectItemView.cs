/*
 * Shows one collection chapter entry. SetInfo stores the chapter progress and its fate rows, then
 * ResreshUI looks up the chapter's base row to load its icon, fill the progress bar and labels,
 * and set the red dot from the chapter's flag. Tapping the icon broadcasts this view through the
 * message dispatcher.
 */
using System.Collections.Generic;
using System;


using AllaNor;
using UnityEngine;  
using DataLibrary;
using InterMsg;
public class CardCollectItemView : UnityEngine.MonoBehaviour
{
	[HideInInspector]
	public List<card_fateDB> dbList = new List<card_fateDB>();
	[HideInInspector]
	public CardSystem.ChapterInfo Info;
	[HideInInspector]
	public card_baseDB DB;
	public UILabel num_lbl;
	public GameObject redPoint_go;
	public UITexture card_tex;
	public UILabel bar_lbl;
	public UILabel name_lbl;
	public GameObject finish_go;
	public UISprite bar_spr;
/// <summary>
/// Reads bag counts for the ';'-separated card ids of each fate row; each id must parse as an
/// integer, and a card counts as missing when the bag holds none.
/// </summary>
private void CheckRp()
{
	bool rp = true;
	for (int i = 0; i < dbList.Count; i++)
	{
		foreach (var cardId in dbList[i]._active_need_card.Split (';'))
		{
			if (InterItemDef.GetItemNumInBag (int.Parse (cardId)) <= 0)
			{
				rp = false;
				break;
			}
		}

		if (rp)
		{
			break;
		}
	}
	redPoint_go.SetActive (rp);
}
private void SetTextureIcon(UITexture tex, string name)
{
	// tex.name records the last icon loaded and is set only when a load completes, so repeat
	// requests for the same icon are skipped.
	if (tex.name == name)
	{
		return;
	}
	UITextureParam param = new UITextureParam (tex.gameObject);
	param.texture = tex;
	param.texturePath = string.Format ("{0}{1}", AssetsManager.data_GoodIconPath, name);
	param.loadDoneAction = delegate(Texture texture, UITextureParam param1)
	{
		tex.name = name;
	};
	UITextureManager.Instance.LoadTexture (param, true);
}
private void ResreshUI()
{
  DB = JsonDB.Get_card_baseDB (Info.chapterId);
  if (DB != null) {
    SetTextureIcon (card_tex, DB._pic);
    // Progress as a fraction: 3 of 10 gives 0.3, and finish_go shows only at exactly 1. A _max_num
    // of 0 yields Infinity or NaN rather than an exception.
    float pecent = (float)Info.activeNum / (float)DB._max_num;
    bar_spr.fillAmount = pecent;
    name_lbl.text = StringHelper.BuildString (DB._name);
    bar_lbl.text = StringHelper.BuildString (Info.activeNum, "/", DB._max_num);
    finish_go.SetActive (pecent == 1);
    num_lbl.text = DB._id.ToString();
  }
  // The red dot follows the chapter flag even when no base row is found.
  redPoint_go.SetActive (Info.redpoint == 1);
}
private void OnClickBg(GameObject go)
{
  PlaySound ();
  // Sends the whole view so that listeners can read Info, DB and dbList.
  MsgDispatch.SendMsg ("CardSelectFateItem", this);
}
void Awake()
{
  AddUIListeners ();
}
private void AddUIListeners()
{
  UIEventListener.Get (card_tex.gameObject).onClick = OnClickBg;
}
private void AddListeners()
{
}
private void RemoveListeners()
{
}
public void SetInfo(CardSystem.ChapterInfo info, List<card_fateDB> DBList)
{
  Info = info;
  dbList = DBList;
  ResreshUI ();
}
public void PlaySound()
{
  Global.OpenCloseSound ();
}
}
