/*
 * Customer-service panel that shows a recharge threshold, a service contact number and a fixed
 * reward list. Init uses data passed in, or otherwise sends a request on the "misc" channel. The
 * reply arrives through CommonLuaMsg, filtered by window id and sub-message id, and both paths end
 * in RefreshInfo. Start builds the reward items from the "VipServiceAward" config entry. The goto
 * button opens recharge and then closes this panel.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;

public class ProperServicePanelData :CustomBehavior
{
    public UIButton close_btn;
    public UITexture topTip_tex; 
    public UILabel iconTip_lbl;
    public UITexture icon_tex;
    public UIScrollView gift_sv;
    public UIGrid gift_grid;
    public UILabel tip_lbl;
    public GameObject unfinished_go;
    public UILabel money_lbl;
    public UILabel serviceQQ_lbl;
    public UIButton goto_btn;          

    public void CloseClick()
    {
        UIManager.GetInstance().Close("properservicepanel");
    }

    public void GotoClick()
    {
        SystemOpenUtil.OpenPanel((int)RIGHTBTNCLICK.RIGHT_CODE_RECHARGE, null);
        // The panel is closed only after the recharge panel has been asked to open.
        CloseClick();
    }
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public override void Init(object param)
    {
        if (param != null)
        {
            // param is expected to be a msg_s_c_gm_info_ntfy; with "as", any other type reaches
            // RefreshInfo as null.
            RefreshInfo(param as Misc.msg_s_c_gm_info_ntfy);
        }
        else
        {
            Global.mInterClient.LuaMsg("misc", (int)Misc.sub_msg_id.msg_c_gm_info_req, "");
        }
    }

    void Awake()
    {
        MsgDispatch.AddListener((int)AnotherLuaSystem.PassingOfParameter, CommonLuaMsg);
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener((int)AnotherLuaSystem.PassingOfParameter, CommonLuaMsg);
    }
    void Start()
    {
        global_configDB obj = JsonDB.Get_global_configDB("VipServiceAward");
        if (obj != null)
        {
            CreateReward(obj._var);
        }
    }

    void CreateReward(string rewarddata)
    {
        // Entries take the form "typeid;count" separated by '|'. For example, "1001;5|1002;1"
        // creates two items.
        var ss_split = StringHelper.SplitString(rewarddata, '|');
        foreach (var ss in ss_split)
        {
            var ii = ss.Split(';');
            // Entries that do not split into exactly two parts are skipped.
            if (ii.Length == 2)
            {
                string typeid = ii[0];
                string cur_num = ii[1];
                UtilItemParam param = new UtilItemParam();
                param.mParent = gift_grid.transform;
                param.mLocalScale = Vector3.one;
                param.mTypeID = AFUtil.ParseInt(typeid);
                param.mZipNum = AFUtil.ParseInt(cur_num);
                Global.uiMsgReceive.CreatPubItem(param);
            }
        }
        // Layout runs once, after all items are added.
        gift_grid.Reposition();
    }

    void SetServiceQQ(string num)
    {
        serviceQQ_lbl.text = Global.GetTip("ServiceQQ", num);
    }

    void RefreshMoney(int num)
    {
        money_lbl.text = Global.GetTip("TOPUPTXT", num);
    }

    private void RefreshInfo(Misc.msg_s_c_gm_info_ntfy info)
    {
        RefreshMoney(info.rechargeLimit);
        SetServiceQQ(info.qq);
    }

    private void CommonLuaMsg(object param)
    {
        // A null payload is ignored.
        if (param != null)
        {
            var param_dict = (Dictionary<object, object>)param;
            int nPageID = (int)param_dict["windowid"];
            int windowid_mapping = (int)param_dict["talkid"];
            if (nPageID == (int)WindowID.WindowID_ProperService)
            {
                switch (windowid_mapping)
                {
                    case (int)Misc.sub_msg_id.msg_s_c_gm_info_ntfy:
                        {
                            // The stream is read only for the matching sub-message.
                            Stream stream = (Stream)param_dict["msg"];
                            var info = Global.ProtoDeserialize<Misc.msg_s_c_gm_info_ntfy>(stream);
                            RefreshInfo(info);
                        }
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
