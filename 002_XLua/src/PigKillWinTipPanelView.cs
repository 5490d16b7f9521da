

using System;

using System.Collections.Generic;





using UnityEngine;


using ObnoRio;

using AllaNor;

using DG.Tweening;

using UnityEngine.EventSystems;

using UnityEngine.UI;


using InterMsg;

using UnityEngine.Networking;



#if UNITY_EDITOR
using UnityEditor;
#endif

using XLua;

public class PigKillWinTipPanelView : CustomBehavior
{

    public UIGrid winItem_grid;
    public UILabel desc_lbl;
    public GameObject close_go;
    public GameObject mask_go;

    // 面板名字
    public const string panelName = "pigkillwintippanel";


    void ShowPanelInfo(object param = null)
    {
        try
        {
            RaisePigs.S_C_KillPigAwards showInfo = param as RaisePigs.S_C_KillPigAwards;
            ShowWinItemInfos(showInfo.itemList);
            desc_lbl.text = showInfo.sDesc;
        }
        catch (Exception ex)
        {

        }


    }

    void ShowWinItemInfos(List<RaisePigs.ItemData> winData = null)
    {
        for (int i = 0; i < winData.Count; i++)
        {
            RaisePigs.ItemData data = winData[i];
            int typeId = data.nItemID;
            int countId = data.nCount;
            itemdefDB itemdefDb = JsonDB.Get_itemdefDB(typeId);

            UtilItemParam zip_param = new UtilItemParam();
            zip_param.mParent = winItem_grid.transform;
            zip_param.mTypeID = typeId;
            zip_param.mZipNum = countId;

            if (InterItemDef.IsSpiritEquip(typeId))
            {
                zip_param.mItem = new InterItem()
                {
                    mTypeID = typeId,
                    mPurifyLevel = 0,
                };
            }

            MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, zip_param);

        }

        winItem_grid.Reposition();

    }

    void AddUIListeners()
    {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(mask_go).onClick = MaskClick;
    }

    void AddListeners()
    {

    }

    void RemoveListeners()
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


    public override void Init(object param)
    {
        ShowPanelInfo(param);
    }

    void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }


    public void CloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }
    public void MaskClick(GameObject go)
    {
        ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
