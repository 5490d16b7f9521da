/*
 * Confirmation panel for one-key gem composition on an equipment slot. Init reads the slot and a
 * server preview result from a dictionary param. It lists as items only those result stones whose
 * item definition's sub type appears in the optional gem list. Confirming sends the stored slot
 * back to the server and closes the panel.
 */
using StoneInlay;
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class GemOneKeyComposePanelView : CustomBehavior
{
    /// <summary>
    /// Slot read from the "equioPos" entry in Init and sent unchanged in SureClick.
    /// </summary>
    private int equipPos;

    public GameObject sure_go;

    public UIScrollView composeStoneItem_sv;

    public UIGrid composeStoneItem_grid;

    public GameObject close_go;

    private void AddUIListeners()
    {
        UIEventListener.Get(this.close_go).onClick = new UIEventListener.VoidDelegate(this.CloseClick);
        UIEventListener.Get(this.sure_go).onClick = new UIEventListener.VoidDelegate(this.SureClick);
    }

    private void AddListeners()
    {
    }

    private void RemoveListeners()
    {
    }

    private void Awake()
    {
        this.AddUIListeners();
        this.AddListeners();
    }

    private void OnDestroy()
    {
        this.RemoveListeners();
    }

    public override void Init(object param)
    {
        // The param must be a dictionary holding "equioPos" and "result"; a missing key or a wrong
        // type throws here.
        Dictionary<string, object> dictionary = (Dictionary<string, object>)param;
        this.equipPos = (int)dictionary["equioPos"];
        Msg_S2C_StoneInlay_Answer_Dummy_Auto_Fusion_Result msg_S2C_StoneInlay_Answer_Dummy_Auto_Fusion_Result = (Msg_S2C_StoneInlay_Answer_Dummy_Auto_Fusion_Result)dictionary["result"];
        // Without a "gemList" entry the filter list stays empty, so no stone passes and nothing is
        // listed.
        List<int> list = new List<int>();
        if (dictionary.ContainsKey("gemList"))
        {
            list = (dictionary["gemList"] as List<int>);
        }
        if (param != null)
        {
            List<sStoneInlayAutoFusionInfo> listinfo = msg_S2C_StoneInlay_Answer_Dummy_Auto_Fusion_Result.stoneList;
            for (int i = 0; i < listinfo.Count; i++)
            {
                sStoneInlayAutoFusionInfo val = listinfo[i];
                itemdefDB value = null;
                // Stones with no item definition are skipped as well.
                if (JsonDB.itemdefDBDict.TryGetValue(val.nItemID, out value) && list.Contains(value._sub_type))
                {
                    UtilItemParam utilItemParam = new UtilItemParam();
                    utilItemParam.mParent = this.composeStoneItem_grid.transform;
                    utilItemParam.mTypeID = val.nItemID;
                    utilItemParam.mZipNum = val.nCount;
                    utilItemParam.mAlwaysShowNum = true;
                    Global.uiMsgReceive.CreatPubItem(utilItemParam);
                    // The grid is repositioned after each item is added, and the scroll view is
                    // reset once at the end.
                    this.composeStoneItem_grid.Reposition();
                }
            }
            this.composeStoneItem_sv.ResetPosition();
        }
    }

    public void SureClick(GameObject go)
    {
        Msg_C2S_StoneInlay_Notify_Auto_Fusion msg_C2S_StoneInlay_Notify_Auto_Fusion = new Msg_C2S_StoneInlay_Notify_Auto_Fusion();
        msg_C2S_StoneInlay_Notify_Auto_Fusion.nPos = this.equipPos;
        Global.SendLuaMsg<Msg_C2S_StoneInlay_Notify_Auto_Fusion>("stone_inlay", 104, msg_C2S_StoneInlay_Notify_Auto_Fusion);
        this.CloseClick(null);
    }

    public void CloseClick(GameObject go)
    {
        UIManager.GetInstance().Close("gemonekeycomposepanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
