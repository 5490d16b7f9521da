/*
 * Runs a customer-service panel that submits an issue with a category, title and content, lists
 * earlier issues with their replies, and deletes issues with status 2, all through HTTP GET
 * requests built from config URLs. Each public action packs its arguments and sends them through
 * MsgDispatch under a key that AddListeners registers, and the private object-taking overload of
 * the same name does the work. Start caches the channel, server, device and role identifiers,
 * requests the issue list and contact text, then opens tab 0. A successful submission switches to
 * tab 1 and reloads the list. Deletion acts on mNowId and mNowStatus, which this class only reads.
 */
using LogicLibrary;
using AllaNor;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Security.Cryptography;
using System.Text;
using LitJson;

public class CustomerServicePanelView : MonoBehaviour
{    
    public UISprite replyBtnRp_spr;
    public UIScrollView describe_sv;
    public UIScrollView reply_sv;

    public GameObject cuiKeFu_go;
    public GameObject tiWen_go;
    public UIGrid replyItem_grid;
    public GameObject messageList_go;

    public UILabel kefuContent_lbl;

    public UILabel describeTitle_lbl;
    public UILabel cuiKeFu_lbl;

    public GameObject tiWenLeftPanel_go;
    public GameObject replyLeftPanel_go;
    public UILabel replyInfo_lbl;
    public UILabel describeInfo_lbl;

    public UILabel mInPutTitle_lbl;
    public UILabel mInPutContent_lbl;

    public UISprite tiWenBtn_spr;
    public UILabel tiWenBtn_lbl;

    public UISprite replyBtn_spr;
    public UILabel huiFuBtn_lbl;

    public GameObject tiWenPanel_go;
    public GameObject huiFuPanel_go;

    public UIInput BiaoTi;
    public UIInput NeiRong;

    public GameObject messageItem;

    public List<UISprite> button_Bg = new List<UISprite>();
    public List<UILabel> button_Name = new List<UILabel>();

    public List<MessageItemNewView> ItemList = new List<MessageItemNewView>();

    public List<UISprite> mWenTiList = new List<UISprite>();

    /// <summary>
    /// Id sent in the delete request and matched against each item's mId in DeleteItem; this class
    /// reads it but never assigns it.
    /// </summary>
    public string mNowId;
    /// <summary>
    /// Only the value 2 lets DeleteOrCuiButton send a delete request; any other value shows the
    /// C_S_P_L_10709 tip instead.
    /// </summary>
    public int mNowStatus;
    /// <summary>
    /// Index of the tab currently shown. Starting at -1 keeps the first SeleteButton("0") from
    /// hitting the same-tab early return.
    /// </summary>
    private int mShowType = -1;

    /// <summary>
    /// Title and content of the last submission, used to refuse sending the same title or the same
    /// content twice in a row.
    /// </summary>
    private string mNowTitle;
    private string mNowContent;

    /// <summary>
    /// Category 1 to 4, set by the Item1 to Item4 buttons. It is sent as issue_type and indexes
    /// mWenTiList as mType - 1.
    /// </summary>
    private int mType = 1;

    private string key = "nonceStr";

    private string serverid;

    private string account;

    private string nickname;

    private string action;

    /// <summary>
    /// Unix time in whole seconds as a string, set in InitShowInfo and again on every submission.
    /// </summary>
    private string time;

    private string sign;

    private string plat_id;

    /// <summary>
    /// True when any loaded item has status 2. It drives replyBtnRp_spr and is cleared when tab 1
    /// opens.
    /// </summary>
    private bool replyBtnRpState = false;
    
    private FriendPanelLogic panelLogic;

    /// <summary>
    /// 消息值显示
    /// </summary>
    public const string ShowContent_Str = "ShowContent";

    /// <summary>
    /// 发送邮件
    /// </summary>
    public const string SendEmailClick_Str = "SendEmail_Click";

    /// <summary>
    /// 选中按钮
    /// </summary>
    public const string SeleteButton_Str = "SeleteButton";

    /// <summary>
    /// 删除和撤销按钮
    /// </summary>
    public const string DeleteOrCuiButton_Str = "DeleteOrCuiButton";

    /// <summary>
    /// 选中类型
    /// </summary>
    public const string SeleteType_Str = "SeleteType";

