using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;


#if GAME_LUA
public class ShenBingLianLingOneKeyFjPanelView : MonoBehaviour
{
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
    public GameObject close_go;
    public GameObject maskClose_go;
    public const string panelName = "shenbinglianlingonekeyfjpanel";
    ShenBingPracticeSpiritPanelLogic panelLogic;
    private bool gouState_1 = false;
    private bool gouState_2 = false;
    private bool gouState_3 = false;
    private bool gouState_4 = false;
	public ShenBingPracticeSpiritPanelLogic GetPanelLogic
	{
		get
		{
			if (panelLogic == null)
			{
				panelLogic = ModelManager.Instance.Get<ShenBingPracticeSpiritPanelLogic>();
			}
			return panelLogic;
		}
	}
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
    private void AddUIListeners()
    {
		UIEventListener.Get(confirm_go).onClick = ConfirmClick;
		UIEventListener.Get(close_go).onClick = CloseClick;
		UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }
    private void AddListeners()
    {
    }
    private void RemoveListeners()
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
    public void GouOnClickEvents(System.Object param)
    {
        switch (param.ToString())
        {
            case "0":
                {
                    GetGouState_1 = !GetGouState_1;
                }
                break;
            case "1":
                {
                    GetGouState_2 = !GetGouState_2;
                }
                break;
            case "2":
                {
                    GetGouState_3 = !GetGouState_3;
                }
                break;
            case "3":
                {
                    GetGouState_4 = !GetGouState_4;
                }
                break;
        }
    }
    private void ClosePanel() 
    {
        UIManager.GetInstance().Close(panelName);
    }
    public void Gou1Click(GameObject go)
    {
    }
    public void Gou2Click(GameObject go)
    {
    }
    public void Gou3Click(GameObject go)
    {
    }
    public void Gou4Click(GameObject go)
    {
    }
    public void ConfirmClick(GameObject go)
    {
        List<int> num_info = new List<int>();
        if (GetGouState_1)
        {
	        num_info.Add(1);
        }
        if (GetGouState_2)
        {
	        num_info.Add(2);
        }
        if (GetGouState_3)
        {
	        num_info.Add(3);
        }
        if (GetGouState_4)
        {
	        num_info.Add(4);
        }
        if (num_info.Count > 0)
        {
	        if (num_info.Count >= 4)
	        {
		        GetPanelLogic.RequestSpiritSymbol(3, 0, 0, num_info[0], num_info[1], num_info[2], num_info[3]);
                ClosePanel();
            }
	        else if (num_info.Count >= 3)
	        {
		        GetPanelLogic.RequestSpiritSymbol(3, 0, 0, num_info[0], num_info[1], num_info[2]);
                ClosePanel();
            }
	        else if (num_info.Count >= 2)
	        {
		        GetPanelLogic.RequestSpiritSymbol(3, 0, 0, num_info[0], num_info[1]);
                ClosePanel();
            }
	        else if(num_info.Count >= 1)
	        {
		        GetPanelLogic.RequestSpiritSymbol(3, 0, 0, num_info[0]);
                ClosePanel();
	        }
	        }
        else
        {
	        Global.Alert(Global.GetTip("WingLianLing_Tip_22"));
        }
    }
    public void CloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }
    public void MaskCloseClick(GameObject go)
    {
        ClosePanel();
    }
    public void PlaySound()
    {
	    Global.OpenCloseSound();
    }
}
#else
#endif
