/*
 * Drives the cross-server panel: it requests server data, passes each received node to a
 * ServerInfoData slot, fills a reward grid and rotates a highlight among textures. Server updates
 * arrive through MsgDispatch while the panel is enabled. Slots start UpdateOpenTime countdowns on
 * the panel, and these set the slot's isOpen flag when time runs out. The node flagged as the
 * player's own server supplies the IDs that EtnerBtn sends. QuitServerData separately caches
 * simple server nodes from Lua replies and sends a cross-play request using this server's own ID.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using ProtoBuf;
using System.Timers;
using System.IO;
using AllaNor;

public class InterServicePanelData : MonoBehaviour
{
    public UIButton help_btn;
    public UIScrollView reward_sv;
    public UIGrid reward_grid;
    public UIButton goto_btn;
    public UIButton award_btn;

    /// <summary>
    /// Indexed by a node's iIndex minus one, so iIndex 1 fills slot 0 and the slot order must match
    /// the indices the server sends.
    /// </summary>
    public List<UnityEngine.GameObject> mServerList = new List<UnityEngine.GameObject>();

    /// <summary>
    /// Last received server list, kept so other code can reach it through the panel.
    /// </summary>
    [HideInInspector] public ServerInfoProto.ServerInfos msg;

    /// <summary>
    /// Set from the node whose iBelongFlag is 1; both stay 0 until such a node arrives.
    /// </summary>
    private int cMasterServerID;
    private int cServerID;
    /// <summary>
    /// Index of the texture to light next; it cycles 0, 1, 2.
    /// </summary>
    private int flashId;
    private float flashTime;

    public float flashChangeTime = 2.0f;

    private List<UITexture> texList = new List<UITexture>();
    private List<GameObject> effList = new List<GameObject>();

    /// <summary>
    /// Scratch fields for UpdateOpenTime. Several slot countdowns can run on this panel and share
    /// them, which works because each pass computes and uses them with no yield in between.
    /// </summary>
    private int lefttime;
    private int day;
    private int hour;
    private int min;
    private int sec;
    private string displayday;
    private string displayhour;
    private string displaymin;
    private string displaysec;
    private DateTime currentTime;
    private TimeSpan ts;
    private int downtime;

    public void HelpClick()
    {
        Global.ShowHelp(192);
    }

    public void AwardClick()
    {
    }

    public void GotoClick()
    {
        // Inside a cross server it flies to the kfrw map point, and does nothing if that map has
        // no config. Outside, it sends cross_play code 600 and then asks to enter with the stored
        // IDs.
        if (Global.IsInCrossServer())
        {
            var cConfig = JsonDB.Get_mapinfoDB("kfrw");
            if (cConfig != null)
            {
                Global.mInterClient.Fly("kfrw", cConfig._trans_x, cConfig._trans_y, cConfig._need_level, "", 16);
                return;
            }
        }
        else
        {
            Global.mInterClient.LuaMsg("cross_play", 600, "");
            EtnerBtn();
        }

    }

    public void PlaySound()
    {
        Global.OpenCloseSound();

    }

    void Awake()
    {
        // Starting the timer full delays the first rotation by one period; ShowFlash(0) lights
        // texture 0 and leaves flashId at 1.
        flashTime = flashChangeTime;
        ShowFlash(flashId);
    }

    void OnEnable()
    {
        // Listening only while enabled means a hidden panel ignores server updates; OnDisable
        // removes the same handler.
        MsgDispatch.AddListener("InterServicePanelLogic_UpdateServerInfos", UpdateServerInfos);
    }

    void OnDisable()
    {
        MsgDispatch.RemoveListener("InterServicePanelLogic_UpdateServerInfos", UpdateServerInfos);
    }

    void Start()
    {

        LoadJson();
        // The reward grid is built from kufuconfig entry 4.
        var config = JsonDB.Get_kufuconfigDB(4);
        if (config != null)
        {
            CreateReward(config._awards);
        }
    }

    void CreateReward(string rewarddata)
    {
        // Rewards are id;count pairs joined by '|', so "1001;5|2002;1" yields two items. Pairs
        // without exactly two parts are skipped, and unparsable numbers become 0.
        var list = StringHelper.SplitString(rewarddata, '|');
        string[] arr;

        foreach (var item in list)
        {
            arr = item.Split(';');
            if (arr.Length == 2)
            {
                var id = arr[0];
                var num = arr[1];
                UtilItemParam up = new UtilItemParam();
                up.mParent = reward_grid.transform;
                up.mLocalScale = Vector3.one;
                up.mTypeID = AFUtil.ParseInt(id, 0);
                up.mZipNum = AFUtil.ParseInt(num, 0);
                Global.uiMsgReceive.CreatPubItem(up);
            }
        }


        // Lays out once, after all the items exist.
        reward_grid.Reposition();
    }

    void Update()
    {
        // With flashChangeTime 2 the highlight moves about every two seconds; the timer is reset
        // only after it drops below zero.
        flashTime -= Time.deltaTime;
        if (flashTime < 0)
        {
            ShowFlash(flashId);
            flashTime = flashChangeTime;
        }
    }

    void ChangeFlashId()
    {
        flashId++;
        flashId %= 3;
    }

    void ShowFlash(int id)
    {
        // The texture at id is shown in white with its effect visible, and the others are dimmed
        // to grey 60 with their effects hidden. effList must be at least as long as texList.
        for (int i = 0; i < texList.Count; ++i)
        {
            if (i == id)
            {
                texList[i].color = ColorFormatHelper.GetColor("white");
                effList[i].AFShow();
            }
            else
            {
                texList[i].color = ColorFormatHelper.CreateColor(60, 60, 60, 255);
                effList[i].AFHide();
            }
        }

        // Advancing after drawing means the next call lights the following texture, wrapping from
        // 2 back to 0.
        ChangeFlashId();
    }

    public void EtnerBtn()
    {
        // Uses the own-server IDs recorded by UpdateServerInfos, then closes afmenu.
        Global.mInterClient.ReqCrossPlay(cMasterServerID, cServerID);
        UIManager.GetInstance().Close("afmenu");
    }

    public void ZpBtn()
    {
        if (SystemOpenUtil.CheckUIDOpen("1145"))
            SystemOpenUtil.OpenPanel(1145, null, false, null, 0);
        else
            Global.Alert(Global.GetTip("TIP_INTERSERVICEPANEL_UPLEVELTIPS"));
    }

    void LoadJson()
    {
        Global.mInterClient.LuaMsg("cross_play", 100, "");
    }

    //跨服开启时间
    public IEnumerator UpdateOpenTime(string tip, int cStartDay, UILabel mStartDay, ServerInfoData ServerInfo)
    {
        DateTime historyTime = DateTime.Now; //服务器返回的可能是秒

        // Counts down cStartDay seconds from the moment this coroutine starts and refreshes the
        // label once per frame.
        while (true)
        {
            currentTime = DateTime.Now;

            ts = currentTime - historyTime;

            // Whole seconds elapsed, rebuilt from the TimeSpan parts; fractions of a second are
            // dropped.
            downtime = ts.Days * 24 * 3600;
            downtime += ts.Hours * 3600;
            downtime += ts.Minutes * 60;
            downtime += ts.Seconds;
            if (cStartDay >= downtime)
            {
                lefttime = cStartDay - downtime;
                // For example, cStartDay 90000 with 0 s elapsed gives day 1, hour 1, min 0 and sec
                // 0, so the day format shows 1, 01, 00.
                day = lefttime / (24 * 3600);
                lefttime = lefttime % (24 * 3600);
                hour = lefttime / 3600;
                lefttime = lefttime % 3600;
                min = lefttime / 60;
                sec = lefttime % 60;

                // displayday is set only when day is positive and read only under the same test.
                if (day > 0)
                {
                    displayday = day.ToString();
                }

                if (hour < 10)
                {
                    displayhour = "0" + hour.ToString();
                }
                else
                {
                    displayhour = hour.ToString();
                }

                if (min < 10)
                {
                    displaymin = "0" + min.ToString();
                }
                else
                {
                    displaymin = min.ToString();
                }

                if (sec < 10)
                {
                    displaysec = "0" + sec.ToString();
                }
                else
                {
                    displaysec = sec.ToString();
                }

                if (day > 0)
                {
                    mStartDay.text = Global.GetTip("I_S_P_D_11616", displayday, displayhour, displaymin, tip);
                }
                else
                {
                    // Under an hour the label switches to minutes and seconds, so 65 s left shows
                    // 01 and 05.
                    if (displayhour != "00")
                    {
                        mStartDay.text = Global.GetTip("I_S_P_D_11617", displayhour, displaymin, tip);
                    }
                    else
                    {
                        mStartDay.text = Global.GetTip("I_S_P_D_11618", displaymin, displaysec, tip);
                    }
                }

                // This is true only when the countdown reaches zero.
                if (cStartDay == downtime)
                {
                    // The loop continues after this; once elapsed seconds exceed cStartDay, the
                    // else branch ends the coroutine.
                    mStartDay.text = Global.GetTip("I_S_P_D_11619");

                    ServerInfo.isOpen = true;
                }
            }
            else
            {
                // Also reached on the first pass when cStartDay is negative, so that slot opens at
                // once.
                mStartDay.text = Global.GetTip("I_S_P_D_11619");
                ServerInfo.isOpen = true;
                yield break;
            }
            // Waits one frame, so the label is rewritten every frame although the seconds change
            // once per second.
            yield return null;
        }
    }

    void UpdateServerInfos(System.Object param)
    {
        msg = (ServerInfoProto.ServerInfos)param;
        // A null payload skips the update.
        if (msg != null)
        {
            try
            {
                // Pairs the i-th node with the slot named by its iIndex rather than slot i, and
                // ignores nodes beyond the slot count. Any exception, such as an iIndex outside 1
                // to the slot count, is logged and ends the rest of the update.
                for (int i = 0; i < mServerList.Count; ++i)
                {
                    if (i < msg.ServerInfoNodes.Count)
                    {
                        mServerList[msg.ServerInfoNodes[i].iIndex - 1].GetComponent<ServerInfoData>().GetServerData(msg.ServerInfoNodes[i], this);
                        if (msg.ServerInfoNodes[i].iBelongFlag == 1)
                        {
                            cMasterServerID = msg.ServerInfoNodes[i].iMasterServerID;
                            cServerID = msg.ServerInfoNodes[i].iServerID;
                        }
                    }
                }
                //如果本地没有名字，说明没有数据返回，那么就初始化本地数据
                for (int i = 0; i < mServerList.Count; ++i)
                {
                    var cSerInfo = mServerList[i].GetComponent<ServerInfoData>();
                    if (string.IsNullOrEmpty(cSerInfo.mServerName.text))
                    {
                        cSerInfo.SetDefault(i);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Error(ex.Message);
            }
        }
    }
}

public class QuitServerData : MonoBehaviour
{
    /// <summary>
    /// Replaced whole by each window 41, talk 2 reply.
    /// </summary>
    private List<ServerInfoProto.SC_ServerInfoNodeSimple> serverInfo = new List<ServerInfoProto.SC_ServerInfoNodeSimple>();
    public static bool mIsInSelfServer = false;

    private bool isShowServer = false;

    public GameObject InServer;
    void Awake()
    {
        MsgDispatch.AddListener((int)SystemFuctionDefine.eCommonLuaMsg, this.CommonLuaMsg);
        MsgDispatch.AddListener((int)SystemFuctionDefine.eLinkRsp, GetPos);
    }
    /// <summary>
    /// When the text contains [save_opt], drops the first 10 characters, the length of that tag,
    /// and parses the rest as link text; the tag must lead the string for the cut to be exact.
    /// </summary>
    void GetPos(System.Object param)
    {
        Dictionary<object, object> data = (Dictionary<object, object>)param;
        if (data.ContainsKey("msg"))
        {
            string msg = data["msg"].ToString();
            if (msg.Contains("[save_opt]"))
            {
                msg = msg.Remove(0, 10);
                XmlDataParse.mInstance.ParseLinkText(msg, "", false);
            }
        }
    }

    void CommonLuaMsg(System.Object param)
    {
        Dictionary<object, object> data = (Dictionary<object, object>)param;
        // These casts throw on missing keys or other value types. Only window 41, talk 2 replies
        // that carry a stream are deserialized.
        int windowid = (int)data["windowid"];
        int talkid = (int)data["talkid"];
        Stream msg = (Stream)data["msg"];
        if (windowid == 41 && talkid == 2)
            if (msg != null)
            {
                ServerInfoProto.SC_ServerInfos info =
                Global.ProtoDeserialize<ServerInfoProto.SC_ServerInfos>(msg);

                try
                {
                    serverInfo = info.SimpleNodes;
                }
                catch (Exception ex)
                {
                    LoggerHelper.Error(ex.Message);
                }
            }
    }

    
    void SetBg()
    {
    }

    public void QuitServer()
    {
        InServer.AFHide();
        // Passes this server's own ID as both the master ID and the server ID.
        int tempID = config.serverThisID;
        LoggerHelper.Debug("QuitServer-------->>"+ config.serverThisID);
        Global.mInterClient.ReqCrossPlay(tempID, tempID);
    }
}

/// <summary>
/// One server slot on the panel: shows the open state or a countdown, and requests entry when
/// clicked.
/// </summary>
public class ServerInfoData : MonoBehaviour
{
    public UISprite mBelongFlag;
    public UILabel mServerName;
    public UILabel mStartDay;

    private int cMasterServerID;
    private int cServerID;
    private string cStrServerName;
    private int cBelongFlag;
    private int cIndex;

    private int cStartDay;

    private int cFortressState;
    private int cFortressIcon;
    private List<int> cFortressTakes = new List<int>();

    InterServicePanelData cTarget;

    Coroutine ienumerator;

    /// <summary>
    /// Set when the server is open or its countdown ends; Click requests entry only while this is
    /// true.
    /// </summary>
    public bool isOpen = false;
    /// <summary>
    /// 1 while a GetServerData countdown runs, so Click can show a wait tip; otherwise 0.
    /// </summary>
    private int showtiptype = 0;

    void Awake()
    {
        // Red placeholder text until server data arrives.
        mStartDay.text = Global.GetTip("S_I_D_11620");
        mStartDay.color = AFUtil.BuildColor(255, 9, 9, 255);
    }

    public void GetServerData(ServerInfoProto.ServerInfoNode InfoNode, InterServicePanelData target)
    {
        cTarget = target;
        cMasterServerID = InfoNode.iMasterServerID;
        cServerID = InfoNode.iServerID;
        cIndex = InfoNode.iIndex;
        cStartDay = InfoNode.iStartDay;
        //开服时间
        if (InfoNode.iStartDay != 0)
        {
            isOpen = false;
            showtiptype = 1;
            if (ienumerator != null)
            {
                cTarget.StopCoroutine(ienumerator);
            }
            mStartDay.fontSize = 18;
            // The coroutine runs on the panel, not on this object; ienumerator holds its handle
            // so the panel can stop it later.
            ienumerator = cTarget.StartCoroutine(cTarget.UpdateOpenTime(Global.GetTip("S_I_D_11621"), cStartDay, mStartDay, this));
        }
        else
        {
            isOpen = true;
            showtiptype = 0;
            // Already open: the text depends on whether this is the player's own server, and it is
            // shown in green.
            if (InfoNode.iBelongFlag == 1)
            {
                mStartDay.text = Global.GetTip("S_I_D_11622");
            }
            else
            {
                mStartDay.text = Global.GetTip("S_I_D_11623");
            }
            mStartDay.color = AFUtil.BuildColor(47, 253, 6, 255);
        }
        cBelongFlag = InfoNode.iBelongFlag;

        cFortressState = InfoNode.iFortressState; //城堡状态
        cFortressIcon = InfoNode.iFortressIcon; //城堡图标
        cFortressTakes = InfoNode.aFortressTakes;

    }

    public void GetServerPlayInfoNode(ServerInfoProto.PlayInfoNode playInfoNode, InterServicePanelData target)
    {
        cMasterServerID = playInfoNode.iMasterServerID;
        cServerID = playInfoNode.iServerID;
        cStartDay = playInfoNode.iCountDown;

        // Starts countdowns on cTarget, so GetServerData must run first to set it. -1 counts down
        // with the slot closed, 0 counts down in gold with the slot open, 1 shows the open text,
        // and other values change nothing.
        switch (playInfoNode.iOpenStatus)
        {
            case -1:
                isOpen = false;
                if (ienumerator != null)
                {
                    cTarget.StopCoroutine(ienumerator);
                }
                ienumerator = cTarget.StartCoroutine(cTarget.UpdateOpenTime(Global.GetTip("S_I_D_11624"), cStartDay, mStartDay, this));
                break;
            case 0:
                isOpen = true;
                if (ienumerator != null)
                {
                    cTarget.StopCoroutine(ienumerator);
                }
                mStartDay.color = new Color(255 / 255f, 222 / 255f, 121 / 255f);
                ienumerator = cTarget.StartCoroutine(cTarget.UpdateOpenTime(Global.GetTip("S_I_D_11624"), cStartDay, mStartDay, this));
                break;
            case 1:
                isOpen = true;
                mStartDay.text = Global.GetTip("I_S_P_D_11619");
                break;
            default:

                break;
        }
    }

    public void Click()
    {

        // Open slots request entry at once; closed ones show the wait tip only during a
        // GetServerData countdown.
        if (isOpen)
        {
            Global.mInterClient.ReqCrossPlay(cMasterServerID, cServerID);
            UIManager.GetInstance().Close("afmenu");
            return;
        }

        if (showtiptype == 1)
        {
            Global.Alert(Global.GetTip("TIP_INTERSERVICEPANEL_COUNTDOWNTIPS"));
        }
        
    }

    public void EnterServer()
    {
        // Entry through this path is limited to the player's own server.
        if (cBelongFlag == 1)
        {
            Global.mInterClient.ReqCrossPlay(cMasterServerID, cServerID);
            UIManager.GetInstance().Close("afmenu");
        }
    }

    public void SetDefault(int index)
    {
        switch (index)
        {
            default:
                break;

        }
    }

    private void GetTip()
    {
        foreach (var take in cFortressTakes)
        {
            foreach (var info in cTarget.msg.ServerInfoNodes)
            {
                if (take == info.iServerID && cServerID != info.iServerID)
                {
                    break;
                }
            }

        }
    }
}