    /// <summary>
    /// 添加UI监听
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(tiWen_go).onClick = TiWenClick;
        UIEventListener.Get(cuiKeFu_go).onClick = CuiKeFuClick;
    }

    /// <summary>
    /// 添加监听
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener(ShowContent_Str, ShowContent);
        MsgDispatch.AddListener(SendEmailClick_Str, SendEmail_Click);
        MsgDispatch.AddListener(SeleteButton_Str, SeleteButton);
        MsgDispatch.AddListener(DeleteOrCuiButton_Str, DeleteOrCuiButton);
        MsgDispatch.AddListener(SeleteType_Str, SeleteType);
    }

    /// <summary>
    /// 移除监听
    /// </summary>
    private void RemoveListeners()
    {
        // Must mirror AddListeners key for key, or the dispatcher would keep delivering messages
        // to this destroyed panel.
        MsgDispatch.RemoveListener(ShowContent_Str, ShowContent);
        MsgDispatch.RemoveListener(SendEmailClick_Str, SendEmail_Click);
        MsgDispatch.RemoveListener(SeleteButton_Str, SeleteButton);
        MsgDispatch.RemoveListener(DeleteOrCuiButton_Str, DeleteOrCuiButton);
        MsgDispatch.RemoveListener(SeleteType_Str, SeleteType);
    }

    void Awake()
    {
        // Listeners are added in Awake so they are in place before Start dispatches
        // SeleteButton("0").
        AddListeners();

        Global.mInterClient.LuaMsg("misc", 103, "");
    }

    void Start()
    {
        AddUIListeners();

        InitShowInfo();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    /// <summary>
    /// 显示选中按钮的内容
    /// </summary>
    public void ShowContent(string content, int type, int status, string replyContentint)
    {
        var param = new Dictionary<string, object>
        {
            {"this", this},
            {"content", content},
            {"type", type},
            {"status", status},
            {"replyContentint", replyContentint}
        };

        // Handled by ShowContent(object), which unboxes type and status with direct casts, so they
        // must stay boxed ints and every key must be present.
        MsgDispatch.SendMsg(ShowContent_Str, param, true);
    }

    /// <summary>
    /// 邮件发送按钮
    /// </summary>
    public void SendEmail_Click()
    {
        // The handler ignores this payload and reads the input labels directly.
        MsgDispatch.SendMsg(SendEmailClick_Str, this, true);
    }

    /// <summary>
    /// 选择类型
    /// </summary>
    public void SeleteType(GameObject go)
    {
        PlaySound();

        // The pressed button itself is sent; the handler maps it by its name, not by its position.
        var param = new Dictionary<string, object>
        {
            {"this", this},
            {"type", go},
        };

        MsgDispatch.SendMsg(SeleteType_Str, param, true);
    }

    /// <summary>
    /// 选择按钮
    /// </summary>
    public void SeleteButton(string num)
    {
        // num is a tab index as a string; the handler parses it with 0 as the fallback.
        var param = new Dictionary<string, object>
        {
            {"this", this},
            {"num", num},
        };

        MsgDispatch.SendMsg(SeleteButton_Str, param, true);
    }

    /// <summary>
    /// 删除或撤销按钮
    /// </summary>
    public void DeleteOrCuiButton()
    {
        // The handler takes the target id and status from mNowId and mNowStatus, not from the
        // payload.
        MsgDispatch.SendMsg(DeleteOrCuiButton_Str, this, true);
    }

    /// <summary>
    /// 初始化显示
    /// </summary>
    private void InitShowInfo()
    {
        // These cached identifiers feed every request, so they are set before the coroutines below
        // start.
        time = GetTimeStamp(true);
        serverid = DisplayMap.mServerId;
        plat_id = GameSdkManager._instance.GetChannel();
        var deviceId = GameSdkManager._instance.GetUserDevID();
        account = deviceId;

        nickname = Global.mInterClient.mMainCharacter.mName;       
        
        // Placeholders {0} to {3} are filled positionally in LoadListData with the channel, server
        // id, device id and role id.
        var url = config.gmActIssueUrl + "?zone={0}&server={1}&user_id={2}&role_id={3}";
        StartCoroutine(LoadListData(url));
        SendKefuContact();

        // SendEmail_Click compares against these same two tips, so an input still showing its
        // placeholder counts as empty.
        BiaoTi.defaultText = Global.GetTip("C_S_limit_tip1");
        NeiRong.defaultText = Global.GetTip("C_S_limit_tip200");

        // Opens tab 0 through the dispatcher; because mShowType starts at -1, the handler does not
        // return early.
        SeleteButton("0");
    }

    /// <summary>
    /// 显示选中按钮的内容
    /// </summary>
    private void ShowContent(object param)
    {
        var data = (Dictionary<string, object>)param;
        var content = (string)data["content"];
        var type = (int)data["type"];
        var status = (int)data["status"];
        var replyContentint = (string)data["replyContentint"];

        describeInfo_lbl.text = content;
        replyInfo_lbl.text = replyContentint;
        GetPanelLogic().MyDebugLog("客服回复==内容==" + content);

        describe_sv.ResetPosition();
        reply_sv.ResetPosition();

        // Status 1 replaces the reply text with the C_S_P_L_10709 tip even when replyContentint is
        // filled. Status 2 keeps the reply and relabels the button with E_P_delete. Other statuses
        // leave the button label unchanged.
        if (status == 1)
        {
            replyInfo_lbl.text = Global.GetTip("C_S_P_L_10709");
            cuiKeFu_lbl.text = Global.GetTip("C_S_P_L_10710");
        }
        else if (status == 2)
        {
            cuiKeFu_lbl.text = Global.GetTip("E_P_delete");
        }

        // Types 1 to 3 each get their own title tip; anything else, including 0 or 4, falls back
        // to C_S_P_L_10714.
        if (type == 1)
        {
            describeTitle_lbl.text = Global.GetTip("C_S_P_L_10711");
        }
        else if (type == 2)
        {
            describeTitle_lbl.text = Global.GetTip("C_S_P_L_10712");
        }
        else if (type == 3)
        {
            describeTitle_lbl.text = Global.GetTip("C_S_P_L_10713");
        }
        else
        {
            describeTitle_lbl.text = Global.GetTip("C_S_P_L_10714");
        }
    }

    /// <summary>
    /// 选择类型
    /// </summary>
    private void SeleteType(object param)
    {
        var data = (Dictionary<string, object>)param;
        var go = (GameObject)data["type"];
        var goName = go.name;

        // Only the names Item1 to Item4 change mType; any other name keeps the previous category
        // but still refreshes the markers below.
        switch (goName)
        {
            case "Item1":
                mType = 1;
                break;
            case "Item2":
                mType = 2;
                break;
            case "Item3":
                mType = 3;
                break;
            case "Item4":
                mType = 4;
                break;
        }

        // Shows exactly one marker: Item3 sets mType to 3, so index 2 is shown and the rest are
        // hidden. If mWenTiList has fewer than mType entries, none is shown.
        for (int i = 0; i < mWenTiList.Count; i++)
        {
            if (i == (mType - 1))
            {
                mWenTiList[i].transform.gameObject.AFShow();
            }
            else
            {
                mWenTiList[i].transform.gameObject.AFHide();
            }
        }
    }

    /// <summary>
    /// 选择按钮
    /// </summary>
    private void SeleteButton(object param)
    {
        var data = (Dictionary<string, object>)param;
        var num = data["num"];
        var index = -1;

        index = AFUtil.ParseInt((string)num, 0);

        // Selecting the tab already shown does nothing. A reload request with "isChanege" is
        // therefore dropped when tab 1 is already open.
        if (mShowType == index) return;
        mShowType = index;
        
        if (mShowType == 1)
        {
            // The key's presence, not its value, triggers the reload. Old items are destroyed and
            // ItemList is emptied first so the reload does not duplicate them.
            if (data.ContainsKey("isChanege"))
            {
                NGUITools.DestroyChildren(replyItem_grid.transform);
                ItemList.Clear();

                var url = config.gmActIssueUrl + "?zone={0}&server={1}&user_id={2}&role_id={3}";
                StartCoroutine(LoadListData(url));
            }
        }

        // These run before the reload coroutine finishes, so ShowLeftPanel hides replyBtnRp_spr
        // and GetItemList may show it again later.
        ChangeButton();
        ChangeButtonName();
        ShowLeftPanel();
    }

    /// <summary>
    /// 按钮背景颜色
    /// </summary>
    private void ChangeButton()
    {
        // Index i is compared with mShowType, so button_Bg must be ordered by tab index, and the
        // same holds for button_Name.
        for (int i = 0; i < button_Bg.Count; i++)
        {
            if (i == mShowType)
            {
                button_Bg[i].spriteName = "btn_anniu_t";
            }
            else
            {
                button_Bg[i].spriteName = "btn_anniu_t1";
            }
        }
    }

    /// <summary>
    /// 按钮名称颜色变化
    /// </summary>
    private void ChangeButtonName()
    {
        for (int i = 0; i < button_Name.Count; i++)
        {
            if (i == mShowType)
            {
                // The selected tab's text gets (112, 84, 70) and the others get (208, 171, 157),
                // all fully opaque.
                button_Name[i].color = AFUtil.BuildColor(112f, 84f, 70f, 255f);
            }
            else
            {
                button_Name[i].color = AFUtil.BuildColor(208f, 171f, 157f, 255f);
            }
        }
    }

    /// <summary>
    /// 显示左面板
    /// </summary>
    private void ShowLeftPanel()
    {
        // Any tab other than 0 opens huiFuPanel_go, so an index of 2 or above behaves like 1.
        if (mShowType == 0)
        {
            tiWenPanel_go.AFShow();
            huiFuPanel_go.AFHide();
        }
        else
        {
            tiWenPanel_go.AFHide();
            huiFuPanel_go.AFShow();

            replyBtnRpState = false;
            replyBtnRp_spr.gameObject.AFHide();

            replyItem_grid.Reposition();

            var scrollView = messageList_go.GetComponent<UIScrollView>();
            if (scrollView != null)
            {
                scrollView.ResetPosition();
            }
        }
    }

    /// <summary>
    /// 邮件发送按钮
    /// </summary>
    private void SendEmail_Click(object param)
    {
        var s14 = Global.GetTip("C_S_limit_tip1");
        var s24 = Global.GetTip("C_S_limit_tip200");

        // The displayed label text is checked, so an empty field, or one still equal to its
        // placeholder tip, stops the submission before the duplicate checks.
        if (string.IsNullOrEmpty(mInPutTitle_lbl.text) || string.IsNullOrEmpty(mInPutContent_lbl.text) || mInPutTitle_lbl.text == s14 || mInPutContent_lbl.text == s24)
        {
            Global.Alert(Global.GetTip("C_S_P_L_10715"));
            return;
        }

        // Resending the previous title is refused even if the content changed, and the next check
        // applies the same rule to the content.
        if (mInPutTitle_lbl.text == mNowTitle)
        {
            Global.Alert(Global.GetTip("C_S_P_L_10716"));
            return;
        }

        if (mInPutContent_lbl.text == mNowContent)
        {
            Global.Alert(Global.GetTip("C_S_P_L_10717"));
            return;
        }

        var title = mInPutTitle_lbl.text;
        var content = mInPutContent_lbl.text;

        // Stored before the request is sent, so the duplicate checks compare against this attempt
        // whether or not the server accepts it.
        mNowTitle = title;
        mNowContent = content;

        time = GetTimeStamp(true);

        var type = mType.ToString();

        // Eleven placeholders are filled positionally in LoadItemData, and their order must match
        // the arguments to string.Format there.
        var data = "zone_id={0}&server_id={1}&user_id={2}&role_id={3}&role_name={4}&role_level={5}&role_gold={6}&role_scene={7}&issue_type={8}&issue_subject={9}&issue_content={10}";

        StartCoroutine(LoadItemData(data, type, title, content));
    }

    /// <summary>
    /// 加载事件数据
    /// </summary>
    private IEnumerator LoadItemData(string data, string type, string title, string content)
    {
        // The local names are crossed with the query keys: zone_id receives plat_id and server_id
        // receives serverid, as in the list and contact requests.
        var serverId = plat_id;
        var zoneId = serverid;
        var userId = account;
        var roleId = Global.mInterClient.mMainCharacter.roleID.ToString();
        var roleName = GameSdkManager._instance.GetRoleNameBase64(true, true);
        var roleLevel = Global.mInterClient.mMainCharacter.mLevel.ToString();
        var roleGold = Global.mInterClient.mMainCharacter.mDiamond.ToString();
        // role_scene carries the current map id.
        var roleId2 = Global.GetMapID();
        var roleType = type;
        // Title and content are sent Base64-encoded, like the role name supplied by
        // GameSdkManager.
        var roleTitle = Base64.EncodeBase64(title, true, true);
        var roleContent = Base64.EncodeBase64(content, true, true);
        var d = string.Format(data, serverId, zoneId, userId, roleId, roleName, roleLevel, roleGold, roleId2, roleType, roleTitle, roleContent);

        var url = config.gmReportUrl + "?" + d;

        // All data travels in the URL query string; no request body is sent.
        var www = new WWW(url);
        yield return www;

        if (WWWExt.HasNoError(www))
        {
            var result = www.text.Trim();
            LoggerHelper.Debug(www.text);

            var resultJson = JsonMapper.ToObject(result);
            // Only a status of -1 counts as failure; a non-numeric status parses to 0 and counts
            // as success.
            if (AFUtil.ParseInt(resultJson["status"].ToString(), 0) == -1) //失败
            {
                Global.Alert(resultJson["msg"].ToString());
                yield break;
            }

            Global.Alert(Global.GetTip("C_S_P_L_10718"));
            // A dictionary argument binds to the private SeleteButton(object), so this skips
            // MsgDispatch. num "1" plus isChanege switches to tab 1 and reloads the list.
            var param = new Dictionary<string, object>
            {
                {"this", null},
                {"num", "1"},
                {"isChanege", "1"},
            };
            SeleteButton(param);
        }
        else
        {
            LoggerHelper.Error(www.error + "    url=" + url);
            Global.Alert(Global.GetTip("C_S_P_L_10719"));
        }
    }

    /// <summary>
    /// 创建物品UI
    /// </summary>
    private void CreateItem(string result)
    {
        // Null input is ignored. Otherwise a status of -1 shows the server's msg and no item is
        // added.
        if (result == null) return;

        var temp = JsonMapper.ToObject(result);
        var data = temp["data"];

        //id:邮件id   time:时间
        var itemParam = new EmailItemParam();

        itemParam.status = AFUtil.ParseInt(temp["status"].ToString(), 0);

        if (itemParam.status == -1) //失败
        {
            Global.Alert(temp["msg"].ToString());
            return;
        }

        // Only the id comes from the response. Title, content, category and time come from the
        // last submission, and reply starts as the C_S_P_L_10709 tip.
        itemParam.id = data["id"].ToString();

        itemParam.content = mNowContent;
        itemParam.title = mNowTitle;
        itemParam.type = mType;
        itemParam.time = AFUtil.ParseInt(time, 0);
        itemParam.reply = Global.GetTip("C_S_P_L_10709");

        // Passed index -1, unlike list items, which receive their array position.
        CreateMessageItem(-1, itemParam);

        BiaoTi.value = "";
        NeiRong.value = "";

        Global.Alert(Global.GetTip("C_S_P_L_10718"));
    }

    /// <summary>
    /// 发送客服联系方式请求
    /// </summary>
    private void SendKefuContact()
    {
        // GetContact fills the two placeholders with the channel and the server id.
        var url = config.gmActIssueLinkUrl + "?zone={0}&server={1}";
        StartCoroutine(GetContact(url));
    }

    /// <summary>
    /// 获取客服联系方式
    /// </summary>
    private IEnumerator GetContact(string url)
    {
        var serverId = plat_id;
        var zoneId = serverid;
        var d = string.Format(url, serverId, zoneId);
        
        Debug.Log(d);
        var www = new WWW(d);
	    yield return www;

        if (WWWExt.HasNoError(www))
        {
	        var wwwText = www.text;
            
	        // Expects data.info in the response JSON and shows it as is in kefuContent_lbl.
	        var info = JsonMapper.ToObject(wwwText)["data"]["info"].ToString();
	        kefuContent_lbl.text = info;

        }
        else
        {
            LoggerHelper.Error(www.error);
        }
    }

    /// <summary>
    /// 加载索引数据
    /// </summary>
    private IEnumerator LoadListData(string url)
    {
        GetPanelLogic().MyDebugLog("客服链接==" + url);
        var serverId = plat_id;
        var zoneId = serverid;
        var userId = account;
        var roleId = Global.mInterClient.mMainCharacter.roleID.ToString();

        // A template that references an index above {3} would make string.Format throw
        // FormatException.
        var d = string.Format(url, serverId, zoneId, userId, roleId);
        var www = new WWW(d);
        yield return www;

        if (WWWExt.HasNoError(www))
        {
            var result = www.text;
            GetItemList(result);
        }
        else
        {
            LoggerHelper.Error(www.error);
        }
    }

    /// <summary>
    /// 获取列表数据
    /// </summary>
    private void GetItemList(string result)
    {
        var temp = JsonMapper.ToObject(result);
        // The data field is converted to its string form and parsed again, so the list is whatever
        // JSON that string holds.
        var data = JsonMapper.ToObject(temp["data"].ToString());

        // Walks the array from last to first, and each item keeps its own index: three entries are
        // created as 2, 1, 0.
        for (int i = data.Count - 1; i > -1; i--)
        {
            var itemParam = new EmailItemParam();

            itemParam.id = data[i]["id"].ToString();
            itemParam.title = data[i]["title"].ToString();
            itemParam.content = data[i]["content"].ToString();
            itemParam.time = AFUtil.ParseInt(data[i]["time"].ToString(), 0);
            itemParam.status = AFUtil.ParseInt(data[i]["status"].ToString(), 0);

            // Only status 2 reads a reply field; other statuses leave reply unset.
            if (itemParam.status == 2)
            {
                itemParam.reply = data[i]["reply"].ToString();

                // The flag is only raised here, never cleared, so one status-2 entry is enough to
                // show replyBtnRp_spr.
                if (!replyBtnRpState)
                {
                    replyBtnRpState = true;
                }
            }

            CreateMessageItem(i, itemParam);
        }

        // Runs once after the loop, so every new child exists by then. replyBtnRp_spr then takes
        // the flag gathered above.
        UIManager.GetInstance().ChangeInternalLayer(gameObject, 10, 0);
        replyBtnRp_spr.gameObject.SetActive(replyBtnRpState);
    }

    /// <summary>
    /// 测试创建物品UI
    /// </summary>
    private void TestCreatMessageItem()
    {
        // Builds five fixed status-2 items with ids "1" to "5" and applies the same layer and
        // replyBtnRp_spr steps as GetItemList, without any request.
        for (int i = 0; i < 5; i++)
        {
            //id:邮件id   time:时间
            var itemParam = new EmailItemParam();

            itemParam.id = (i + 1).ToString();
            itemParam.title = "客服邮件测试";
            itemParam.content = "客服邮件回复内容";
            itemParam.time = 150;
            itemParam.status = 2;

            if (itemParam.status == 2)
            {
                itemParam.reply = "客服邮件回复内容";

                if (!replyBtnRpState)
                {
                    replyBtnRpState = true;
                }
            }

            CreateMessageItem(i, itemParam);
        }

        UIManager.GetInstance().ChangeInternalLayer(gameObject, 10, 0);
        replyBtnRp_spr.gameObject.SetActive(replyBtnRpState);
    }

    /// <summary>
    /// 创建物品UI
    /// </summary>
    private void CreateMessageItem(int index, EmailItemParam itemParam)
    {
        var item = Instantiate(messageItem);
        item.transform.parent = replyItem_grid.transform;
        // Assigning parent keeps the world transform, so local position and scale are reset to the
        // grid origin at unit scale before the grid lays the item out.
        item.transform.localPosition = Vector3.zero;
        item.transform.localScale = Vector3.one;

        var messageItemScript = item.GetComponent<MessageItemNewView>();
        ItemList.Add(messageItemScript);

        var view = this;
        messageItemScript.SetData(index, view, itemParam);

        // One Reposition coroutine starts per item, so a list of n items schedules n layouts for
        // the next frame.
        StartCoroutine(Reposition());
    }

    /// <summary>
    /// 刷新位置
    /// </summary>
    private IEnumerator Reposition()
    {
        // Waiting a frame lets children added this frame, or destroyed this frame (Destroy takes
        // effect at frame end), settle before the grid lays them out.
        yield return null;
        replyItem_grid.Reposition();

        var scrollView = messageList_go.GetComponent<UIScrollView>();
        if (scrollView != null)
        {
            scrollView.ResetPosition();
        }
    }

    /// <summary>
    /// 删除或撤销按钮
    /// </summary>
    private void DeleteOrCuiButton(object param)
    {
        if (mNowStatus == 2)
        {
            // LoadItemData(string) fills {0} with mNowId.
            var url = config.gmActIssueDelUrl + "?id={0}";
            StartCoroutine(LoadItemData(url));
        }
        else
        {
            Global.Alert(Global.GetTip("C_S_P_L_10709"));
        }
    }

    /// <summary>
    /// 加载事件数据
    /// </summary>
    private IEnumerator LoadItemData(string url)
    {
        // mNowId is read when the coroutine starts, so selecting another item while the request is
        // pending does not change the id already sent.
        var roleId = mNowId;
        var d = string.Format(url, roleId);
        var www = new WWW(d);
        yield return www;

        if (WWWExt.HasNoError(www))
        {
            var result = www.text.Trim();
            DeleteItem(result);
        }
        else
        {
            LoggerHelper.Error(www.error);
        }
    }

    /// <summary>
    /// 删除或撤销按钮
    /// </summary>
    private void DeleteItem(string result)
    {
        // The response's msg is only logged. The local item is removed whenever the request
        // succeeds at the transport level.
        LoggerHelper.Debug(JsonMapper.ToObject(result)["msg"].ToString());

        foreach (var item in ItemList)
        {
            // The break right after Remove is required, because changing ItemList while foreach
            // continues would throw InvalidOperationException. If no item matches, nothing
            // changes.
            if (mNowId == item.mId)
            {
                Destroy(item.gameObject);
                ItemList.Remove(item);

                if (ItemList.Count > 0)
                {
                    // The first remaining item is selected; when the list is now empty, nothing is
                    // selected.
                    ItemList[0].SeletItem();
                }

                StartCoroutine(Reposition());
                break;
            }
        }
    }

    /// <summary>
    /// 获取时间戳
    /// </summary>
    /// <param name="flag"></param>
    /// <returns></returns>
    private string GetTimeStamp(bool flag = false)
    {
        var ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
        var ret = string.Empty;

        if (flag)
        {
            // Convert.ToInt64 rounds to the nearest whole number: 90.6 elapsed seconds gives "91",
            // and the millisecond branch gives "90600".
            ret = Convert.ToInt64(ts.TotalSeconds).ToString();
        }
        else
        {
            ret = Convert.ToInt64(ts.TotalMilliseconds).ToString();
        }

        return ret;
    }

    private string GetMD5(string source)
    {
        MD5CryptoServiceProvider md5Hasher = new MD5CryptoServiceProvider();

        byte[] data = Encoding.UTF8.GetBytes(source);
        byte[] hash = md5Hasher.ComputeHash(data);
        md5Hasher.Clear();

        string fileResult = "";
        for (int i = 0; i < hash.Length; i++)
        {
            // Each byte becomes two hex digits: 0x0A formats as "A", is padded to "0A" and ends up
            // as "0a", so an MD5 gives 32 characters.
            fileResult += hash[i].ToString("X").PadLeft(2, '0');
        }

        return (fileResult.ToLower());
    }

    /// <summary>
    /// Fetches FriendPanelLogic from ModelManager on first use and caches it; here it serves only
    /// for debug logging.
    /// </summary>
    private FriendPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<FriendPanelLogic>();
        }

        return panelLogic;
    }

    /// <summary>
    /// 撤销客服
    /// </summary>
    public void CuiKeFuClick(GameObject go)
    {
        PlaySound();

        // Goes through the public DeleteOrCuiButton and the dispatcher, so the status check runs
        // in the handler.
        DeleteOrCuiButton();
    }

    /// <summary>
    /// 选择类型按钮
    /// </summary>
    public void SeleteTypeClick(GameObject go)
    {
        PlaySound();

        // A GameObject argument binds to the public SeleteType(GameObject), which dispatches;
        // SeleteType(object) is reached only through MsgDispatch.
        SeleteType(go);
    }

    /// <summary>
    /// 提问按钮
    /// </summary>
    public void TiWenClick(GameObject go)
    {
        PlaySound();

        SendEmail_Click();
    }

    /// <summary>
    /// 播放声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
