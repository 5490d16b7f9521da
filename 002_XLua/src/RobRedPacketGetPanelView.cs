/*
 * Shows the result of grabbing a red packet. Init takes the server answer, keeps its packet id,
 * config id, type and sender id, shows the amount won, and chooses which buttons appear. The thank
 * button hands those four values to the thank panel, and the send button opens the red packet
 * system panel.
 */
using UnityEngine;
using System.Collections.Generic;

using InterMsg;

using AllaNor;

using LogicLibrary;

public class RobRedPacketGetPanelView : CustomBehavior
{
    //panel节点
    public UIGrid buttons_grid;
    public GameObject maskClose_go;

    public GameObject thank_go;

    public GameObject send_go;

    public UISprite goldIcon_spr;

    public UILabel titleInfo_lbl;


    public int redPacketID;
    public int nCfgId;

    public int redPacketType;
    public string strSendRoleID;
    public const string panelName = "robredpacketgetpanel";


    #region UI事件

    private void AddUIListeners()
    {

        // thank按钮事件
        UIEventListener.Get(thank_go).onClick = ThankClick;

        UIEventListener.Get(send_go).onClick = SendClick;

        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;

    }

    private void AddListeners()
    {

    }

    private void RemoveListeners()
    {
    }

    #endregion


	// Use this for initialization
	void Start()
    {
        AddUIListeners();
    }

    public override void Init(object param)
    {
        // The title is first reset to an amount of 0, so a null param still leaves no stale amount
        // on screen.
        titleInfo_lbl.text = Global.GetTip("RedPacket_GetTip",0);
        
        if (param==null)
        {
            return;
        }
        RedPacket.Msg_S2C_RedPacket_Answer_Get sRedPacketGetInfo = param as RedPacket.Msg_S2C_RedPacket_Answer_Get;

        redPacketID = sRedPacketGetInfo.nPacketID;

        nCfgId = sRedPacketGetInfo.nCfgId;

        redPacketType = sRedPacketGetInfo.nPacketType;

        strSendRoleID = sRedPacketGetInfo.strSendRoleID;

        int win_money = sRedPacketGetInfo.nMoney;

        titleInfo_lbl.text = Global.GetTip("RedPacket_GetTip", win_money);
        // Only types 1 and 5 offer buttons. Send always shows; thank shows only when the sender id
        // string differs from the current role id, so players cannot thank themselves.
        if (redPacketType == 1 || redPacketType == 5)
        {
            if (Global.mInterClient.mMainCharacter.roleID.ToString() != strSendRoleID)
            {
                GameObjectExpand.AFShow(thank_go);
            }
            else
            {
                GameObjectExpand.AFHide(thank_go);
            }
            

            GameObjectExpand.AFShow(send_go);
        }
        else
        {
            GameObjectExpand.AFHide(thank_go);
            GameObjectExpand.AFHide(send_go);
        }

        
        // The grid is laid out again after the buttons are toggled, so the visible buttons close
        // up the gaps.
        buttons_grid.Reposition();
        
        // Broadcasts "GetRefresh" with no payload after every non-null answer.
        MsgDispatch.SendMsg("GetRefresh", null, false);
        
    }



    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    public void MaskCloseClick(GameObject go)
    {
        ClosePanel();
    }

    public void ThankClick(GameObject go)
    {
        PlaySound();

        ClosePanel();

        // The keys match what RedPacketThankPanelView.Init reads.
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("RedPacketID", redPacketID);
        param.Add("nCfgID", nCfgId);
        param.Add("RedPacketType", redPacketType);
        param.Add("SendRoleID", strSendRoleID);

        UIManager.GetInstance().Open(RedPacketThankPanelView.panelName, param, 1000);
    }

    public void SendClick(GameObject go)
    {
        PlaySound();

        ClosePanel();

        // 132501 is the same system-open id that ClickSelf checks for type 1 packets.
        SystemOpenUtil.OpenPanel(132501, null);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
