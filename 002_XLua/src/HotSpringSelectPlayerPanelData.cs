/*
 * Runs the panel for choosing a player to pair with. On Start it fills the localized tips, asks
 * the shared background prefab to frame bgParent_tf with Close as its close callback, subscribes
 * to two MsgDispatch events and sends a request. A candidate-list event builds one
 * HotSpringSelectPlayerItemData row per entry under the grid. A main-info event whose nLoveSign is
 * 1 closes the panel. The panel joins UIManager's other-panel layer while enabled, but it drops
 * its event subscriptions only on destroy.
 */
using AllaNor;
using UnityEngine;

public class HotSpringSelectPlayerPanelData : MonoBehaviour
{
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public GameObject noTip_go;
    public UILabel noPlayerTip_lbl;
    public Transform bgParent_tf;
    public UIScrollBar scrooBar_sbar;
    public UIGrid itemParent_grid;
    public UILabel tip_lbl;

    public GameObject Go_HotSpringSelectPlayerItem;//选择双修好友

    void OnEnable()
    {
        UIManager.GetInstance().AddOtherPanelLayer(gameObject);
    }

    void Start()
    {
        tip_lbl.text = Global.GetTip("TIP_HOTSPRINGSELECTPLAYERPANEL");
        noPlayerTip_lbl.text = Global.GetTip("TIP_HOTSPRINGSELECTPLAYER_NOPLAYER");

        LoadBg();
        // Subscribing before SendMsg means UpdatePlayerInfo is already listening by the time the
        // request goes out.
        AddListeners();
        SendMsg();
    }

    void OnDisable()
    {
        UIManager.GetInstance().RemoveOtherPanelLayer(gameObject);
    }

    void OnDestroy()
    {
        // Listeners are added in Start and removed only here, so both handlers stay subscribed
        // while the panel is merely disabled.
        RemoveListeners();
    }


    void AddListeners()
    {
        MsgDispatch.AddListener("HotSpringLeftPanelData_UpdateMainInfo", UpdateMainInfo);
        MsgDispatch.AddListener("HotSpringSelectPlayerPnaelData_UpdateSelectPlayerInfo", UpdatePlayerInfo);
    }


    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("HotSpringLeftPanelData_UpdateMainInfo", UpdateMainInfo);
        MsgDispatch.RemoveListener("HotSpringSelectPlayerPnaelData_UpdateSelectPlayerInfo", UpdatePlayerInfo);
    }

    void ChangePanelState(Sauna.Msg_S2C_Sauna_Update_Main_Info info)
    {
        //爱情信物
        if (info.nLoveSign == 1)
        {
            Close();
        }
    }

    void InitSelectItems(Sauna.Msg_S2C_Sauna_Send_Can_Love_List info)
    {
        // An empty list shows the no-player tip instead of building rows.
        if (info.facadeList.Count > 0)
        {
            GameObjectExpand.AFHide(noTip_go);
            for (int i = 0; i < info.facadeList.Count; i++)
            {
                // Each entry gets a new row instance parented to the grid, filled through SetData.
                Global.AddWidget<HotSpringSelectPlayerItemData>(itemParent_grid.transform, Go_HotSpringSelectPlayerItem).SetData(info.facadeList[i]);
            }

            // Reposition lays out the new rows, and resetting the scroll bar to 0 returns the view
            // to its start.
            itemParent_grid.Reposition();
            scrooBar_sbar.value = 0;
        }
        else
        {
            GameObjectExpand.AFShow(noTip_go);
        }
    }

    void UpdateMainInfo(object param)
    {
        var msg = param as Sauna.Msg_S2C_Sauna_Update_Main_Info;
        if (msg != null)
        {
            ChangePanelState(msg);
        }
    }

    void UpdatePlayerInfo(object param)
    {
        var msg = param as Sauna.Msg_S2C_Sauna_Send_Can_Love_List;
        // A valid list hides the tip here, and InitSelectItems shows it again if the list turns
        // out empty; a payload of any other type just shows the tip.
        if (msg != null)
        {
            GameObjectExpand.AFHide(noTip_go);
            InitSelectItems(msg);
        }
        else
        {
            GameObjectExpand.AFShow(noTip_go);
        }
    }

    void SendMsg()
    {
        Global.SendLuaMsg<string>("sauna", 106, "");
    }


    void LoadBg()
    {
        // Close is handed to the background frame as its close callback, so closing the frame
        // shuts this panel by its UIManager name.
        PubBgPrefabParam pubBgParam = PubBgPrefabView.BuildPubBgPrefabParam(Global.GetTip("H_S_S_P_P_D_11469"), bgParent_tf, Close, PubBgPrefabType.BgType1, 604, 462);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, pubBgParam);
    }

    void Close()
    {
        UIManager.GetInstance().Close("hotspringselectplayerpanel");
    }
}
