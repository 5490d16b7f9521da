using System;
using System.Collections.Generic;
using TreasureWare;
using UnityEngine;
using AllaNor;
using BaoQiPanelLogic = LogicLibrary.BaoQiPanelLogic;

public class BqSelectLingZhuPanelView : CustomBehavior
{
    #region Variable declaration
    //关闭按钮
    [HideInInspector]public GameObject close_go;
    [HideInInspector]public GameObject delete_go;
    [HideInInspector]public GameObject mskClose_go;
    [HideInInspector]public UIScrollView selectItem_sv;
    [HideInInspector]public UIGrid selectItem_grid;
    [HideInInspector]public GameObject selectItem;

    public const string panelName = "bqselectlingzhupanel";

    private BaoQiPanelLogic panelLogic;
    private BqItemData selfBqItemData = null;
    private int selfPosId = 0;

    #endregion

    #region Methond

    private void AddUIListeners()
    {
        #region Generate by Luaide, Do not edit!
        UIEventListener.Get(delete_go).onClick = DeleteClick;
        UIEventListener.Get(mskClose_go).onClick = MskCloseClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
        #endregion
    }

    private void AddListeners()
    {
        #region Generate by Luaide, Do not edit!
        #endregion
    }

    private void RemoveListeners()
    {
        #region Generate by Luaide, Do not edit!
        #endregion
    }

    void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    public override void Init(object param)
    {
        selfPosId = -999;
        selfBqItemData = null;
        if (param == null)
            return;

        try
        {
            var tempParam = param as Dictionary<string, object>;
            if (tempParam.ContainsKey("PosId"))
            {
                int tempPos = 0;
                if (int.TryParse(tempParam["PosId"].ToString(), out tempPos))
                {
                    var tempList = GetPanelLogic().GetPosSpilitBead(tempPos);
                    if (tempParam.ContainsKey("Data"))
                    {
                        BqItemData tempData = tempParam["Data"] as BqItemData;
                        selfBqItemData = tempData;
                        selfPosId = tempPos;
                        List<BqBeadData> selectList = new List<BqBeadData>();
                        //数据处理
                        for (int i = 0; i < tempList.Count; i++)
                        {
                            var tempSpirit = GetPanelLogic().GetBqItemBeadData(tempData.nId, tempList[i]);
                            if (tempSpirit.bqItemId > 0)
                            {
                                int qualityIndex = 0;
                                itemdefDB itemdefDb = JsonDB.Get_itemdefDB(tempList[i]);
                                if (itemdefDb != null)
                                {
                                    qualityIndex = itemdefDb._quality;
                                }

                                if (InterMsg.InterItemDef.GetItemNumInBag(tempList[i]) > 0)
                                {
                                    tempSpirit.sortIndex = qualityIndex + 100;
                                }
                                else
                                {
                                    tempSpirit.sortIndex = qualityIndex;
                                }

                                selectList.Add(tempSpirit);
                            }
                        }

                        selectList.Sort((data1, data2) => -data1.sortIndex.CompareTo(data2.sortIndex));

                        //生成列表
                        List<GameObject> tempGoList = new List<GameObject>();
                        var tempChild = selectItem_grid.transform.childCount;
                        for (int i = 0; i < tempChild; i++)
                        {
                            var tempGo = selectItem_grid.transform.GetChild(i).gameObject;
                            tempGo.AFHide();
                            tempGoList.Add(tempGo);
                        }

                        for (int i = 0; i < selectList.Count; i++)
                        {
                            GameObject itemv = null;
                            if (i < tempGoList.Count)
                            {
                                itemv = tempGoList[i];
                                itemv.AFShow();
                            }
                            else
                            {
                                itemv = UnityEngine.Object.Instantiate(selectItem);
                                itemv.name = selectItem.name;
                                itemv.transform.SetParent(selectItem_grid.transform, false);
                            }

                            itemv.transform.GetComponent<BqSelectItemView>().InitShow(selectItem_sv, selectList[i],
                                selfPosId, selfBqItemData);
                        }


                        selectItem_grid.Reposition();
                        selectItem_sv.ResetPosition();
                    }
                }
            }

            if (selfBqItemData != null)
            {
                bool tempIsHave = GetPanelLogic().PosIsHaveSpilitBead(selfBqItemData, selfPosId) > 0;
                Global.SetGreyRecursively(delete_go, !tempIsHave);
            }
        }
        catch (Exception)
        {
        }
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    private BaoQiPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<BaoQiPanelLogic>();
        }

        return panelLogic;
    }

    /// <summary>
    /// 发送消息
    /// </summary>
    private void SendMsg(params object[] param)
    {
        GetPanelLogic().SendMsg(param);
    }

    public void CloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }

    /// <summary>
    /// 卸下聖靈
    /// </summary>
    public void DeleteClick(GameObject go)
    {
        PlaySound();

        if (selfBqItemData != null)
        {
            var tempIsHave = GetPanelLogic().PosIsHaveSpilitBead(selfBqItemData, selfPosId);
            if (tempIsHave > 0)
            {
                tspiritMosaic spiritMsg = new tspiritMosaic();
                spiritMsg.nPos = selfPosId;
                spiritMsg.nItemId = tempIsHave;
                List<tspiritMosaic> tempData = new List<tspiritMosaic>();
                tempData.Add(spiritMsg);
                GetPanelLogic().SendMsg((int) BaoQiPanelLogic.EnumSendMsg.聖靈鑲嵌請求, (int) EnumTwInlay.UnInlaySpirit,
                    selfBqItemData.nId, false, tempData);
                ClosePanel();
            }
            else
            {
                Global.Alert(Global.GetTip("BaoQiPanel_Tip_26"));
            }
        }
    }

    /// <summary>
    /// 关闭背景
    /// </summary>
    public void MskCloseClick(GameObject go)
    {
        ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
