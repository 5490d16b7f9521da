/*
 * Shows an attribute summary panel. When the ZongLanOpen_Data message arrives, Receive_ZongData
 * stores the server's attribute list and total power, then CreatShuXItem rebuilds the grid rows.
 * Only keys that ShowAttItem reads from the upgrade table get a row, and grid children are pooled
 * and reused. The unlocked/total label relies on meirenNum, which Start fills from the beauty
 * table.
 */
using System.Collections.Generic;
using BeautySystem;
using DataLibrary;
using UnityEngine;
using AllaNor;

public class ShuXingZongView : MonoBehaviour
{ 
    public UILabel activateValue_lbl;
    public UILabel zhanLiValue_lbl;
    public UILabel meirenNum_label;
    public UIGrid Shux_grid;
    public int meirenNum = 0;
    public int nowmeirenNum = 0;

    public GameObject ShuxItem;
    public List<int> showAtts = new List<int>();

    public List<sAttribute> sAttributes = new List<sAttribute>();
    public UIScrollView shuXingScrollView;

    private void Awake()
    {
        // Registered in Awake and removed in OnDestroy, so a destroyed panel no longer receives
        // the message.
        MsgDispatch.AddListener(MeiRenViewData.ZongLanOpen_Data, Receive_ZongData);
        
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(MeiRenViewData.ZongLanOpen_Data, Receive_ZongData);
    }
    private void AddUIListeners()
    {
    
    }
    private void AddListeners()
    {
       
    }
    private void RemoveListeners()
    {
       
    }

    // Use this for initialization
    void Start()
    {
        meirenNum = JsonDB.BeautyDBDict.Count;
    }

    public void Receive_ZongData(object param)
    {
        S_C_OpenAllData _allData = (S_C_OpenAllData)param;

        nowmeirenNum = _allData.unLockAllBeauty;
        sAttributes.Clear();
        // The field now refers to the message's own list, not to a copy of it.
        sAttributes = _allData.attributeList;
        zhanLiValue_lbl.text = _allData.nAllCE.ToString();

        CreatShuXItem();
    }

    public void GetZhanLi(int _num)
    {
        zhanLiValue_lbl.text = _num.ToString();
    }

    public void CreatShuXItem()
    {
        
        ShowAttItem();
        //只有这里是动态创建。。
        List<GameObject> _hideObjList = new List<GameObject>();
        if (Shux_grid.transform.childCount > 0)
        {
            for (int i = 0; i < Shux_grid.transform.childCount; i++)
            {
                GameObject _hideObj = Shux_grid.transform.GetChild(i).gameObject;
                _hideObj.AFHide();
                _hideObjList.Add(_hideObj);
            }
        }
        for (int i = 0; i < sAttributes.Count; i++)
        {
            // Pool slots are matched by position i in sAttributes, not by how many rows are shown,
            // so a filtered-out attribute leaves its slot hidden. For example, keys [1,5,2] with
            // showAtts {1,2} show child 0 and child 2, while child 1 stays hidden.
            if (showAtts.Contains(sAttributes[i].key))
            {
                ZongLanShuxItemView scp;
                if (i < _hideObjList.Count)
                {
                    _hideObjList[i].AFShow();
                    scp = _hideObjList[i].GetComponent<ZongLanShuxItemView>();
                }
                else
                {
                    scp = Instantiate(ShuxItem).GetComponent<ZongLanShuxItemView>();
                    scp.transform.SetParent(Shux_grid.transform, false);
                    scp.transform.localScale = Vector3.one;
                }

                scp.Init(sAttributes[i].key, sAttributes[i].value);
            }
        }
        // After the rows change, the grid is flagged to lay out its children again and the scroll
        // view goes back to its start.
        Shux_grid.repositionNow = true;
        shuXingScrollView.ResetPosition();
        meirenNum_label.text = StringHelper.BuildString(nowmeirenNum, '/', meirenNum);
    }

    /// <summary>
    /// 从Json表中读取所有存在的属性
    /// </summary>
    public void ShowAttItem()
    {
        string att = "";
        foreach (var item in JsonDB.Beauty_UpGradeDBDict.Values)
        {
            // Each pass overwrites att, so only the entry enumerated last decides the shown keys.
            // If the table is empty or that value is "", showAtts keeps its previous contents.
            att = item._total_att_type;
        }

        if (att!="")
        {
            string[] atts = att.Split(';');
            showAtts.Clear();
            for (int i = 0; i < atts.Length; i++)
            {
                // Each piece must be an integer; an empty piece, such as one left by a trailing
                // ';', makes int.Parse throw.
                showAtts.Add(int.Parse(atts[i]));
            }
        }

    }



    /// <summary>
    /// 音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void CloseUIPanel()
    {
        this.gameObject.AFHide();
    }

   
}
