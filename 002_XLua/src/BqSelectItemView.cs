using System;
using System.Collections.Generic;
using InterMsg;
using TreasureWare;
using UnityEngine;
using AllaNor;
using BaoQiPanelLogic = LogicLibrary.BaoQiPanelLogic;

public class BqSelectItemView : MonoBehaviour
{
    #region Variable declaration
    //红点
    [HideInInspector]public UISprite redPoint_spr;
    [HideInInspector]public UIGrid attr_grid;
    [HideInInspector]public UISprite bg_spr;
    [HideInInspector]public Transform item_tf;
    [HideInInspector]public GameObject addBtn_go;
    [HideInInspector]public UILabel nameItem_lbl;
    [HideInInspector]public UILabel attrAdd1_lbl;
    [HideInInspector]public UILabel attrAdd2_lbl;
    [HideInInspector]public GameObject attrLab;
    private BaoQiPanelLogic panelLogic;
    private BqBeadData selfData = null;
    private BqItemData selfBqItemData = null;
    private int selfPosId = 0;
    #endregion

    #region Methond

    private void AddUIListeners()
    {
        #region Generate by Luaide, Do not edit!
        UIEventListener.Get(addBtn_go).onClick = AddBtnClick;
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

    void OnDestroy()
    {
        RemoveListeners();
    }

    public void InitShow(UIScrollView uIScroll,BqBeadData beadData = null,int posId = 0,BqItemData bqItem = null)
    {
        bg_spr.GetComponent<UIDragScrollView>().scrollView = uIScroll;
        selfData = beadData;
        selfPosId = posId;
        selfBqItemData = bqItem;
        itemdefDB itemdefDb = JsonDB.Get_itemdefDB(selfData.beadId);
        if (itemdefDb != null)
        {
            nameItem_lbl.color = Color.white;
            nameItem_lbl.text = EquipUtil.GetEffectLabelColor(itemdefDb._quality) + itemdefDb._name + "[-]";
        }

        selfData.attrDataList.Sort((data1, data2) => data1.sortIndex.CompareTo(data2.sortIndex));
        int attrChildCount = attr_grid.transform.childCount;
        List<GameObject> tempAttrGoList = new List<GameObject>();
        for (int i = 0; i < attrChildCount; i++)
        {
            var tempAttr_go = attr_grid.transform.GetChild(i).gameObject;
            tempAttr_go.AFHide();
            tempAttrGoList.Add(tempAttr_go);
        }

        //属性
        for (int i = 0; i < selfData.attrDataList.Count; i++)
        {
            var attrName = Global.GetAttributeName(selfData.attrDataList[i].attrId);
            var attrValue = Global.GetAttributeNum(selfData.attrDataList[i].attrId, selfData.attrDataList[i].attrValue);
            attrValue = GetPanelLogic().AttrValueGetPercent((int) selfData.attrDataList[i].attrValue);


            GameObject attrTempGo = null;
            if (i < tempAttrGoList.Count)
            {
                attrTempGo = tempAttrGoList[i];
                attrTempGo.AFShow();
            }
            else
            {
                attrTempGo = UnityEngine.Object.Instantiate(attrLab);
                attrTempGo.name = attrLab.name;
                attrTempGo.transform.SetParent(attr_grid.transform, false);
                attrTempGo.AFShow();
            }

            attrTempGo.transform.GetComponent<UILabel>().text = Global.GetTip("BaoQiPanel_Tip_17", attrName, attrValue);
        }

        attr_grid.Reposition();

        ShowItem();

        int num = InterItemDef.GetItemNumInBag(selfData.beadId);
        GetPanelLogic().MyDebugLog("灵珠Id==" + selfData.beadId + "==数量==" + num);
        if (num > 0)
        {
            addBtn_go.AFShow();
            SettingRpState();
            Global.SetGreyRecursively(gameObject, false);
        }
        else
        {
            addBtn_go.AFHide();
            Global.SetGreyRecursively(gameObject, true);
        }
    }

    private void ShowItem()
    {
        int itemId = selfData.beadId;
        int itemNum = InterItemDef.GetItemNumInBag(itemId);
        UtilItemParam param = new UtilItemParam();
        param.mParent = item_tf; //挂节点
        param.mTypeID = itemId; //TypeID
        param.mZipNum = itemNum; //是否显示数量，0或小于0都可以不显示，显示必须大于0
        if (InterItemDef.IsSpiritEquip(itemId))
        {
            InterItem item = new InterItem();
            item.mTypeID = itemId;
            item.mPurifyLevel = 0;
            param.mItem = item;
        }

        MsgDispatch.SendMsg((int) Global.EventType.SHOW_icon, param);
    }

    /// <summary>
    /// 右上角显示红点
    /// </summary>
    private void SettingRpState()
    {
        bool showRedpoinst = GetPanelLogic().GetSelectBeadItemRpShowState(selfBqItemData, selfPosId, selfData.beadId);
        redPoint_spr.gameObject.SetActive(showRedpoinst);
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
    /// 镶嵌按钮
    /// </summary>
    public void AddBtnClick(GameObject go)
    {
        PlaySound();

        tspiritMosaic spiritMsg = new tspiritMosaic();
        spiritMsg.nPos = selfPosId;
        spiritMsg.nItemId = selfData.beadId;
        List<tspiritMosaic> tempData = new List<tspiritMosaic>();
        tempData.Add(spiritMsg);
        GetPanelLogic().SendMsg((int) BaoQiPanelLogic.EnumSendMsg.聖靈鑲嵌請求, (int) EnumTwInlay.InlaySpirit,
            selfData.bqItemId, false, tempData);
        UIManager.GetInstance().Close(BqSelectLingZhuPanelView.panelName);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
