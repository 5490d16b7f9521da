/*
 * Builds and runs a server-selection panel through MsgDispatch messages, and each handler checks
 * that its argument is the SelectListPanelData bound by the first Awake. Init must run before
 * Start: it records a recommended server and takes the server list from GameHttpManager. Start
 * uses that list to fill the recently played list, the recommended grid and the left column of
 * tabs. The first tab shows the recommended panel, and each other tab is a server page whose
 * GameObject name keys GameHttpManager's page dictionary and fills a pooled right grid. Choosing a
 * server writes its address into Global and sends a login message.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
namespace LogicLibrary
{
    using AllaNor;

    class SelectListPanelLogic
    {
        private SelectListPanelData selectListPanel;

        /// <summary>
        /// Left column tab objects in creation order; index 0 is the recommended tab.
        /// </summary>
        private List<GameObject> leftItems = new List<GameObject>();

        /// <summary>
        /// Pool of right-grid entries reused across page clicks; surplus entries are hidden, not
        /// destroyed.
        /// </summary>
        private List<ServerItemData> rightItems = new List<ServerItemData>();

        /// <summary>
        /// Pool for the recently played grid, reused the same way by GenerateServers.
        /// </summary>
        private List<ServerItemData> lastServerItems = new List<ServerItemData>();

        private Coroutine mDelayGetServer;

        /// <summary>
        /// Per-area server lists assigned by Init; Start and everything it calls index into this
        /// list.
        /// </summary>
        private List<ServerInfo> serverListInfo;

        private ServerItem lastData;

        /// <summary>
        /// Recommended server kept from Init; OnRecClick logs into it.
        /// </summary>
        private ServerItem recData;

        /// <summary>
        /// Index into serverListInfo used by DragFinished; it stays -1 until GenerateLeftArea sets
        /// it to 0.
        /// </summary>
        private int curServerArea = -1;

        /// <summary>
        /// Last tab number handled by Change_Button; starting at -1 makes the first 0 or 1 always
        /// take effect.
        /// </summary>
        private int showType = -1;

        private List<ServerItemData> allItems = new List<ServerItemData>();

        /// <summary>
        /// Count of entries already requested for paging; DragFinished advances it by 30.
        /// </summary>
        private int nowPage;

        private string lastArea = "";

        public SelectListPanelLogic()
        {
            MsgDispatch.AddListener("selectListPanel_Awake", this.Awake);
            MsgDispatch.AddListener("selectListPanel_OnDestroy", this.OnDestroy);
            MsgDispatch.AddListener("selectListPanel_Init", this.Init);
            MsgDispatch.AddListener("selectListPanel_Start", this.Start);
            // Change_Button uses a shared name without the selectListPanel_ prefix, so its handler
            // checks the optional this key itself.
            MsgDispatch.AddListener("Change_Button", Change_Button);
        }

        private void Awake(object param)
        {
            if (null == selectListPanel)
            {
                selectListPanel = (SelectListPanelData)param;
            }
            if (selectListPanel != param)
            {
                return;
            }
        }

        private void DragFinished()
        {
            // A constrain offset with y at most 1 is treated as the list having reached its lower
            // edge. For an area of 70 servers, nowPage goes 0, 30, 60, 90 and then stops, since 90
            // > 70.
            if (selectListPanel.right.panel.CalculateConstrainOffset(selectListPanel.right.bounds.min, selectListPanel.right.bounds.min).y <= 1)
            {
                if (nowPage> serverListInfo[curServerArea].server_list.Length)
                {
                    return;
                }
                nowPage += 30;
                RefreshRightArea();
            }
        }

        /// <summary>
        /// Unregisters all five handlers, but only for the bound panel; the panel reference itself
        /// stays set.
        /// </summary>
        private void OnDestroy(object param)
        {
            if (selectListPanel != param)
            {
                return;
            }
            MsgDispatch.RemoveListener("selectListPanel_Awake", this.Awake);
            MsgDispatch.RemoveListener("selectListPanel_OnDestroy", this.OnDestroy);
            MsgDispatch.RemoveListener("selectListPanel_Init", this.Init);
            MsgDispatch.RemoveListener("selectListPanel_Start", this.Start);
            MsgDispatch.RemoveListener("Change_Button", Change_Button);
        }

        public void Init(object param1)
        {
            Dictionary<string, object> param = (Dictionary<string, object>)param1;
            if (selectListPanel != param["this"])
            {
                return;
            }
            // A missing or non-ServerItem param leaves the previously stored recData in place.
            var state = param["param"] as ServerItem;
            if (state!=null)
            {
                recData = state;
            }
            // The field refers to the same list object as GameHttpManager.ServerInfoList; it is
            // not copied.
            serverListInfo = GameHttpManager.ServerInfoList;

        }

        private void Start(object param)
        {
            if (selectListPanel != param)
            {
                return;
            }
            UIEventListener.Get(selectListPanel.lastWhole).onClick = OnLastClick;
            GenerateServers();
        }

        private void GenerateServers()
        {
            int count = 0;

            if (serverListInfo != null)
            {
                for (int i = 0; i < serverListInfo.Count; i++)
                {
                    var svList = serverListInfo[i].server_list;
                    for (int j = 0; j < svList.Length; j++)
                    {
                        // A server counts as recently played only when it passes the visibility
                        // check and its id is in the role's server id list.
                        if (GameHttpManager._instance.CheckShowServerItem(svList[j]) && GameHttpManager._instance.roleServerIdList.Contains(svList[j].id))
                        {
                            // Pool entries are reused by position, and a new one is created only
                            // when count reaches the pool size. With a pool of 3 and 2 matches,
                            // entries 0 and 1 are refilled and entry 2 is hidden below.
                            if (count>=lastServerItems.Count)
                            {
                                var item = Global.AddWidget<ServerItemData>(selectListPanel.lastServer_grid.transform, selectListPanel.recommedItemPrefab.gameObject);
                                lastServerItems.Add(item);
                            }
                            else
                            {
                                lastServerItems[count].gameObject.AFShow();
                            }
                            lastServerItems[count].InitData(svList[j]);
                            count++;
                        }
                    }
                }
            }
            for (int i = count; i < lastServerItems.Count; i++)
            {
                lastServerItems[i].gameObject.AFHide();
            }
            // The empty-state object shows only when no server matched, which includes the case
            // where serverListInfo is null.
            selectListPanel.none_go.SetActive(count==0);
            selectListPanel.lastServer_sv.ResetPosition();
            // The recommended grid and the left tabs are built after the recent list, and each
            // reads serverListInfo directly.
            InitRecommend();
            GenerateLeftArea();
        }

        private void RefreshRightArea()
        {

        }
        private void GenerateLeftArea()
        {
            // Tabs are built only when at least one area exists; otherwise curServerArea stays -1.
            if (serverListInfo.Count > 0)
            {
                curServerArea = 0;

                var item = GameObject.Instantiate(selectListPanel.leftItemPref);
                leftItems.Add(item);
                item.transform.parent = selectListPanel.leftGrid.transform;
                item.transform.localScale = Vector3.one;
                // The first tab takes its label from a tip and opens the recommended panel rather
                // than a page.
                item.GetComponentInChildren<UILabel>().text = Global.GetTip("S_L_P_L_10836");
                UIEventListener.Get(item).onClick = OnOneItemClick;


                JsonData area = GameHttpManager._instance.page_server_infoJson;

                for (int i = 0; i < area.Count; ++i)
                {

                    JsonData data = area[i];
                    // Each JSON page entry becomes one tab. Its page_name is both the label and
                    // the GameObject name that OnLeftItemClick looks up in serverPageDic, so pages
                    // with the same name open the same entry.
                    var name = AFJsonUtil.GetStringSafe(data, "page_name", "");
                    var start_id = AFJsonUtil.GetIntSafe(data, "start_id");
                    var end_id = AFJsonUtil.GetIntSafe(data, "end_id");


                    GameObject itemAdd = GameObject.Instantiate(selectListPanel.leftItemPref);
                    leftItems.Add(itemAdd);
                    itemAdd.AFShow();
                    itemAdd.transform.parent = selectListPanel.leftGrid.transform;
                    itemAdd.transform.localScale = Vector3.one;
                    itemAdd.GetComponentInChildren<UILabel>().text = name;
                    itemAdd.name = name;
                    UIEventListener.Get(itemAdd).onClick = OnLeftItemClick;

                    // img_gg_ybq1 marks the selected tab and img_gg_ybq2 the others, here and in
                    // SetBtnState.
                    itemAdd.GetComponent<UISprite>().spriteName = "img_gg_ybq2";
                    itemAdd.GetComponentInChildren<UILabel>().color = selectListPanel.unSelectColor;

                    selectListPanel.leftGrid.Reposition();
                }
                // After the loop the tab at index 0, the recommended one, is styled as selected.
                leftItems[0].GetComponent<UISprite>().spriteName = "img_gg_ybq1";
                leftItems[0].GetComponentInChildren<UILabel>().color = selectListPanel.selectColor;
            }
            
        }

        private void OnOneItemClick(GameObject obj)
        {
            ShowRecommendPanel();
            SetBtnState(obj);
        }

        private void OnLeftItemClick(GameObject obj)
        {
            string name = obj.name;
            // A click on a tab whose name is not a page key changes nothing, not even the
            // highlight.
            if (!GameHttpManager._instance.serverPageDic.ContainsKey(name)) {
                return;
            }
            ShowAllPanel();
            SetBtnState(obj);
            // The scroll view is reset before the grid is refilled.
            selectListPanel.right.ResetPosition();
            var server_List = GameHttpManager._instance.serverPageDic[name].serverList;
            int count = 0;
            for (int i = 0; i < server_List.Count; i++)
            {
                if (GameHttpManager._instance.CheckShowServerItem(server_List[i]))
                {
                    // Same pooling as the recent list: with 5 pooled entries and a page of 3
                    // visible servers, entries 0 to 2 are refilled and entries 3 and 4 are hidden
                    // after the loop.
                    if (count >= rightItems.Count)
                    {
                        var item = GameObject.Instantiate<ServerItemData>(selectListPanel.recommedItemPrefab);
                        item.gameObject.AFShow();
                        item.transform.parent = selectListPanel.rightGrid.transform;
                        item.transform.localScale = Vector3.one;
                        rightItems.Add(item);
                    }
                    else
                    {
                        rightItems[count].gameObject.AFShow();
                    }
                    rightItems[count].InitData(server_List[i]);
                    count++;
                }
                // Reposition runs once for every server in the page, whether or not it is visible.
                selectListPanel.rightGrid.Reposition();
            }
            if (rightItems.Count > count)
            {
                for (int j = count; j < rightItems.Count; j++)
                {
                    rightItems[j].gameObject.AFHide();
                }
            }
        }

        private void SetBtnState(GameObject obj)
        {
            // Every tab is reset to unselected before obj is highlighted, so afterwards only obj
            // stands out among leftItems.
            foreach (var go in leftItems)
            {
                go.GetComponent<UISprite>().spriteName = "img_gg_ybq2";
                go.GetComponentInChildren<UILabel>().color = selectListPanel.unSelectColor;
            }
            obj.GetComponent<UISprite>().spriteName = "img_gg_ybq1";
            obj.GetComponentInChildren<UILabel>().color = selectListPanel.selectColor;
        }

        public void ChangeServer(ServerItem serverData)
        {
            Global.OpenCloseSound();
            // Global.server always comes from config.serverVerify; only the IP and port vary with
            // the chosen server.
            Global.server = config.serverVerify;
            Global.serverIP = serverData.ip;
            Global.serverPort = serverData.port;

            // SetServerPath runs after the address fields are assigned.
            GameConfigManager.SetServerPath();
            closeThis(serverData);
        }

        private void OnLastClick(GameObject obj)
        {
            Global.OpenCloseSound();
            Global.server = config.serverVerify;
            Global.serverIP = lastData.ip;
            Global.serverPort = lastData.port;

            GameConfigManager.SetServerPath();
            // The chosen IP overwrites savedip only when that key already exists; the key is never
            // created here.
            if (UnityEngine.PlayerPrefs.HasKey("savedip"))
            {
                UnityEngine.PlayerPrefs.SetString("savedip",Global.serverIP);
            }
            // This path closes serverlistpanel, while closeThis closes afmenu; both then send
            // MSG_DO_LOGIN with the chosen server.
            UIManager.GetInstance().Close("serverlistpanel");
            MsgDispatch.SendMsg(eMsgType.MSG_DO_LOGIN, lastData);
        }

        private void OnRecClick(GameObject obj)
        {
            closeThis(recData);
        }

        private void closeThis(ServerItem serverData)
        {
            UIManager.GetInstance().Close("afmenu");
            MsgDispatch.SendMsg(eMsgType.MSG_DO_LOGIN, serverData);
        }
        private void ResetLeftPosition()
        {
            selectListPanel.left.ResetPosition();
        }

        private void ResetRightPosition()
        {
            selectListPanel.right.ResetPosition();
        }
        private void Change_Button(object param)
        {
            // The click sound plays before the identity check, so it plays even for messages meant
            // for another panel.
            Global.OpenCloseSound();
            Dictionary<string, object> dict = (Dictionary<string, object>)param;
            // A payload without a this key is accepted by every instance.
            if (dict.ContainsKey("this") && selectListPanel != (SelectListPanelData)dict["this"])
            {
                return;
            }
            // num must be a string, and repeating the current tab number is ignored.
            int type = AFUtil.ParseInt((string)dict["num"]);
            if (type == showType)
            {
                return;
            }
            showType = type;
            // 0 shows the recommended panel and 1 the all panel; any other value is stored but
            // shows nothing.
            switch (showType)
            {
                case 0:
                    LoggerHelper.Debug("--------推荐服务器");
                    ShowRecommendPanel();
                    break;
                case 1:
                    LoggerHelper.Debug("-------全部服务器");
                    ShowAllPanel();
                    break;
                default:
                    break;
            }
        }

        private void ShowRecommendPanel()
        {
            selectListPanel.recommendPanel.gameObject.AFShow();
            selectListPanel.AllPanel.gameObject.AFHide();
        }

        private void InitRecommend()
        {
            // Only servers with flag 3 enter the recommended grid. Each call instantiates new
            // entries without pooling, so a second call adds duplicates.
            for (int i = 0; i < serverListInfo.Count; i++)
            {
                for (int j = 0; j < serverListInfo[i].server_list.Length; j++)
                {
                    if (serverListInfo[i].server_list[j].flag == 3)
                    {
                        var item = GameObject.Instantiate(selectListPanel.recommedItemPrefab);
                        item.gameObject.AFShow();
                        item.transform.parent = selectListPanel.recommedGird.transform;
                        item.transform.localScale = Vector3.one;
                        item.InitData(serverListInfo[i].server_list[j]);

                    }
                }
            }
            selectListPanel.recommedGird.Reposition();
        }

        private void ShowAllPanel()
        {
            selectListPanel.recommendPanel.gameObject.AFHide();
            selectListPanel.AllPanel.gameObject.AFShow();
        }
        private void AllServerInit()
        {
            for (int i = 0; i < serverListInfo.Count; i++)
            {
                for (int j = 0; j < serverListInfo[i].server_list.Length; j++)
                {
                    // Every server passing the visibility check is added to allGrid and appended
                    // to allItems, with no pooling.
                    if (GameHttpManager._instance.CheckShowServerItem(serverListInfo[i].server_list[j]))
                    {
                        var item = GameObject.Instantiate(selectListPanel.recommedItemPrefab);
                        item.gameObject.AFShow();
                        item.transform.parent = selectListPanel.allGrid.transform;
                        item.transform.localScale = Vector3.one;
                        item.InitData(serverListInfo[i].server_list[j]);
                        allItems.Add(item);
                    }
                }
            }
            selectListPanel.allGrid.Reposition();
        }

        private void SetState(UISprite sp, int flag)
        {
            // Flag 0 and any unlisted value use img_dljm_fwqzt1, flags 1 to 4 use img_dljm_fwqzt2,
            // and flag 5 uses img_dljm_fwqzt3.
            switch (flag)
            {
                case 0:
                    {
                        sp.spriteName = "img_dljm_fwqzt1";
                    }
                    break;
                case 1:
                    {
                        sp.spriteName = "img_dljm_fwqzt2";
                    }
                    break;
                case 2:
                    {
                        sp.spriteName = "img_dljm_fwqzt2";
                    }
                    break;
                case 3:
                    {
                        sp.spriteName = "img_dljm_fwqzt2";
                    }
                    break;
                case 4:
                    {
                        sp.spriteName = "img_dljm_fwqzt2";
                    }
                    break;
                case 5:
                    {
                        sp.spriteName = "img_dljm_fwqzt3";
                    }
                    break;
                default:
                    {
                        sp.spriteName= "img_dljm_fwqzt1";
                    }
                break;
            }
        }
    }
}
