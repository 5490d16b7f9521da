


using System.Collections.Generic;





using UnityEngine;


using ObnoRio;

using DG.Tweening;

using UnityEngine.EventSystems;

using UnityEngine.UI;


using InterMsg;

using UnityEngine.Networking;



#if UNITY_EDITOR
using UnityEditor;
#endif

using XLua;

public class RaisePigDialogueView : MonoBehaviour
{

    public GameObject growthProgress_go;
    public UILabel oneContent_lbl;


    public UILabel twoContent_lbl;

    public UIGrid twoItem_grid;

    public UILabel curInfo_lbl;
    public UILabel threeContent_lbl;
    public GameObject next_go;

    public UILabel title_lbl;
    public GameObject getWin_go;
    public GameObject raise_go;
    public GameObject attackInfo_go;
    public GameObject getTask_go;

    // 面板名字
    public const string panelName = "raisepigdialoguepanel";

    public GameObject RPigTwoItemPrefab;

    public List<GameObject> DialogueList;


    private int curDialogueIndex = 0;

    void AddUIListeners()
    {
        UIEventListener.Get(next_go).onClick = NextClick;
        UIEventListener.Get(getWin_go).onClick = GetWinClick;
        UIEventListener.Get(raise_go).onClick = RaiseClick;
        UIEventListener.Get(attackInfo_go).onClick = AttackInfoClick;
        UIEventListener.Get(getTask_go).onClick = GetTaskClick;
        UIEventListener.Get(growthProgress_go).onClick = GrowthProgressClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
    {

    }

    void Start()
    {
        AddUIListeners();
    }

    public void GrowthProgressClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Open("piggrowthprogresspanel");
    }

    public void NextClick(GameObject go)
    {
        PlaySound();
    }
    public void GetWinClick(GameObject go)
    {
        PlaySound();
    }
    public void RaiseClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Open("raisepigpanel");
    }
    public void AttackInfoClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Open("pigattackinfopanel");
    }
    public void GetTaskClick(GameObject go)
    {
        PlaySound();
    }


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
