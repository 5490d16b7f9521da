/*
 * Unity view for the level gift panel: Awake initializes LogicLibrary.DengJiLiBaoLogic by name,
 * then each lifecycle event and button click goes out as a named message.
 */
using UnityEngine;
using DG.Tweening;
using AllaNor;

public class DengJiLiBaoData : MonoBehaviour
{
	public UIPanel mDragPanel;

	public GameObject mObjPrefab;

	public UIGrid grid;

    private void Awake()
	{
		HotInterface.InitObject("LogicLibrary.DengJiLiBaoLogic");
		AllaNor.MsgDispatch.SendMsg("DengJiLiBao_Awake", this);
	}

    private void Start()
	{
		AllaNor.MsgDispatch.SendMsg("DengJiLiBao_Start");
	}
    
    private void OnDestroy()
	{
		AllaNor.MsgDispatch.SendMsg("DengJiLiBao_OnDestroy");
	}

	public void Button_Click(GameObject sender)
	{
		AllaNor.MsgDispatch.SendMsg("DengJiLiBao_Button_Click", sender);
	}
    
}
