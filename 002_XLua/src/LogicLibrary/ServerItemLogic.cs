/*
 * Drives one entry in the server list. The constructor subscribes to "ServerItemLogic_Awake". The
 * first Awake stores the ServerItemData and installs InitData and OnClickItem as its callbacks.
 * InitData must run before a click, because OnClickItem reads the ServerItem that InitData saves.
 * InitData sets the status sprite, the new marker and the name label, and a click switches the
 * global server target, closes the list panel and broadcasts CHAGESERVER.
 */
namespace LogicLibrary
{
    using System;
    using UnityEngine;
    using AllaNor;

    internal class ServerItemLogic
    {
        private ServerItemData m_data;
        private ServerItem m_serverData;
        /// <summary>
        /// Area prefix for the name label, rebuilt on each InitData call.
        /// </summary>
        private string lastArea = "";

        public ServerItemLogic()
        {
            MsgDispatch.AddListener("ServerItemLogic_Awake", new Action<object>(Awake));
        }

        private void Awake(object param)
        {
            // Only the first Awake binds. Later Awake messages are ignored, so this instance stays
            // tied to one data object.
            if (null != m_data)
            {
                return;
            }
            m_data = (ServerItemData)param;
            m_data.LogicIniteData = new DataCallLogic(InitData);
            m_data.LogicOnClickItem = new DataCallLogic(OnClickItem);
        }
        
        private void InitData(object param)
        {
            var server = (ServerItem)param;
            m_serverData = server;

            //初始化NEW图标 和 底图状态
            GameObjectExpand.AFHide(m_data.IsNew.gameObject);
            // Flags 0 and unknown values use the first sprite, 1–4 use the second, and 5 uses the
            // third.
            switch (server.flag)
            {
                case 0://流畅
                    m_data.m_stateBg.spriteName = "img_dljm_fwqzt1";
                    break;
                case 1://繁忙
                    m_data.m_stateBg.spriteName = "img_dljm_fwqzt2";
                    break;
                case 2://新服
                    m_data.m_stateBg.spriteName = "img_dljm_fwqzt2";
                    GameObjectExpand.AFShow(m_data.IsNew.gameObject);
                    break;
                case 3://推荐
                    m_data.m_stateBg.spriteName = "img_dljm_fwqzt2";
                    break;
                case 4://火热
                    m_data.m_stateBg.spriteName = "img_dljm_fwqzt2";
                    break;
                case 5://维护
                    m_data.m_stateBg.spriteName = "img_dljm_fwqzt3";
                    break;
                default:
                    m_data.m_stateBg.spriteName = "img_dljm_fwqzt1";
                    break;
            }

            // In the Vietnam build the tip text comes before the area from GetServerAreaChange.
            // Elsewhere show_id comes before the tip text.
            if (Global.IsVietnam())
            {
                lastArea = Global.GetTip("N_L_L_10835") + Global.GetServerAreaChange(server.id);
            }
            else
            {
                lastArea = server.show_id + Global.GetTip("N_L_L_10835");
            }

            // For example, show_id 12 and name "A" give "12" + tip + " A".
            m_data.m_serverNameLab.text = lastArea + " " + server.name;
        }

        private void OnClickItem(object param)
        {
            Global.OpenCloseSound();
            // The connection globals are set before SetServerPath is called, and the panel closes
            // before CHAGESERVER carries the chosen ServerItem.
            Global.server = config.serverVerify;
            Global.serverIP = m_serverData.ip;
            Global.serverPort = m_serverData.port;
            GameConfigManager.SetServerPath();
            // The saved address is updated only if the key already exists; this code never creates
            // it.
            if(PlayerPrefs.HasKey("savedip"))
                PlayerPrefs.SetString("savedip", Global.serverIP);
            UIManager.GetInstance().Close("serverlistpanel");

            MsgDispatch.SendMsg(LocalMsgType.CHAGESERVER, m_serverData, false);
        }
    }
}
