/*
 * Represents one nation entry in a selection list. Awake wires the box button and every child of
 * pic to click handlers. SetInfo fills the id, lock flag, award list, name and description from
 * global config strings. Clicks are broadcast as "NationClickBg" or "NationClickAward" through
 * MsgDispatch, with the item as the payload, and listeners read its state back through the
 * getters.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
public class selectNationItem:MonoBehaviour
{
    private int cid;
    private bool isLock;
    private string nationDesc = "";
    private string mName = "";
    private List<UtilItemParam> awardStrList = new List<UtilItemParam>();
    private GameObject boxBtn;
    private GameObject blackDi;
    private GameObject selectGo;

    private GameObject pic;
	private void Awake () 
	{
        SetDefault(); 
	}

    /// <summary>
    /// Must run before SetInfo, because SetInfo uses boxBtn and blackDi.
    /// </summary>
    void SetDefault()
    {
        boxBtn = transform.Find("boxBtn").gameObject;
        UIEventListener.Get(boxBtn).onClick = OnClickAwardBox;

        selectGo = transform.Find("selectGo").gameObject;
        blackDi = transform.Find("blackDi").gameObject;

        pic = transform.Find("pic").gameObject;
        for (int i = 0; i < pic.transform.childCount; i++)
        {
            UIEventListener.Get(pic.transform.GetChild(i).gameObject).onClick = OnClickBgBtn;
        }

    }

    public Transform GetBoxBtnTf()
    {
        return boxBtn.transform;
    }

    public void SetInfo(int id, int state)
    {
        cid = id;
        // The award box is shown only when state is 1.
        boxBtn.SetActive(state == 1);

        isLock =!DataLibrary.NationSystemPanelViewData.GetNationIDShow(cid);
        blackDi.SetActive(isLock);
        string str = Global.GetGlobalConfig("CREATE_ROLE_COUNTRY_AWARD");
        // The award list is parsed only while it is empty, so later calls with another state keep
        // the first list. Entries are split on '|' and fields on ';' as state;typeId;count. For
        // example, "1;10;5|2;20;3" with state 1 yields one award with typeId 10 and count 5.
        if (!string.IsNullOrEmpty(str)&&awardStrList.Count==0)
        {
            string[] awardArray = str.Split('|');
            foreach (var d in awardArray)
            {
                var itemData = d.Split(';');
                if (int.Parse(itemData[0]) == state)
                {
                    UtilItemParam p = new UtilItemParam();
                    p.mTypeID = int.Parse(itemData[1]);
                    p.mZipNum = int.Parse(itemData[2]);
                    awardStrList.Add(p);
                }
            }
        }
        // Entries are split into id;name;desc fields, and the first entry matching cid wins. If
        // none matches, the previous name and description stay.
        string[] cityArray= Global.GetGlobalConfig("CityIntroduce").Split('|');
        foreach (var d in cityArray)
        {
            var itemData = d.Split(';');
            if (int.Parse(itemData[0]) == cid)
            {
                nationDesc = itemData[2];
                mName = itemData[1];
                break;
            }
        }
        
    }

    void OnClickBgBtn(GameObject go)
    {
        Global.OpenCloseSound();
        // A locked nation shows an alert and does not broadcast the selection.
        if (isLock)
        {
            Global.Alert(Global.GetTip("LOCK_Nation_Tip"));
            return;
        }
        AllaNor.MsgDispatch.SendMsg("NationClickBg", this);
    }

    public void SelectBg()
    {
        selectGo.SetActive(true);
    }

    public void UnSelectBg()
    {
        selectGo.SetActive(false);
    }

    public bool GetLock()
    {
        return isLock;
    }

    public int GetNationId()
    {
        return cid;
    }

    public string GetDesc()
    {
        return nationDesc;
    }

    public string GetName()
    {
        return mName;
    }

    public List<UtilItemParam> GetAwardList()
    {
        return awardStrList;
    }
    void OnClickAwardBox(GameObject go)
    {
        AllaNor.MsgDispatch.SendMsg("NationClickAward", this);
        Global.OpenCloseSound();
    }
}
