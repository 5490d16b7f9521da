/*
 * Holds the view references for one draggable reward entry. Awake creates the hot-loaded logic
 * object, and lifecycle, select, claim and sound events are then forwarded as named messages
 * carrying this object.
 */
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class SDTDragObjData : MonoBehaviour
{
	public UILabel Label1;
	public UILabel Label2;
	public UILabel Label3;
	public UILabel LQButtonFont;
	public UILabel ButtonLabel;

	public UISprite LQButtonBG;
	public UISprite SelectedEffect;

	public ButtonEffectData mEffect;

	public Transform ItemTran;
	public GameObject ItemPrefab;
	public GameObject LQButton;
	public GameObject YLQ;

	public UIGrid mGrid;

	public object typeObj;

	void Awake()
	{
		typeObj = HotInterface.InitObject("LogicLibrary.SDTDragObjLogic");
		MsgDispatch.SendMsg("SDTDragObjData_Init", this);
	}

	void OnDestroy()
	{
		MsgDispatch.SendMsg("SDTDragObjData_OnDestroy", this);
	}

	/// <summary>
	/// A message carries a single argument, so the data object and the clicked GameObject are
	/// packed under the keys "data" and "obj".
	/// </summary>
	private void Selected_Click(GameObject obj)
	{
		Dictionary<string, object> dic = new Dictionary<string, object>();
		dic.Add("data", this);
		dic.Add("obj", obj);
		MsgDispatch.SendMsg("SDTDragObjData_Selected_Click", dic);
	}

	public void LingQu_Click()
	{
		MsgDispatch.SendMsg("SDTDragObjData_LingQu_Click", this);
	}

	public void ButtonSound()
	{
		MsgDispatch.SendMsg("SDTDragObjData_ButtonSound", this);
	}
}
