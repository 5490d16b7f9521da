/*
 * Lets the player send a thank-you message for a red packet they received. Init reads the packet
 * id, config id, type and sender id from a dictionary. RefreshGetWinItemShow then prefills the
 * input with a tip and builds the config row's thank awards as icons. SendClick passes the input
 * text to SengZhuFu, which alerts on empty text and otherwise sends a ROT_SendWorld request
 * through the cached SendRedPacketPanelLogic before closing the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

using InterMsg;

using AllaNor;
using LogicLibrary;
public class RedPacketThankPanelView: CustomBehavior
{

    //panel节点
    public  GameObject close_go;
    public GameObject send_go;

    public UIGrid winItem_grid;

    public UILabel input_lbl;

    public UIInput mInput;


    public int redPacketID;
    public int nCfgId;

    public int redPacketType;
    public string strSendRoleID;
    public const string panelName = "redpacketthankpanel";
    //数据声明
    private SendRedPacketPanelLogic panelLogic;

        //刷新界面
        #region 界面刷新
    private void RefreshGetWinItemShow()
    {
        // The input starts with tip text; if the player sends it unchanged, that tip text becomes
        // the message.
        mInput.value = Global.GetTip("P&R_P_T_P&4");

        player_red_packetDB player_Red_Packet_DB = (player_red_packetDB)(GetPanelLogic().GetPlayerRedPacketDb(nCfgId));

        if (player_Red_Packet_DB!=null)
        {
            string[] awardArr;

            // Without a '|', the whole string is treated as one "id;count" entry, which is the
            // same single element Split would return.
            if (player_Red_Packet_DB._thankAwards.Contains("|"))
            {
                awardArr = player_Red_Packet_DB._thankAwards.Split('|');
            }
            else
            {
                awardArr = new string[] { player_Red_Packet_DB._thankAwards };
            }


            for (int i = 0; i < awardArr.Length; i++)
            {
                string[] itemArr = awardArr[i].Split(';');
                int itemId; int itemCount;
                if (int.TryParse(itemArr[0], out itemId) && int.TryParse(itemArr[1], out itemCount))
                {
                    int showItemTypeId = itemId;
                    int showItemZipNum = itemCount;

                    UtilItemParam itemParam = new UtilItemParam();
                    itemParam.mParent = winItem_grid.transform;
                    itemParam.mTypeID = showItemTypeId;
                    itemParam.mZipNum = showItemZipNum;
                    // Unlike the select view, every icon here is newly built through the message,
                    // at 85% scale.
                    itemParam.mLocalScale = new Vector3(0.85f, 0.85f, 0.85f);


                    MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, itemParam, true);
                }

            }

            winItem_grid.Reposition();

        }
    }

    #endregion

        //事件注册和移除
        #region UI事件

        private void AddUIListeners()
    {

        //返回界面点击事件
        UIEventListener.Get(close_go).onClick = CloseClick;

        UIEventListener.Get(send_go).onClick = SendClick;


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

    /// <summary>
    /// A null param returns before the refresh, keeping the earlier fields and icons. Each key is
    /// optional: a missing or non-integer value leaves that field unchanged. The keys match those
    /// RobRedPacketGetPanelView.ThankClick sends.
    /// </summary>
    public override void Init(object param)
    {
        if (param == null)
        {
            return;
        }
        Dictionary<string, object> dic = param as Dictionary<string, object>;

        int mRedPacketID;

        if (dic.ContainsKey("RedPacketID") && int.TryParse(dic["RedPacketID"].ToString(),out mRedPacketID))
        {
            redPacketID = mRedPacketID;
        }

        int mnCfgId;

        if (dic.ContainsKey("nCfgID") && int.TryParse(dic["nCfgID"].ToString(), out mnCfgId))
        {
            nCfgId = mnCfgId;
        }

        int mRedPacketType;

        if (dic.ContainsKey("RedPacketType") && int.TryParse(dic["RedPacketType"].ToString(), out mRedPacketType))
        {
            redPacketType = mRedPacketType;
        }

        if (dic.ContainsKey("SendRoleID"))
        {
            strSendRoleID = dic["SendRoleID"].ToString();
        }
        RefreshGetWinItemShow();
    }



    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    #region

    /// <summary>
    /// Fetches the logic from ModelManager on first use and reuses it afterwards.
    /// </summary>
    private SendRedPacketPanelLogic GetPanelLogic()
    {
        if (panelLogic==null)
        {
           panelLogic = ModelManager.Instance.Get<SendRedPacketPanelLogic>();
        }
        return panelLogic;
    }

    /// <summary>
    /// Empty content shows an alert and keeps the panel open so the player can retry. Otherwise the
    /// request carries the packet id, the sender id and the text, and the panel closes right after
    /// sending.
    /// </summary>
    private void SengZhuFu(string content="")
    {
        if (string.IsNullOrEmpty(content))
        {
            LoggerHelper.Debug("发送祝福==111");
            Global.Alert(Global.GetTip("RedPacketThanks_Tip"));
        }
        else
        {
            LoggerHelper.Debug("发送祝福==222");
            Dictionary<string, object> data = new Dictionary<string, object>();
            data.Add("RedPacketID", redPacketID);
            data.Add("SendRoleID", strSendRoleID);
            data.Add("WordsOfThanks", content);
            GetPanelLogic().SendMsg(RedPacket.RedOPType.ROT_SendWorld, data);
            ClosePanel();
        }

    }

    #endregion



    #region	按钮点击事件

    public void CloseClick(GameObject go)
    {
        PlaySound();
        ClosePanel();
    }

    public void SendClick(GameObject go)
    {
        PlaySound();
        LoggerHelper.Debug("发送祝福==" + mInput.value + "==" + input_lbl.text);
        string content = mInput.value;
        SengZhuFu(content);
        

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }


    #endregion




}
