/*
 * Receives chat pushes from MsgDispatch for each channel and drops a message when the same sender
 * repeats the same text within intervalRepeatTime. It stores each kept message in the capped
 * per-channel lists on Global, forwards it to the chat panel, and shows it in the main screen's
 * fixed pool of ChatText rows. RecieveMessage and messageType form a pending queue:
 * FreshRecieveMessage and ShowSystemMessage append to it, and AddChatMessage removes from its
 * front. Floating tips go into tipMess through AddtipMess, and the InitTips coroutine shows them
 * one at a time. Voice entries can be auto-played in order by AutoPlayerSoundChat, which lowers
 * the background volume and restores it after each clip. Listeners are added in OnEnable and
 * removed in OnDisable, and Start must run first so that xdata, the button panel prefab and the
 * face atlas are loaded.
 */
using UnityEngine;

using System.Collections;

using System.Collections.Generic;


using System;

using System.Text;

using AllaNor;

using System.Text.RegularExpressions;

using LogicLibrary;

using MessageLibrary;

using DataLibrary;

/// <summary>
/// Contract through which a ChatText row reports a clicked link back to the component that owns it;
/// ChatMessage implements it and passes itself to each row in AddChatMessage.
/// </summary>
public interface ChatEventHandler

{
    /// <summary>
    /// Receives the raw link text and the row that was clicked, so the handler can use the row's
    /// position as well as the link.
    /// </summary>
    void HadleLink(string link, ChatText sender);
}

/// <summary>
/// 主界面聊天消息处理：自动播放聊天语音，过滤短时间内重复的聊天消息
/// </summary>
public class ChatMessage: MonoBehaviour, ChatEventHandler
{
    public  static bool isCancelTrans=false;
    private const int MAXCHATMESSAGE = 5; //最多显示聊天文本条数

    /// <summary>
    /// History of fully formatted lines (name link plus message), kept index-for-index in step with
    /// AllMessageType; both are trimmed together to the newest 200 before an add, but only while
    /// the chat panel is closed.
    /// </summary>
    public List<string> AllRecieveMessage = new List<string>();

    /// <summary>
    /// Channel code for each entry of AllRecieveMessage at the same index; system lines use 6.
    /// </summary>
    public List<int> AllMessageType = new List<int>();

    //记录发送消息
    private List<string> RecieveMessage = new List<string>();

    /// <summary>
    /// Channel codes waiting to be shown, parallel to RecieveMessage; AddChatMessage reads element
    /// 0 as the type of the line it displays and then removes it together with the head of
    /// RecieveMessage.
    /// </summary>
    private List<int> messageType = new List<int>();

    /// <summary>
    /// Titles queued alongside the pending messages; FreshRecieveMessage adds one only when the
    /// message carries a "title" key, while ShowSystemMessage always adds 0.
    /// </summary>
    private List<int> messageTitle = new List<int>();


    /// <summary>
    /// Fixed pool of row widgets; AddChatMessage reuses these rows instead of creating new ones, so
    /// the pool size is the number of lines the main screen can show.
    /// </summary>
    public List<ChatText> ChatTextList = new List<ChatText>(); //聊天的一条聊天记录内容

    /// <summary>
    /// FIFO queue of floating tips: AddtipMess appends, and InitTips shows the head and removes it
    /// about 0.33 s later.
    /// </summary>
    private List<MessageTip> tipMess = new List<MessageTip>();


    /// <summary>
    /// AddtipMess and InitTips show this panel only once the map reports initflag 2, and Start
    /// moves it to the ForegroundTip layer.
    /// </summary>
    public GameObject TipPanel; //飘提示面板：显示吃药信息、打开商城信息

    /// <summary>
    /// InitTips adds each created label here; moveOver2 and ClearTipsLabel remove entries and
    /// destroy their objects.
    /// </summary>
    public List<TipsLabel> TipLabelArr = new List<TipsLabel>();//n个提示（如吃药XP、日记中断、商城购买成功），需要隐藏时来控制此数组隐藏

    public GameObject TipsLabel; //飘提示标签

    public GameObject ChatText; //生成聊天信息的prefab

    /// <summary>
    /// Start measures this panel's content against its clip height to choose the scroll pivot after
    /// each table reposition.
    /// </summary>
    public UIPanel MessPanel; //聊天信息存放的Panle

    /// <summary>
    /// AddChatMessage sets repositionNow on this table, which triggers the onReposition callback
    /// installed in Start.
    /// </summary>
    public UITable mMessTable; //聊天信息存放的Table

    public GameObject ChatButton; //聊天按钮

    public GameObject OpenChatButton; //打开聊天窗口的按钮

    /// <summary>
    /// Loaded once in Start; ClickName instantiates a new copy each time a player name is selected.
    /// </summary>
    private GameObject ButtonPanelPref; //显示该角色的pb
    /// <summary>
    /// Live copy of the button panel; ClickName replaces it, and CloseButtonPanel or the second
    /// mouse-up in OnMouseEvent destroys it.
    /// </summary>
    private GameObject ButtonPanel; //显示该角色的信息

    /// <summary>
    /// Name of the player picked through xdata in Update; the button handlers send it, and
    /// CloseButtonPanel resets it to an empty string.
    /// </summary>
    private string NameStr; //存储显示名字字符串

    /// <summary>
    /// While true, Update leaves xdata's show flags alone and the history lists are not trimmed.
    /// </summary>
    public bool isShowChatPanel; //是否显示聊天面板

    public GameObject ShowItemPanel; //显示物品面板

    /// <summary>
    /// Component looked up on the object named "Game" in Start; Update polls its flags and
    /// HadleLink forwards links to it.
    /// </summary>
    private XmlDataParse xdata;

    /// <summary>
    /// Set by ClickName; OnMouseEvent does nothing unless this is true.
    /// </summary>
    private bool isShowItemPanel;

    /// <summary>
    /// Counts mouse-up events since a panel opened; OnMouseEvent closes the panel when it passes 1,
    /// so the first mouse-up is ignored and the second closes.
    /// </summary>
    private int count;

    /// <summary>
    /// World position of the last clicked chat row, stored by HadleLink and used by ClickName to
    /// place the button panel.
    /// </summary>
    public Vector3 ShowItemPos; //相应物品面板位置

    /// <summary>
    /// Local y of ChatButton captured in Start, before anything moves the button, so it can be put
    /// back later.
    /// </summary>
    private float OriginY;

    /// <summary>
    /// OnMouseEvent reads its isClickPanel and isClosePanel flags whenever ShowItemPanel exists, so
    /// it must be set while that panel is alive.
    /// </summary>
    private ShowPanel sp;

    /// <summary>
    /// Loaded in Start and handed out through GetFaceAtlas.
    /// </summary>
    private UIAtlas faceAtlas;

    /// <summary>

    /// 聊天重复消息过滤列表

    /// </summary>

    public static Dictionary<int, ChatMesRepeatCheck> ChatMesRepeatCheckDic = new Dictionary<int, ChatMesRepeatCheck>();



    /// <summary>
    /// When false, CheckRepeatMsg reports every message as new; being static, it applies to every
    /// instance.
    /// </summary>
    public static bool isChatMesRepeatCheck = true;



    //重复消息判定触发间隔时间（小于该时间则为重复消息）

    public static float intervalRepeatTime = 0.5f;
    /// <summary>
    /// Row whose voice clip is currently playing; SetPlayingChatSound stops it before recording a
    /// new one, so only one row plays at a time.
    /// </summary>
    private ChatText mLastPlayerSoundChatText;//最近语音聊天条目
    /// <summary>
    /// Delay in seconds used by LateUpBgSound before restoring the volume; UpBgSound sets it and
    /// never lets it fall below 1.
    /// </summary>
    private float mCurSoundTime = 0;

    /// <summary>
    /// One-time setup: fetches dependencies, resets the shared last-chat globals, installs the
    /// scroll fix, fixes the tip panel's layer and starts the tip loop; OnEnable may run before
    /// this, but the handlers only touch these fields when messages arrive.
    /// </summary>
    void Start()
    {
        // GameObject.Find returns null when no object of that name exists, and the GetComponent
        // call would then throw, so the "Game" object must already be in the scene.
        xdata = GameObject.Find("Game").GetComponent<XmlDataParse>();

        // Resources.Load returns null if the asset path does not resolve; ClickName instantiates
        // this prefab without checking.
        ButtonPanelPref = Resources.Load("GameController/Prefab/Chat/buttonPanel", typeof(GameObject)) as GameObject;
        faceAtlas = Resources.Load("GameController/Prefab/Face/FaceAltas", typeof(UIAtlas)) as UIAtlas;

        isShowChatPanel = false;

        isShowItemPanel = false;

        // Clears the shared record of the last sent words and name every time this component
        // starts.
        Global.saveLastWords = "";

        Global.saveLastName = "";

        Global.lastChatType = 6;

        // Captured once here, before anything moves the button, so ShowMessageOutChatting can
        // restore the button to this height.
        OriginY = ChatButton.transform.localPosition.y;

        //解决带gif表情的聊天内容超出聊天框问题
        UIScrollView messPanelSV = MessPanel.GetComponent<UIScrollView>();
        // Runs after every table reposition: when the rows are at least as tall as the clip
        // region, the content is pinned at the bottom-left so the newest line stays visible;
        // otherwise it is pinned at the top-left.
        mMessTable.onReposition = () =>
        {
            // baseClipRegion.w is the clip height in NGUI; for example, rows 320 tall in a
            // 300-tall clip choose BottomLeft, and rows 200 tall choose TopLeft.
            if (NGUIMath.CalculateRelativeWidgetBounds(MessPanel.transform).size.y >= MessPanel.baseClipRegion.w)
            {
                //内容大于测试范围时
                messPanelSV.contentPivot = UIWidget.Pivot.BottomLeft;
            }
            else
            {
                //内容小于测试范围时
                messPanelSV.contentPivot = UIWidget.Pivot.TopLeft;
            }
            // ResetPosition re-applies the chosen pivot immediately; without it the change would
            // only show on the next drag.
            messPanelSV.ResetPosition();
        };
        //修改由于伤害飘窗提示组件层级引起的启动游戏界面聊天面板不正确显示
        SetTipPanelLayer();
        // The coroutine is started on Global.uiMsgReceive, not on this component, so it belongs to
        // that object's lifetime; disabling this component does not stop it.
        Global.uiMsgReceive.StartCoroutine(InitTips());
    }

    /// <summary>
    /// Every AddListener here has a matching RemoveListener with the same key and delegate in
    /// OnDisable; a handler added here without its removal would keep firing after this component
    /// is disabled.
    /// </summary>
    void OnEnable()
    {
        // Feeds OnMouseEvent, which closes the item or button panel after the second mouse-up.
        MsgDispatch.AddListener(LocalMsgType.Mouse_Click, OnMouseEvent);  //鼠标点击事件

        MsgDispatch.AddListener(618, processHornChat);  // 公告


        MsgDispatch.AddListener(621, processWorldChat);  //接收世界...聊天消息

        MsgDispatch.AddListener(629, processCountryChat);  // 国家聊天


        MsgDispatch.AddListener(632, processCountryAllyChat);  // 盟国聊天

        MsgDispatch.AddListener(606, processPrivateChat);  //私聊接收

        MsgDispatch.AddListener(609, processGuildChat);  //帮派

        MsgDispatch.AddListener(LocalMsgType.RECV_YM_MESSAGE, Result_AchorMsg);  //主播消息

        MsgDispatch.AddListener(178, RecieveEXPMessage);   //接受经验信息
        MsgDispatch.AddListener(612, processTeamChat);  //队伍

        MsgDispatch.AddListener(615, processNormalChat);  //附近 普通聊天

        //处理接受聊天信息 由于接受没有返回是否发送成功暂时先加入聊天自带显示动画
        MsgDispatch.AddListener(611, GetResGroup);  //队伍

        // These GetRes* handlers receive the server's replies to the local player's own sends;
        // they stamp the local player's data into the dictionary and then reuse the matching
        // channel handler.
        MsgDispatch.AddListener(608, GetResGuild);  //帮派

        MsgDispatch.AddListener(620, GetResWorld);  //世界

        MsgDispatch.AddListener(628, GetResCountry);  //国家

        MsgDispatch.AddListener(631, GetResCountryAlly);  //盟国

        MsgDispatch.AddListener(614, GetResNormal);  //附近 普通聊天

        MsgDispatch.AddListener(1000003, HandleItemChange);//玩家获得物品


        MsgDispatch.AddListener(1073, OnMapLeave);//离开场景
        // String-keyed local events let other UI code drive voice playback and background volume
        // without holding a reference to this component.
        MsgDispatch.AddListener("ChatMessage_SetPlayingChatSound", SetPlayingChatSound);//设置正在播放的聊天语音文字
        MsgDispatch.AddListener("ChatMessage_StartAutoPlaySoundChat", StartAutoPlaySoundChat);//聊天文字开始自动播放语音
        MsgDispatch.AddListener("ChatMessage_StopAutoPlaySoundChat", StopAutoPlaySoundChat);//取消聊天文字自动播放语音
        MsgDispatch.AddListener("ChatMessage_UpBgSound", UpBgSound);//调高背景音
        MsgDispatch.AddListener("ChatMessage_DownBgSound", DownBgSound);//调低背景音
        MsgDispatch.AddListener("ChatMessage_ChangeTreeDoAnim", ChangeTreeDoAnim);
        MsgDispatch.AddListener(LocalMsgType.CLIENT_GET_ITEM_CHATMESSAGE, ClientHandleItemChange);//物品变化
    }

    /// <summary>
    /// Mirrors OnEnable key for key; the order of removal does not matter, but each delegate must
    /// be the same method group used when adding.
    /// </summary>
    void OnDisable()
    {
        MsgDispatch.RemoveListener(LocalMsgType.Mouse_Click, OnMouseEvent);  //鼠标点击事件

        MsgDispatch.RemoveListener(618, processHornChat); // 公告

        MsgDispatch.RemoveListener(621, processWorldChat);  //接收世界...聊天消息

        MsgDispatch.RemoveListener(629, processCountryChat);  // 国家聊天


        MsgDispatch.RemoveListener(632, processCountryAllyChat);  // 盟国聊天

        MsgDispatch.RemoveListener(606, processPrivateChat);  //私聊接收

        MsgDispatch.RemoveListener(609, processGuildChat);  //帮派

        MsgDispatch.RemoveListener(178, RecieveEXPMessage);   //接受经验信息
        MsgDispatch.RemoveListener(612, processTeamChat);  //队伍

        MsgDispatch.RemoveListener(615, processNormalChat);  //附近 普通聊天

        //处理接受聊天信息 由于接受没有返回是否发送成功暂时先加入聊天自带显示动画
        MsgDispatch.RemoveListener(611, GetResGroup);  //队伍

        MsgDispatch.RemoveListener(608, GetResGuild);  //帮派

        MsgDispatch.RemoveListener(620, GetResWorld);  //世界

        MsgDispatch.RemoveListener(628, GetResCountry);  //国家

        MsgDispatch.RemoveListener(631, GetResCountryAlly);  //盟国

        MsgDispatch.RemoveListener(614, GetResNormal);  //附近 普通聊天

        MsgDispatch.RemoveListener(1000003, HandleItemChange);//玩家获得物品

        MsgDispatch.RemoveListener(1073, OnMapLeave);//离开场景
        MsgDispatch.RemoveListener("ChatMessage_SetPlayingChatSound", SetPlayingChatSound);//设置正在播放的聊天语音文字
        MsgDispatch.RemoveListener("ChatMessage_StartAutoPlaySoundChat", StartAutoPlaySoundChat);//聊天文字开始自动播放语音
        MsgDispatch.RemoveListener("ChatMessage_StopAutoPlaySoundChat", StopAutoPlaySoundChat);//取消聊天文字自动播放语音
        MsgDispatch.RemoveListener("ChatMessage_UpBgSound", UpBgSound);//调高背景音
        MsgDispatch.RemoveListener("ChatMessage_DownBgSound", DownBgSound);//调低背景音
        MsgDispatch.RemoveListener(LocalMsgType.CLIENT_GET_ITEM_CHATMESSAGE, ClientHandleItemChange);
        MsgDispatch.RemoveListener("ChatMessage_ChangeTreeDoAnim", ChangeTreeDoAnim);
        MsgDispatch.RemoveListener(LocalMsgType.RECV_YM_MESSAGE, Result_AchorMsg);
    }

    /// <summary>
    /// While true, InitTips holds queued tips instead of creating labels.
    /// </summary>
    private bool isTreeDoAnim=false;
    private void ChangeTreeDoAnim(object param)
    {
        // Convert.ToBoolean accepts a boxed bool, a "True"/"False" string or a number (non-zero is
        // true), and returns false for null.
        this.isTreeDoAnim = System.Convert.ToBoolean(param);
    }


    //处理当获得物品时
    void HandleItemChange(object param)
    {
        // The cast and every key lookup sit inside the try, so a wrong payload type, a missing key
        // or an unknown item type ends the method quietly with no tip.
        try
        {
            Dictionary<string, int> itemInfo = (Dictionary<string, int>)param;
            // Entries flagged clientmsg 1 are ignored here and produce no tip from this handler.
            if (itemInfo["clientmsg"] == 1)
            {
                return;
            }
            // position is the slot key into the main character's mItems, and show_flags is used as
            // the quantity printed after "x".
            int position = itemInfo["position"];
            int num = itemInfo["show_flags"];
            object data;
            // 提示加入的物品
            if (num >= 1 && Global.mInterClient.mMainCharacter.mItems.TryGetValue(position, out data))
            {
                // The tip needs the item's type id to look up quality, name and icon in
                // mItemDesp2.
                InterMsg.InterItem item = data as InterMsg.InterItem;
                MessageTip mt = new MessageTip();
                mt.mType = MessageTip.MessageType.Get;
                string tips = Global.GetTip("C_M_11287");
                // Built as tip text, five spaces, the quality colour tag, the item name, then "x"
                // and the count; for example, 3 of an item ends in "x3".
                mt.mMessage = tips + "     " + EquipUtil.GetEffectItemLabelColor(InterClient.mItemDesp2[item.mTypeID]._DB._quality) + InterClient.mItemDesp2[item.mTypeID]._DB._name + "x" + num;
                // A positive icon id makes InitTips left-align the label and load the icon texture
                // next to it.
                mt.mId = InterClient.mItemDesp2[item.mTypeID]._DB._icon_id;
                this.AddtipMess(mt);
            }
        }
        catch (Exception e)
        {
        }
    }


    /// <summary>
    /// Builds a "got item" tip from a client-side dictionary; both typeId and num must be present
    /// and num must be at least 1, otherwise nothing is queued.
    /// </summary>
    private void ClientHandleItemChange(object param)
    {
        var itemInfo = (Dictionary<string, int>)param;
        // ContainsKey runs before the num lookup, so a payload without "num" is skipped instead of
        // throwing; the cast itself still throws if param is not a Dictionary<string, int>.
        if (itemInfo.ContainsKey("typeId") && itemInfo.ContainsKey("num") && itemInfo["num"] >=1)
        {
            // Looks the description up by type id instead of by inventory slot, so it works
            // without the item being in mItems.
            var item =  Global.mInterClient.TryGetItemDesp(itemInfo["typeId"]);
            MessageTip mt = new MessageTip();
            mt.mType = MessageTip.MessageType.Get;
            string tips = Global.GetTip("C_M_11287");
            mt.mMessage = tips + "     " + EquipUtil.GetEffectItemLabelColor(item._DB._quality) + item._DB._name + "x" + itemInfo["num"];
            mt.mId = item._DB._icon_id;
            this.AddtipMess(mt);
        }
    }
    //设置正在播放的聊天语音文字
    void SetPlayingChatSound(object param)
    {
        // Stops the previously recorded row before replacing it, so a second clip never plays over
        // the first.
        if (null != mLastPlayerSoundChatText)
            mLastPlayerSoundChatText.StopPlaySound();
        mLastPlayerSoundChatText = (ChatText)param;
    }

    /// <summary>
    /// Starts the auto-play loop only when a channel is selected; the old loop is stopped first so
    /// two loops never advance the shared index together.
    /// </summary>
    void StartAutoPlaySoundChat(object param)
    {
        // Global.mAutoChatSoundType must already be set to the wanted channel before this event is
        // sent, because the loop reads it on every pass.
        if (Global.mAutoChatSoundType != NewChatType.None)
        {
            if (null != mDownSoundCor)
                Global.uiMsgReceive.StopCoroutine(mDownSoundCor);
            mDownSoundCor = Global.uiMsgReceive.StartCoroutine(AutoPlayerSoundChat());
        }    
    }

    /// <summary>
    /// Acts only after the sender has already set Global.mAutoChatSoundType to None, then stops the
    /// player, the loop and the volume ducking.
    /// </summary>
    void StopAutoPlaySoundChat(object param)
    {
        if (Global.mAutoChatSoundType == NewChatType.None)
        {
            VoiceController.StopAudioPlayer();
            // The auto-play coroutine runs on Global.uiMsgReceive, so it is stopped there through
            // its handle.
            if (null != mDownSoundCor)
            {
                Global.uiMsgReceive.StopCoroutine(mDownSoundCor);
                mDownSoundCor = null;
            }
            // Puts the background volume back to the anchor system's music setting, undoing any
            // DownBgSound still in effect.
            MsgDispatch.SendMsg(LocalMsgType.SET_SOUND_VOLUME, AnchorSystemViewData.IsGetPlayMusic());
        }
    }

    private bool  isVoicechannel()
    {
        if (NationSystemPanelViewData.channelId != 0)
        {
            return true;
        }
        return false;
    }



    /// <summary>
    /// 处理接受组队聊天信息
    /// </summary>
    /// <param name="param"></param>
    void GetResGroup(object param)
    {
        // The cast throws if param is not a Dictionary<object, object>; AddSelfImsg must run
        // before processTeamChat so the row shows the local player's name and head data.
        Dictionary<object, object> msg = (Dictionary<object, object>)param;
        AddSelfImsg(msg);
        processTeamChat(msg);
    }

    /// <summary>
    /// 处理接受公会聊天信息
    /// </summary>
    /// <param name="param"></param>
    void GetResGuild(object param)
    {
        Dictionary<object, object> msg = (Dictionary<object, object>)param;
        AddSelfImsg(msg);
        processGuildChat(msg);
    }

    /// <summary>
    /// 处理接受世界聊天信息
    /// </summary>
    /// <param name="param"></param>
    void GetResWorld(object param)
    {
        Dictionary<object, object> msg = (Dictionary<object, object>)param;
        AddSelfImsg(msg);
        processWorldChat(param);
    }

    /// <summary>
    /// 处理接受国家聊天信息
    /// </summary>
    /// <param name="param"></param>
    void GetResCountry(object param)
    {
        Dictionary<object, object> msg = (Dictionary<object, object>)param;
        AddSelfImsg(msg);
        processCountryChat(param);
    }

    /// <summary>
    /// 处理接受盟国聊天信息
    /// </summary>
    /// <param name="param"></param>
    void GetResCountryAlly(object param)
    {
        Dictionary<object, object> msg = (Dictionary<object, object>)param;
        AddSelfImsg(msg);
        processCountryAllyChat(param);
    }



    /// <summary>
    /// 处理接受附近普通聊天信息
    /// </summary>
    /// <param name="param"></param>
    void GetResNormal(object param)
    {
        Dictionary<object, object> msg = (Dictionary<object, object>)param;
        AddSelfImsg(msg);
        processNormalChat(msg);
    }

    /// <summary>
    /// 添加当前用户的人物信息
    /// </summary>
    /// <param name="imsg"></param>
    void AddSelfImsg(Dictionary<object, object> imsg)
    {
        // Dictionary.Add throws ArgumentException when the key already exists, so the server's
        // reply must not already contain any of these nine keys.
        imsg.Add("job", Global.mInterClient.mMainCharacter.mJob);
        // The level is turned into a string and parsed back with AFUtil.ParseInt, which produces
        // the boxed int that FreshRecieveMessage unboxes with (int).
        imsg.Add("level", AFUtil.ParseInt((Global.mInterClient.mMainCharacter.mLevel).ToString()));
        imsg.Add("name", Global.mInterClient.mMainCharacter.mName);
        // right = 1 makes FreshRecieveMessage set isRight and pass right = true to AddChat, which
        // marks the row as the local player's own line.
        imsg.Add("right", 1);
        imsg.Add("vipflag", Global.mInterClient.mMainCharacter.mVip);
        imsg.Add("headBackgroundID", Global.mInterClient.mMainCharacter.GetAppearanceID((int)AvatarType.Frame));
        imsg.Add("chatBubbleID", Global.mInterClient.mMainCharacter.GetAppearanceID((int)AvatarType.Bubble));
        imsg.Add("headIconID", Global.mInterClient.mMainCharacter.GetAppearanceID((int)AvatarType.Head));
        imsg.Add("sex", Global.mInterClient.mMainCharacter.mGender);
    }

    void processNormalChat(object param)
    {
        LoggerHelper.Debug("主界面聊天==接收消息==类型==附近");
        // Each channel handler passes a fixed channel code; FreshRecieveMessage casts it to
        // NewChatType to choose the stored list, the showTypes and the PlayerPrefs switch.
        FreshRecieveMessage(4, param);
    }

    void processTeamChat(object param)
    {
        LoggerHelper.Debug("主界面聊天==接收消息==类型==队伍");
        FreshRecieveMessage(3, param);
    }

    void processHornChat(object param)//处理接受喇叭聊天信息
    {
        return;
    }

    void processWorldChat(object param)//处理接受世界...聊天消息
    {
        LoggerHelper.Debug("主界面聊天==接收消息==类型==世界");
        FreshRecieveMessage(1, param);
    }

    void processCountryChat(object param)//处理接受聊天信息
    {
        LoggerHelper.Debug("主界面聊天==接收消息==类型==国家");

        FreshRecieveMessage(9, param);
    }

    void processCountryAllyChat(object param)//处理接受聊天信息
    {
        LoggerHelper.Debug("主界面聊天==接收消息==类型==盟国");

        FreshRecieveMessage(10, param);
    }

    /// <summary>
    /// 处理接受帮会聊天信息
    /// </summary>
    /// <param name="param"></param>
    void processGuildChat(object param)
    {
        // The cast comes first so a wrong payload type throws before anything is logged; the
        // null-conditional keeps the debug line from failing on a null "msg".
        Dictionary<object, object> message = (Dictionary<object, object>)param;
        if (GameConfigManager.IS_AF_DEMO())
        {
            LoggerHelper.Debug("主界面聊天==接收消息==类型==公会(帮派)==" + ((message["msg"])?.ToString()));
        }

        FreshRecieveMessage(2, param);
    }


    /// <summary>
    /// Builds a chat dictionary from an anchor text message whose AttachParam holds '|'-separated
    /// fields: 1 role id, 2 name, 3 sex, 4 job, 5 head background, 6 bubble, 7 head icon, 8 server
    /// tag, 9 right; field 0 is not read.
    /// </summary>
    void Result_AchorMsg(object param)
    {
        YIMEngine.TextMessage textMsg = (YIMEngine.TextMessage)param;
        // There is no try here, so fewer than ten fields throws IndexOutOfRangeException, and a
        // non-numeric field makes Convert throw FormatException.
        var msgArray = textMsg.AttachParam.Split('|');
        string srvInfo = GameYoumesdkConfig.GetChannelD() + "_" + Global.mInterClient.mMainCharacter.mFromServerID;
        // Only messages whose server tag equals the channel id, "_" and this character's origin
        // server id are kept; all others are dropped before any parsing.
        if (!msgArray[8].Equals(srvInfo))
        {
            return;
        }
        // 14 is only the initial capacity; ten keys are added below.
        Dictionary<object, object> msg = new Dictionary<object, object>(14);
        msg.Add("ullRoleID", Convert.ToInt64(msgArray[1]));
        msg.Add("name", msgArray[2]);
        msg.Add("sex", Convert.ToInt32(msgArray[3]));
        msg.Add("job", Convert.ToInt32(msgArray[4]));
        msg.Add("msg", textMsg.Content);
        // Unlike the server channels, "type" here holds a localized tip string instead of a
        // number.
        msg.Add("type", Global.GetTip("C_anchor"));
        msg.Add("headBackgroundID", Convert.ToInt32(msgArray[5]));
        msg.Add("chatBubbleID", Convert.ToInt32(msgArray[6]));
        msg.Add("headIconID", Convert.ToInt32(msgArray[7]));
        msg.Add("right", Convert.ToInt32(msgArray[9]));

        // Added first, then trimmed by one when the count passes 300, so the shared history never
        // holds more than 300 entries.
        Global.mInterClient.mChatHistroy.Add(msg);
        if (Global.mInterClient.mChatHistroy.Count > 300)
        {
            Global.mInterClient.mChatHistroy.RemoveRange(0, 1);
        }
        // The dictionary built here goes through the same repeat filter and display path as server
        // chat, using channel code 5.
        FreshRecieveMessage(5, msg);
    }

    void processAnchorChar(object param)
    {
        Dictionary<object, object> message = (Dictionary<object, object>)param;
        FreshRecieveMessage(5, param);
    }

    /// <summary>
    /// Records an incoming private message: makes sure the sender has a contact entry flagged
    /// isNew, appends the message to both per-player logs, and then notifies the friend and
    /// private-chat views.
    /// </summary>
    void processPrivateChat(object param)//私聊接收信息
    {
        Dictionary<object, object> message = (Dictionary<object, object>)param;

        // FormatNameArea turns a null or empty "msg" into "", so the later Contains call is safe.
        string msg = message["msg"] as string;
        msg = FormatNameArea(msg);
        string name = message["name"] as string;



        // An unboxing cast, so ullRoleID must be stored as a long; an int or string there throws
        // InvalidCastException.
        long playerid = (long)message["ullRoleID"];

        int countryId = 0;
        if(message.ContainsKey("countryId"))
        {
            countryId = (int)message["countryId"];
        }

        // A first message from an unknown player creates a contact with online_state 1, isNew
        // true, the fields the message carries, and nulls for the details it does not carry.
        if (!Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(playerid))
        {
            //如果私聊里没有该玩家生成新的私聊玩家cell
            Dictionary<object, object> search_dic = new Dictionary<object, object>();
            // These indexer reads throw KeyNotFoundException if the message lacks ullRoleID,
            // title, job or level.
            search_dic["ullRoleID"] = message["ullRoleID"];
            search_dic["name"] = name;
            search_dic["title"] = message["title"];
            search_dic["online_state"] = 1;
            search_dic["job"] = message["job"];
            search_dic["level"] = message["level"];
            search_dic["rebornlevel"] = null;
            search_dic["gender"] = null;
            search_dic["comat_effectiveness"] = null;
            search_dic["vip_time"] = null;
            search_dic["friendliness"] = null;
            search_dic["guildName"] = null;
            search_dic["mapName"] = null;
            search_dic["isNew"] = true;
            search_dic.Add("head_icon", message["headIconID"]);
            search_dic.Add("head_bg_id", message["headBackgroundID"]);
            search_dic.Add("countryId", countryId);
            Global.mInterClient.mMainCharacter.mListPrivate[playerid] = search_dic;
        }
        else
        {
            //如果已经有了该玩家，查看私聊面板中不能覆盖原来聊天情况
            Dictionary<object, object> search_dic = (Dictionary<object, object>)Global.mInterClient.mMainCharacter.mListPrivate[playerid];

            // An existing contact keeps all its stored details, and only its isNew flag is raised
            // so the panel marks it as unread.
            if (search_dic.ContainsKey("isNew"))
            {
                search_dic["isNew"] = true;
            }
            else
            {
                search_dic.Add("isNew", true);
            }
        }
        // Private-message entry shared by FriendChatDic and PrivateChatDic below; right = false
        // marks it as received, not sent.
        FriendChatParam param1 = new FriendChatParam();
        param1.msg = msg;
        // Incoming messages are always drawn on the other party's side.
        param1.right = false;
        param1.countryId = countryId;

        //私聊语音解析
        if (msg.Contains("soundKey#"))
        {
            // Parses the text from "soundKey#" onward split on '#': "soundKey#5#abc" gives
            // ["soundKey","5","abc"], so soundTime 5 and soundKey "abc"; with fewer than three
            // parts the message stays plain text.
            string[] soundmsgs = msg.Substring(msg.IndexOf("soundKey#")).Split('#');
            if (soundmsgs.Length > 2)
            {
                param1.isNewSound = true;
                param1.soundTime = AFUtil.ParseInt(soundmsgs[1]);
                param1.soundKey = soundmsgs[2];
            }
        }
        param1.job = message["job"].ToString();

        #region 功能---Func

        // Each log is capped at 200 per player: when it already holds 200, the oldest entry is
        // removed before the add, so the count never goes above 200.
        if (Global.FriendChatDic.ContainsKey(playerid))
        {
            if (Global.FriendChatDic[playerid].Count >= 200)
            {
                Global.FriendChatDic[playerid].RemoveAt(0);
            }
            Global.FriendChatDic[playerid].Add(param1);
        }
        else
        {
            List<FriendChatParam> logg = new List<FriendChatParam>();
            logg.Add(param1);
            Global.FriendChatDic.Add(playerid, logg);
        }

        // Same 200-entry cap and create-on-first-message rule as FriendChatDic, kept as a separate
        // dictionary.
        if (Global.PrivateChatDic.ContainsKey(playerid))
        {
            if (Global.PrivateChatDic[playerid].Count >= 200)
            {
                Global.PrivateChatDic[playerid].RemoveAt(0);
            }
            Global.PrivateChatDic[playerid].Add(param1);
        }
        else
        {
            List<FriendChatParam> logg = new List<FriendChatParam>();
            logg.Add(param1);
            Global.PrivateChatDic.Add(playerid, logg);
        }
        #endregion
        //发送其消息通知事件
        Dictionary<string, object> sendParam = new Dictionary<string, object>();
        // Notifies listeners of "sendFriendMsg" with the sender id and the new entry, then pushes
        // the updated contact dictionary through PRIVATEMESSAGE.
        sendParam.Add("roleid", message["ullRoleID"]);
        sendParam.Add("friendChatParam", param1);
        MsgDispatch.SendMsg("sendFriendMsg", sendParam, true);

        //发送信息到聊天面板列表
        MsgDispatch.SendMsg(LocalMsgType.PRIVATEMESSAGE, Global.mInterClient.mMainCharacter.mListPrivate[playerid], true);
    }

    /// <summary>
    /// 播放跑马灯
    /// </summary>
    /// <param name="type">消息频道类型</param>
    /// <param name="param"></param>
    void BarrageMassage(int type = 0, object param = null)
    {
        // The cast and cm["msg"] throw if the payload is not a dictionary or has no "msg".
        Dictionary<object, object> cm = (Dictionary<object, object>)param;
        // Voice messages are never sent to the marquee; only text messages produce a barrage tip.
        if (!cm["msg"].ToString().Contains("soundKey#"))
        {
            Global.BarrageTip(new Dictionary<object, object>() { { "Type", type }, { "Data", cm } });
        }

    }

    /// <summary>
    /// 鼠标滚动事件
    /// </summary>
    /// <param name="msg"></param>
    void OnMouseEvent(object param)
    {
        // An unboxing cast, so the mouse event payload must be a boxed int.
        int id = (int)param;
        // The item or button panel closes only while one is open; at all other times mouse events
        // are ignored here.
        if (isShowItemPanel)
        {
            if (this.ShowItemPanel != null)
            {
                // A mouse-up that did not land on the item panel counts toward closing; with count
                // at 0 the first such event sets it to 1 and keeps the panel, and the second
                // reaches 2, resets it to 0 and closes.
                if (id == (int)MouseType.MOUSE_UP && !sp.isClickPanel)
                {
                    count += 1;

                    if (count > 1)
                    {
                        count = 0;

                        if (this.ShowItemPanel != null)
                        {
                            UnityEngine.Object.Destroy(this.ShowItemPanel);

                            ShowItemPanel = null;

                            sp = null;
                        }

                        isShowItemPanel = false;

                        return;
                    }
                }

                // Assumes sp is set whenever ShowItemPanel exists; a close request from the panel
                // wins over the click counter and resets it.
                if (sp.isClosePanel)
                {
                    if (this.ShowItemPanel != null)
                    {
                        if (count > 0)
                        {
                            count = 0;
                        }

                        UnityEngine.Object.Destroy(this.ShowItemPanel);

                        ShowItemPanel = null;

                        sp = null;
                    }

                    isShowItemPanel = false;
                }
                else if (sp.isClickPanel)
                {
                    // A click inside the panel is consumed by clearing the flag, so the next
                    // outside mouse-up is judged on its own.
                    sp.isClickPanel = false;

                    return;
                }
            }
            else
            {
                // With no item panel open, the flag means the button panel from ClickName is up,
                // and the same two-mouse-up rule closes it.
                if (id == (int)MouseType.MOUSE_UP)
                {
                    count += 1;

                    if (count > 1)
                    {
                        count = 0;

                        isShowItemPanel = false;

                        if (this.ButtonPanel != null)
                        {
                            UnityEngine.Object.Destroy(this.ButtonPanel);

                            ButtonPanel = null;
                        }
                    }
                }
            }
        }
    }

    void Update()
    {
        // Show-item requests are simply discarded while the chat panel is closed.
        if (xdata != null && xdata.isShowItem && !isShowChatPanel)
        {
            xdata.isShowItem = false;
        }

        // Clears the flag before calling ClickName, so each name selection opens the button panel
        // once instead of on every frame.
        if (xdata != null && xdata.isShowName && !isShowChatPanel)  //执行了NameXieChulI函数并且已经关闭了聊天面板
        {
            xdata.isShowName = false;

            NameStr = xdata.NameStr;

            // Copies the chosen name first, because the button handlers read NameStr after the
            // panel is open.
            ClickName();
        }
    }

    void AddChat(ChatItemParam chat_param, bool right = false)
    {
        // Shows the oldest pending line, not necessarily the one just queued; an empty queue shows
        // an empty text with the given params.
        if (RecieveMessage.Count <= 0)
        {
            AddChatMessage(chat_param, "", right);
        }
        else
        {
            AddChatMessage(chat_param, RecieveMessage[0], right);
        }
    }

    void AddtipMess(MessageTip tip)
    {
        //主界面飘提示内容上限数量
        if (Global.uiMsgReceive.isFullItemTips)
        {
            // Once the full flag is set, new tips are dropped, not queued, until InitTips empties
            // the queue and clears the flag.
            return;
        }

        // The tenth queued tip sets the flag, so an eleventh arriving before the queue drains is
        // thrown away.
        tipMess.Add(tip);

        if (tipMess.Count >= 10)
        {
            Global.uiMsgReceive.isFullItemTips = true;
        }

        // The panel is shown only once the map reports initflag 2; before that, InitTips shows it
        // when the queue is served.
        if (null != DisplayMap.mGround && DisplayMap.mGround.initflag == 2)
        {
            this.TipPanel.AFShow();
        }
    }

    /// <summary>
    /// Opens the name-action button panel next to the last clicked chat row; an open button panel
    /// or item panel is destroyed first, so only one of them exists at a time.
    /// </summary>
    void ClickName()
    {
        //场景飘血选中玩家，显示挑战选项界面
        if (ButtonPanel != null)
        {
            // Destroying and nulling here lets OnMouseEvent and CloseButtonPanel test the field
            // instead of a destroyed object.
            UnityEngine.Object.Destroy(this.ButtonPanel);

            ButtonPanel = null;
        }

        /////////////////////佩刀////和点人名有冲突 强制退出
        if (this.ShowItemPanel != null)
        {
            // Closing the item panel also clears DisplayMap.mShowXunzhang and resets the mouse-up
            // counter, so the new panel starts counting from zero.
            DisplayMap.mShowXunzhang = false;

            UnityEngine.Object.Destroy(this.ShowItemPanel);

            ShowItemPanel = null;

            sp = null;

            count = 0;
        }
        /////////////////////佩刀///////////////////////////

        ButtonPanel = Instantiate(ButtonPanelPref) as GameObject;

        // Parented before positioning so that localPosition below is relative to this object.
        ButtonPanel.transform.parent = gameObject.transform;

        // Placed at the clicked row's world position first, then shifted 200 up and right in local
        // space, with z set to -20.
        ButtonPanel.transform.position = ShowItemPos;

        ButtonPanel.transform.localPosition = new Vector3(ButtonPanel.transform.localPosition.x + 200, ButtonPanel.transform.localPosition.y + 200, -20);

        ButtonPanel.transform.localScale = Vector3.one;

        // Retargets every button's message to this component, so the button presses are handled
        // here instead of by the prefab's own object.
        foreach (UIButtonMessage btn in ButtonPanel.GetComponentsInChildren<UIButtonMessage>())
        {
            btn.target = this.gameObject;
        }
        // Arms OnMouseEvent so that the second mouse-up closes the panel.
        isShowItemPanel = true;
    }

    /// <summary>
    /// Destroys the button panel and clears NameStr; the button handlers must read NameStr before
    /// calling this.
    /// </summary>
    void CloseButtonPanel()
    {
        UnityEngine.Object.Destroy(this.ButtonPanel);

        ButtonPanel = null;

        NameStr = "";
    }

    /// <summary>
    /// Converts the HTML-like markup in tip text into NGUI markup; null and empty input are
    /// returned as they are.
    /// </summary>
    private string TipStringHander(string desp)
    {
        if (!string.IsNullOrEmpty(desp))
        {
            // Line-break tags become newlines, and a stray closing tag is dropped.
            desp = desp.Replace("<br>", "\n");
            desp = desp.Replace("<br/>", "\n");
            desp = desp.Replace("</br>", "");
            // The opening font tag becomes "[" and its closing "'>" becomes "]", so "<font
            // color='#ff0000'>A</font>" turns into "[ff0000]A"; this replace must run before the
            // "'>" replace, which also changes any other "'>" in the text.
            desp = desp.Replace("<font color='#", "[");
            desp = desp.Replace("'>", "]");
            desp = desp.Replace("</font>", "");
        }
        return desp;
    }

    /// <summary>
    /// Writes one line into the row pool and dequeues it: if the last row is hidden, the first
    /// hidden row gets the line; if every row is visible, each row takes the content of the row
    /// below it and the last row gets the new line.
    /// </summary>
    void AddChatMessage(ChatItemParam param, string text, bool right = false)
    {
        // The displayed type always comes from messageType[0], the head of the pending queue that
        // matches the text passed by AddChat.
        string newtext = text;

        //进行处理插入objec
        int ListLenth = ChatTextList.Count;

        // With an empty pool nothing is drawn, but the pending queues are still dequeued below.
        if (ListLenth > 0)
        {
            //判断队列最后一条是否隐藏，隐藏则添加新聊天
            if (!ChatTextList[ListLenth - 1].gameObject.activeSelf)
            {
                // Rows are filled from the top, so the first hidden row found is the next free
                // slot; for example, with rows 0-1 visible and 2-4 hidden, row 2 gets the line.
                for (int i = 0; i < ListLenth; i++)
                {
                    if (!ChatTextList[i].gameObject.activeSelf)
                    {
                        ChatTextList[i].gameObject.AFShow();

                        ChatTextList[i].init(param, this, messageType[0], newtext, right, true);

                        break;
                    }
                }
            }
            else //队列向前移动，插入聊天信息
            {
                // Shifting scrolls the content up: with 5 rows, row 0 takes row 1's saved init
                // params, and so on up to row 3, which takes row 4's; the oldest line drops off
                // and row 4 shows the new one.
                for (int i = 0; i < ListLenth; i++)
                {
                    if (i < ListLenth - 1)
                    {
                        // Each row keeps its last init arguments in mInitParam, which is what lets
                        // a row be redrawn with its neighbour's content.
                        ChatTextList[i].init(ChatTextList[i + 1].mInitParam.param, this, ChatTextList[i + 1].mInitParam.type, ChatTextList[i + 1].mInitParam.text, ChatTextList[i + 1].mInitParam.right, ChatTextList[i + 1].mInitParam.showVIP);
                    }
                    else //到最后一条插入
                    {
                        ChatTextList[i].init(param, this, messageType[0], newtext, right, true);
                    }
                }
            }
            // Triggers the onReposition callback from Start, which re-picks the scroll pivot for
            // the new content height.
            mMessTable.repositionNow = true;
        }

        // The three queues are dequeued in this order inside the try; removing from an empty list
        // throws, the catch swallows it, and removals that already ran stay done.
        try
        {
            RecieveMessage.RemoveAt(0);

            messageType.RemoveAt(0);

            messageTitle.RemoveAt(0);
        }
        catch
        {
        }
    }

    IEnumerator DelayToCloseChatButton()
    {
        //5秒后关闭聊天按钮
        yield return new WaitForSecondsRealtime(5);
        ChatButton.AFHide();
    }

    //读取list中聊天信息生成聊天内容
    void ReedFromList()
    {
        if (isShowChatPanel)
        {
        }
    }

    //条目区添加消息聊天消息
    private void AddMessageToChatting()
    {
    }

    //读取list中聊天信息生成聊天内容 显示在聊天区域
    private void ShowMessageOutChatting(UILabel[] label, int chatType)
    {
        if (chatType != 102 && chatType != 1)
        {
            ChatButton.transform.localPosition = new Vector3(ChatButton.transform.localPosition.x, OriginY, ChatButton.transform.localPosition.z);
        }
    }

    //倒计时
    public void CountDown(object msg)
    {
    }

    public void RecieveActivityFlag(object msg)     //活动提示
    {
    }

    public void RecieveActivity(object msg)     //活动提示
    {
    }

    /// <summary>
    /// Handles a system message: cleans the text, sorts it into chat lists by its lv and flags
    /// pair, optionally shows it on the main screen, and then runs independent digit tests on lv
    /// that can also fire marquee, centre, email, float, barrage, flower or revive tips.
    /// </summary>
    public void ShowSystemMessage(object msg)
    {
        //系统消息作处理，处理@替换表情
        Dictionary<object, object> systemChat = (Dictionary<object, object>)msg;
        // "msg", "lv" and "flags" are required; lv and flags are unboxed with (int), so they must
        // be stored as ints.
        string tmpMsg = (string)systemChat["msg"];
        tmpMsg = StringHelper.GetShortName(tmpMsg);//去掉玩家区号标识
        tmpMsg = FormatNameArea(tmpMsg);
        tmpMsg=ReplaceTag(tmpMsg);

        tmpMsg = BuildItem(tmpMsg);
        tmpMsg = BuildPlayerName(tmpMsg);
        // lv encodes several display targets in its decimal digits, and flags picks the variant;
        // several of the checks below can fire for the same message.
        int lv = (int)systemChat["lv"];
        int flag = (int)systemChat["flags"];
        ChatItemParam param = new ChatItemParam();
        param.isRight = false;
        param.type = 6;
        param.itemType = 6;
        param.msg = tmpMsg;
        if (systemChat.ContainsKey("sex"))
        {
            param.sex = (int)systemChat["sex"];
        }

        if (systemChat.ContainsKey("headIconID"))
        {
            param.headIconID = (int)systemChat["headIconID"];
        }

        if (systemChat.ContainsKey("headBackgroundID"))
        {
            param.headBackgroundID = (int)systemChat["headBackgroundID"];
        }

        if (systemChat.ContainsKey("chatBubbleID"))
        {
            param.chatBubbleID = (int)systemChat["chatBubbleID"];
        }
        // Appends "_0" to the first red-packet link found, for example "url=event:redpacket_12_34"
        // becomes "url=event:redpacket_12_34_0"; Replace changes every copy of that exact link
        // text.
        Regex reg = new Regex(@"url=event:redpacket_\d{1,}_\d{1,}");
        Match match = reg.Match(tmpMsg);
        if (match != null && !string.IsNullOrEmpty(match.Value))
        {
            tmpMsg = tmpMsg.Replace(match.Value, match.Value + "_0");
            param.msg=tmpMsg;
        }

        // flags 4 skips list storage and main-screen display entirely, but the digit checks below
        // still run.
        if (flag != 4) //从系统消息中抽取不固定显示
        {
            //正常消息
            if (!(lv == 100 && flag == 0) && !(lv == 1000 && (flag == 1 || flag == 2 || flag == 10))
                && !(lv == 2000 && flag == 0) && !(lv == 10000 && flag == 0))
            {
                // The pairs (100,0), (1000,1|2|10), (2000,0) and (10000,0) are excluded above and
                // go only to their special handlers; (10,0), (10000,3) and (1,3) go to the
                // combined list with show type 0.
                if (lv == 10 && flag == 0 || (lv == 10000 && flag == 3) || (lv == 1 && flag == 3))
                {
                    // Every list here is capped at 200 by removing the oldest entry when the count
                    // equals 200 before adding.
                    if (Global.ZongHeChatList.Count == 200)
                    {
                        Global.ZongHeChatList.RemoveAt(0);
                    }
                    Global.ZongHeChatList.Add(param);
                    param.showTypes.Add(0);
                }
                else if (lv == 10000 && flag == 2)
                {
                    // lv 10000 with flags 2 goes only to the nearby list, with show type 4.
                    if (Global.FuJinChatList.Count == 200)
                    {
                        Global.FuJinChatList.RemoveAt(0);
                    }
                    Global.FuJinChatList.Add(param);
                    param.showTypes.Add(4);
                }
                else if (lv == 10000 && flag == 13)//显示在综合与世界里
                {
                    // lv 10000 with flags 13 is stored in both the world and the combined lists,
                    // so showTypes gets 1 and 0.
                    if (Global.ShiJieChatList.Count == 200)
                    {
                        Global.ShiJieChatList.RemoveAt(0);
                    }
                    Global.ShiJieChatList.Add(param);

                    if (Global.ZongHeChatList.Count == 200)
                    {
                        Global.ZongHeChatList.RemoveAt(0);
                    }
                    Global.ZongHeChatList.Add(param);
                    param.showTypes.Add(1);
                    param.showTypes.Add(0);
                }
                else
                {
                    // Any other stored pair falls back to the system list, with show type 6.
                    if (Global.XiTongChatList.Count == 200)
                    {
                        Global.XiTongChatList.RemoveAt(0);
                    }
                    Global.XiTongChatList.Add(param);
                    param.showTypes.Add(6); //系统
                }

                // The chat panel gets every stored system message, whatever the main-screen
                // setting below.
                MsgDispatch.SendMsg("ChatPanel_SendMsg", param, true);
                //判断玩家是否选取小喇叭系统设置中屏蔽系统消息
                if (!PlayerPrefs.HasKey("little_chat_system") || 1 == PlayerPrefs.GetInt("little_chat_system"))
                {
                    // The setting is on when the key is missing or holds 1; with 0 the message
                    // still reaches the chat panel but not the main-screen rows or the history.
                    RecieveMessage.Add(tmpMsg);

                    messageTitle.Add(0);

                    messageType.Add(6);

                    AddChat(param);
                    //添加历史聊天记录
                    if (AllRecieveMessage.Count > 200 && !isShowChatPanel)
                    {
                        // Trimming happens before the add, so a list at 205 is cut to 200 and then
                        // grows to 201; while the chat panel is open no trimming happens.
                        AllRecieveMessage.RemoveRange(0, AllRecieveMessage.Count - 200);

                        AllMessageType.RemoveRange(0, AllMessageType.Count - 200);
                    }
                    AllRecieveMessage.Add(tmpMsg);

                    AllMessageType.Add(6);

                    // The line is also published as a type 6 chat message through
                    // CHAT_GET_MSG_FROM_SERVER.
                    AddSystemMsg(tmpMsg);
                }
            }
        }

        //屏幕中央跑马灯显示
        if ((float)(lv % 10) == 1 && flag % 10 != 1 && flag != 0 && null != DisplayMap.mGround && DisplayMap.mGround.initflag == 2)
        {
            // Reached when lv's units digit is 1 and flags is neither 0 nor ends in 1, for example
            // lv 11 with flags 3; the tip is sent only once the map reports initflag 2.
            Dictionary<string, object> p = new Dictionary<string, object>();
            p.Add("msg", tmpMsg);
            p.Add("flag", flag);
            MsgDispatch.SendMsg(LocalMsgType.ADDTASKTIPS, p);
        }

        // lv % 100 / 10 is integer division giving the tens digit, so lv 10 or 110 qualifies and
        // lv 20 does not; only flags 4 or 5 then send the centre tip.
        if ((float)(lv % 100 / 10) == 1)//屏幕中间提示语句
        {
            if (flag == 4 || flag == 5)
            {
                if (null != DisplayMap.mGround && DisplayMap.mGround.initflag == 2)
                {
                    Dictionary<string, object> p = new Dictionary<string, object>();
                    p.Add("msg", tmpMsg);
                    p.Add("flag", flag);
                    MsgDispatch.SendMsg(LocalMsgType.ADDTASKTIPS, p);
                }
            }
        }
        //此处是给跨服联盟战的做的小喇叭
        if (lv == 20)
        {
            // lv 20 with flags 1 to 3 appends "0#" plus the text to the local email list and
            // rewrites the player's email cache file.
            if (flag == 1 || flag == 2 || flag == 3)
            {
                // When the list has already reached mMaxWarEmailNum, older entries are removed
                // before the new one is added.
                if (UIMsgReceive.mLocalEmail.Count > 0 &&
                UIMsgReceive.mLocalEmail.Count >= Global.mInterClient.mMaxWarEmailNum)
                {
                    UIMsgReceive.mLocalEmail.RemoveAt(0);

                    for (int i = 0; i < UIMsgReceive.mLocalEmail.Count; i++)
                    {
                        if (i <= UIMsgReceive.mLocalEmail.Count - Global.mInterClient.mMaxWarEmailNum)
                        {
                            UIMsgReceive.mLocalEmail.RemoveAt(i);
                        }
                    }
                }

                UIMsgReceive.mLocalEmail.Add("0" + "#" + tmpMsg);

                //存本地
                string js = "";
                // Every entry is followed by '@', so ["0#a","0#b"] becomes "0#a@0#b@"; the whole
                // file is rewritten on each add.
                for (int i = 0; i < UIMsgReceive.mLocalEmail.Count; i++)
                {
                    js += UIMsgReceive.mLocalEmail[i] + "@";
                }
                // The file name is the main character's name under cache/data/email, encoded as
                // UTF-8.
                FileHelper.WriteBytes(GameConfigManager.APP_PATH_D + "cache/data/email/" + Global.mInterClient.mMainCharacter.mName + ".txt", Encoding.UTF8.GetBytes(js.ToCharArray(), 0, js.Length));
            }
        }

        // lv % 1000 * 0.01 equals 1 only when lv % 1000 is exactly 100, so lv 100 and 1100 queue a
        // float tip but lv 150 (1.5) does not.
        if ((float)(lv % 1000 * 0.01) == 1) //飘提示，百位为1的飘条为策划预留有特殊意义飘条   1  是大礼包
        {
            MessageTip mt = new MessageTip();
            mt.mType = MessageTip.MessageType.System;
            mt.mMessage = tmpMsg;

            //屏蔽加载中界面收到飘提示
            if (null != DisplayMap.mGround && DisplayMap.mGround.initflag == 2)
            {
                AddtipMess(mt);
            }
        }

        // lv 999 with flags 0 is shown only as a Get-type float tip, not in any chat list.
        if (lv == 999 && flag == 0)//经验、银币不足提示
        {
            MessageTip mt = new MessageTip();
            mt.mType = MessageTip.MessageType.Get;
            mt.mMessage = tmpMsg;

            if (null != DisplayMap.mGround && DisplayMap.mGround.initflag == 2)
            {
                AddtipMess(mt);
            }
        }

        // For lv 1000, flags 1 and 2 feed barrage channels 0 and 1; any other non-zero flags does
        // nothing here.
        if ( lv == 1000 && flag != 0 )
        {
            // 飞屏
            if (flag == 1)
            {
                // These messages are excluded from the chat lists above, so the barrage is their
                // only display.
                ModelManager.Instance.Get<BarrageLogic>().UpdateBarrageData(0,tmpMsg);
            }
            else if (flag ==2)
            {
                ModelManager.Instance.Get<BarrageLogic>().UpdateBarrageData(1, tmpMsg);
            }
        }

        // lv 2000 with flags 0 is handed to the flower logic and skipped by the chat lists above.
        if (lv == 2000 && flag == 0)//送花
        {
            ModelManager.Instance.Get<FlowerSystemPanelLogic>().OnFlowerResult(tmpMsg);
        }

        // lv % 100000 * 0.0001 equals 1 only when lv % 100000 is exactly 10000, for example lv
        // 10000 with flags 3, which is also stored in the combined list; flags 10 is excluded.
        if ((float)(lv % 100000) * 0.0001 == 1 && flag != 10)//玩家复活tips提示
        {
            Dictionary<string, object> p = new Dictionary<string, object>();
            p.Add("msg", tmpMsg);
            p.Add("flag", flag);

            if (null != DisplayMap.mGround && DisplayMap.mGround.initflag == 2)
            {
                MsgDispatch.SendMsg(LocalMsgType.ADDACTIVITYTIPS, p);
            }
        }
    }




    /// <summary>
    ///格式化[name]区域
    /// </summary>
    /// <param name="text"></param>
    private string FormatNameArea(string text)
    {
        // Returns "" for null or empty input, so callers always get a non-null string.
        if (string.IsNullOrEmpty(text))
        {
            return "";
        }
        string newText = text;
        // Each "[name]...[#]" span is replaced by its inner text with the markers and the first
        // "(digits)" group removed: "[name]Bob(12)[#] hi" becomes "Bob hi".
        if (newText.Contains("[name]"))
        {
            // The lazy match stops at the first "[#]", so two tagged names in one text become two
            // separate matches.
            Regex reg1 = new Regex(@"\[name\][\s\S]*?\[#\]");
            MatchCollection match1 = reg1.Matches(newText);
            if (match1 != null && match1.Count > 0)
            {
                string tmp;
                for (int i = 0; i < match1.Count; i++)
                {
                    if (!string.IsNullOrEmpty(match1[i].Value))
                    {
                        tmp = match1[i].Value.Replace("[name]", "");
                        tmp = tmp.Replace("[#]", "");
                        // Only the first "(digits)" group is looked up, but Replace removes every
                        // copy of that same group inside the span.
                        Regex reg2 = new Regex(@"\(\d{1,}\)");
                        Match match2 = reg2.Match(tmp);
                        if (match2 != null && !string.IsNullOrEmpty(match2.Value))
                        {
                            tmp = tmp.Replace(match2.Value, "");
                        }
                        // If nothing is left, for example "[name](3)[#]", the span is kept
                        // unchanged instead of being replaced by an empty string.
                        if (!string.IsNullOrEmpty(tmp))
                        {
                            // Replace changes every identical copy of the span in the whole text,
                            // not just the matched one.
                            newText = newText.Replace(match1[i].Value, tmp);
                        }
                    }

                }
            }
        }

        return newText;
    }

    //系统消息添加
    public static void AddSystemMsg(string msg)
    {
        // Publishes the line as a type 6 chat message in the same payload shape that AddQitaMsg
        // uses for the other channels.
        Dictionary<string, object> p = new Dictionary<string, object>();
        p.Add("type", 6);
        p.Add("msg", msg);

        MsgDispatch.SendMsg(LocalMsgType.CHAT_GET_MSG_FROM_SERVER, p);
    }

    /// <summary>
    /// Rewrites "[vrl" to "[url" and "[/vrl]" to "[/url]", so "[vrl=event:x]t[/vrl]" becomes
    /// "[url=event:x]t[/url]"; the two patterns cannot overlap, so their order does not matter.
    /// </summary>
    public  string ReplaceTag(string mess)
    {
        // A StringBuilder built from null starts empty, so a null input comes back as "".
        StringBuilder sb = new StringBuilder(mess);
        sb.Replace("[/vrl]", "[/url]").Replace("[vrl", "[url");
        mess = sb.ToString();
        

        return mess;
    }

   

    private IEnumerator GetData(object msg)
    {
        yield return new WaitForSecondsRealtime(0.1f);

        ShowSystemMessage(msg);
    }

    /// <summary>
    /// 重复消息判定
    /// </summary>
    /// <param name="type">消息类型 此处用NewChatType类型</param>
    /// <param name="param">带消息数据的结构</param>
    /// <returns>返回是否为重复消息</returns>
    private bool CheckRepeatMsg(int type, object param)
    {

        // Keeps one slot per channel with the last sender, text and time; a message counts as a
        // repeat only if its sender and text both equal that slot and it arrived less than
        // intervalRepeatTime seconds after it.
        if (!isChatMesRepeatCheck)
        {
            return false;
        }

        try
        {
            // A missing "msg" or "ullRoleID", or a payload of the wrong type, throws here and is
            // caught below, so the message is treated as new.
            Dictionary<object, object> msgParam = (Dictionary<object, object>)param;
            string msg = msgParam["msg"] as string;
            string roleid = msgParam["ullRoleID"].ToString();
            // Worked case with 0.5 s: role 7 sends "hi" at time 10.0 and again at 10.3, so the
            // second is dropped; a third at 10.6 is shown and refreshes the slot.
            if (ChatMesRepeatCheckDic.ContainsKey(type))
            {
                // Time.time is scaled game time, so the window stretches or shrinks with
                // Time.timeScale.
                if (roleid == ChatMesRepeatCheckDic[type].roleid
                   && msg == ChatMesRepeatCheckDic[type].msg
                   && Time.time - ChatMesRepeatCheckDic[type].cachetime < intervalRepeatTime)
                {
                    if (GameConfigManager.IS_AF_DEMO())
                    {
                        LoggerHelper.Debug("接收服务器上发来的重复消息(过滤不显示)--->strid=" + roleid + "?type=" + type + "?mess=" + msg);
                    }
                    // A dropped repeat leaves cachetime alone, so the window is measured from the
                    // last message that was shown.
                    return true;
                }
                else
                {
                    // A different sender or text overwrites the slot, so A, B, A inside the window
                    // are all shown.
                    ChatMesRepeatCheckDic[type].roleid = roleid;
                    ChatMesRepeatCheckDic[type].msg = msg;
                    ChatMesRepeatCheckDic[type].cachetime = Time.time;
                }
            }
            else
            {
                ChatMesRepeatCheckDic.Add(type, new ChatMesRepeatCheck());
                ChatMesRepeatCheckDic[type].roleid = roleid;
                ChatMesRepeatCheckDic[type].msg = msg;
                ChatMesRepeatCheckDic[type].cachetime = Time.time;
            }
        }
        catch
        {
            // A failed check returns false, so the message is shown, not dropped.
            return false;
        }

        return false;
    }


    /// <summary>
    /// Main path for player chat: filters repeats, builds a ChatItemParam, stores it in the
    /// per-channel and combined lists on Global, and always notifies the chat panel. If the
    /// channel's little_chat setting allows it, the method also formats a name-linked line, records
    /// it in the history and queues it for the main-screen rows.
    /// </summary>
    public void FreshRecieveMessage(int type, object msg) //接受聊天信息
    {
        // A null payload is ignored before the repeat filter sees it.
        if (msg == null)
        {
            return;
        }

        // Repeats stop here, before anything is stored or sent.
        if (CheckRepeatMsg(type, msg))
        {
            return;
        }

        if (GameConfigManager.IS_AF_DEMO())
        {
            LoggerHelper.Debug("接收服务器上发来的消息除系统消息外==type-->" + type);
        }

        // The cast throws if msg is not a Dictionary<object, object>; the "msg" and "name" keys
        // are read without checks.
        Dictionary<object, object> message = (Dictionary<object, object>)msg;

        string smessage = message["msg"] as string;
        smessage = FormatNameArea(smessage);

        // 喊话等信息 在跑马灯中显示
        if (type == (int)NewChatType.GUILD)
        {
            // Guild and team text is written back in formatted form before being sent to the
            // marquee, so later reads of message["msg"] see the formatted text.
            message["msg"] = smessage;
            BarrageMassage((int)NewChatType.GUILD, message);
        }
        else if (type == (int)NewChatType.TEAM)
        {
            message["msg"] = smessage;
            BarrageMassage((int)NewChatType.TEAM, message);
        }

        ChatItemParam param = new ChatItemParam();

        // job and sex go through ToString and Convert, so any boxed numeric type or numeric string
        // works; the other fields are unboxed with (int) and must be ints.
        if (message.ContainsKey("job"))
        {
            int job = Convert.ToInt32(message["job"].ToString());

            param.job = job;
        }


        // The title is also appended to messageTitle, keeping that queue in step with the pending
        // messages that carry a title.
        if (message.ContainsKey("title"))
        {
            int title = (int)message["title"];

            messageTitle.Add(title);

            param.title = title;
        }

        if (message.ContainsKey("level"))
        {
            int level = (int)message["level"];

            param.level = level;
        }

        param.isRight = false;

        param.type = type;

        param.itemType = type;

        param.msg = smessage;

        // An explicit string cast: a missing "name" throws KeyNotFoundException, and a null name
        // is allowed.
        param.name = (string)message["name"];

        if (message.ContainsKey("countryId"))
        {
            int countryId = (int)message["countryId"];
            param.countryId = countryId;
        }

        if (message.ContainsKey("office"))
        {
            int office = (int)message["office"];
            param.country_officeId = office;
        }

        if (message.ContainsKey("title"))
        {
            int title = (int)message["title"];
            param.bangPai_officeId = title;
        }

        // The role id goes through ToString and Convert.ToInt64, so a boxed int or long both work;
        // a missing key gives 0.
        if (message.ContainsKey("ullRoleID"))
        {
            String tempRoleid = message["ullRoleID"].ToString();
            param.roleid = Convert.ToInt64(tempRoleid);
        }
        else
        {
            param.roleid = 0;
        }

        if (message.ContainsKey("eqid"))
        {
            param.eqid = (int)message["eqid"];
        }
        else
        {
            param.eqid = 0;
        }

        if (message.ContainsKey("sex"))
        {
            string gender = (message["sex"].ToString());

            param.sex = Convert.ToInt32(gender);
        }

        if (message.ContainsKey("headBackgroundID"))
        {
            param.headBackgroundID = (int)message["headBackgroundID"];
        }

        if (message.ContainsKey("chatBubbleID"))
        {
            param.chatBubbleID = (int)message["chatBubbleID"];
        }

        if (message.ContainsKey("headIconID"))
        {
            param.headIconID = (int)message["headIconID"];
        }

        // Only an int 1 under "right" counts; the same test is repeated when calling AddChat
        // below.
        param.isRight = (message.ContainsKey("right") && 1 == (int)message["right"]);

        if (message.ContainsKey("vipflag"))
        {
            param.vipLv = (int)message["vipflag"];
        }

        //语音及红包链接解析
        if (smessage.Contains("soundKey#"))
        {
            // Same "soundKey#time#key" parse as processPrivateChat; a voice message skips the
            // red-packet rewrite.
            string[] soundmsgs = smessage.Substring(smessage.IndexOf("soundKey#")).Split('#');
            if (soundmsgs.Length > 2)
            {
                param.isNewSound = true;
                param.soundTime = AFUtil.ParseInt(soundmsgs[1]);
                param.soundKey = soundmsgs[2];
            }
        }
        else
        {
            // For text messages, the first red-packet link gets "_0" appended, as in
            // ShowSystemMessage.
            Regex reg = new Regex(@"url=event:redpacket_\d{1,}_\d{1,}");
            Match match = reg.Match(smessage);
            if (match != null && !string.IsNullOrEmpty(match.Value))
            {
                smessage = smessage.Replace(match.Value, match.Value + "_0");
                param.msg = smessage;
            }
        }

        // The channel code must match a NewChatType value; codes that match no case are not stored
        // in any list.
        NewChatType modle = (NewChatType)type;

        switch (modle)
        {
            case NewChatType.WORLD:
                {
                    // World chat goes to the world list, with show type 1, only when "flag" is
                    // present and 0; it always goes to the combined list with show type 0.
                    if (message.ContainsKey("flag")&&(int)message["flag"]== 0)
                    {
                        param.showTypes.Add(1);                           //世界聊天额外添加一份到综合中

                        if (Global.ShiJieChatList.Count == 200)
                        {
                            Global.ShiJieChatList.RemoveAt(0);
                        }
                        Global.ShiJieChatList.Add(param);

                    }
                    // Every list uses the same 200 cap: at exactly 200 the oldest entry is removed
                    // before the add.
                    if (Global.ZongHeChatList.Count == 200)
                    {
                        Global.ZongHeChatList.RemoveAt(0);
                    }

                    Global.ZongHeChatList.Add(param);
                    param.showTypes.Add(0);
                    break;
                }
            // Each channel case stores the entry in its own list and in the combined list, adding
            // its own show type followed by 0.
            case NewChatType.GUILD:
                {
                        if (Global.GongHuiChatList.Count == 200)
                        {
                            Global.GongHuiChatList.RemoveAt(0);
                        }
                        Global.GongHuiChatList.Add(param);

                        if (Global.ZongHeChatList.Count == 200)
                        {
                            Global.ZongHeChatList.RemoveAt(0);
                        }
                        Global.ZongHeChatList.Add(param);
                        param.showTypes.Add(2);
                        param.showTypes.Add(0);
                        break;
                    }
            case NewChatType.TEAM:
                {
                        if (Global.DuiWuChatList.Count == 200)
                        {
                            Global.DuiWuChatList.RemoveAt(0);
                        }
                        Global.DuiWuChatList.Add(param);

                        if (Global.ZongHeChatList.Count == 200)
                        {
                            Global.ZongHeChatList.RemoveAt(0);
                        }
                        Global.ZongHeChatList.Add(param);
                        param.showTypes.Add(3);
                        param.showTypes.Add(0);
                        break;
                    }

            case NewChatType.FUJIN:
                {

                        if (Global.FuJinChatList.Count == 200)
                        {
                            Global.FuJinChatList.RemoveAt(0);
                        }
                        Global.FuJinChatList.Add(param);

                        if (Global.ZongHeChatList.Count == 200)
                        {
                            Global.ZongHeChatList.RemoveAt(0);
                        }
                        Global.ZongHeChatList.Add(param);
                        param.showTypes.Add(4);
                        param.showTypes.Add(0);
                        break;
                    }
            case NewChatType.ZHUBO:
                {
                    if (Global.ZhuBoChatList.Count == 200)
                    {
                        Global.ZhuBoChatList.RemoveAt(0);
                    }
                    Global.ZhuBoChatList.Add(param);


                    if (Global.ZongHeChatList.Count == 200)
                    {
                        Global.ZongHeChatList.RemoveAt(0);
                    }
                    Global.ZongHeChatList.Add(param);
                    param.showTypes.Add(5);
                    param.showTypes.Add(0);
                    break;
                }
            case NewChatType.CountryAlly:
                {
                        if (Global.CountryAllyChatList.Count == 200)
                        {
                            Global.CountryAllyChatList.RemoveAt(0);
                        }
                        Global.CountryAllyChatList.Add(param);

                        if (Global.ZongHeChatList.Count == 200)
                        {
                            Global.ZongHeChatList.RemoveAt(0);
                        }
                        Global.ZongHeChatList.Add(param);
                        param.showTypes.Add(10);
                        param.showTypes.Add(0);
                        break;
                    }
            case NewChatType.Country:
                {

                        if (Global.CountryChatList.Count == 200)
                        {
                            Global.CountryChatList.RemoveAt(0);
                        }
                        Global.CountryChatList.Add(param);

                        if (Global.ZongHeChatList.Count == 200)
                        {
                            Global.ZongHeChatList.RemoveAt(0);
                        }
                        Global.ZongHeChatList.Add(param);
                        param.showTypes.Add(9);
                        param.showTypes.Add(0);
                        break;
                    }
            // Normal chat is not stored in any list but is still sent to the chat panel and may be
            // displayed.
            case NewChatType.Normal:
                {
                    break;
                }
            default:
                {
                    break;
                }
        }

        #region 将信息记录进专属频道 且发消息给ChatPanelContent
        // Sent before the setting check below, so the chat panel receives every channel even when
        // its main-screen display is turned off.
        MsgDispatch.SendMsg("ChatPanel_SendMsg", param, true);
        #endregion
        
        // Each channel has a PlayerPrefs switch for the main screen; only a stored 0 hides it, and
        // a missing key means shown.
        switch (modle)
        {
            case NewChatType.WORLD://世界
                {
                    // Returning here skips the history, the AddQitaMsg publish and the main-screen
                    // rows for this message.
                    if (PlayerPrefs.HasKey("little_chat_world") && PlayerPrefs.GetInt("little_chat_world") == 0)
                    {
                        return;
                    }
                    break;
                }
            case NewChatType.GUILD://帮派
                {
                    if (PlayerPrefs.HasKey("little_chat_guild") && PlayerPrefs.GetInt("little_chat_guild") == 0)
                    {
                        return;
                    }
                    break;
                }
            case NewChatType.TEAM://队伍
                {
                    if (PlayerPrefs.HasKey("little_chat_team") && PlayerPrefs.GetInt("little_chat_team") == 0)
                    {
                        return;
                    }
                    break;
                }
            case NewChatType.FUJIN://附近
                {
                    if (PlayerPrefs.HasKey("little_chat_near") && PlayerPrefs.GetInt("little_chat_near") == 0)
                    {
                        return;
                    }
                    break;
                }
            case NewChatType.CountryAlly://盟国
                {
                    if (PlayerPrefs.HasKey("little_chat_mengguo") && PlayerPrefs.GetInt("little_chat_mengguo") == 0)
                    {
                        return;
                    }
                    break;
                }
            case NewChatType.Country://国家
                {
                    if (PlayerPrefs.HasKey("little_chat_guojia") && PlayerPrefs.GetInt("little_chat_guojia") == 0)
                    {
                        return;
                    }
                    break;
                }
            case NewChatType.ZHUBO://主播
                {
                    if (PlayerPrefs.HasKey("little_chat_zhubo") && PlayerPrefs.GetInt("little_chat_zhubo")== 0)
                    {
                        return;
                    }
                    break;
                }
            default:
                {
                    break;
                }
        }

        // These rewrites change the caller's dictionary in place, so anything holding the same
        // dictionary sees the item and name links.
        message["msg"] = ItmeFilter(message["msg"] as string);
        // Turns "[name]X[/name]" into a clickable link; FormatNameArea already handled the
        // "[name]...[#]" form earlier.
        message["msg"] = BuildPlayerName(message["msg"] as string);
        StringBuilder sb = new StringBuilder();
        string name = (string)message["name"];

        if (!string.IsNullOrEmpty(name))
        {
            if (message.ContainsKey("vipflag"))
            {
                int vipLv = (int)message["vipflag"];
            }

            // For the name "Bob" the prefix becomes
            // "[url=event:local_name_Bob][00FF00]Bob：[-][/url]", which makes the sender's name
            // clickable.
            sb.Append("[url=event:local_name_" + name + "]");
            sb.Append("[00FF00]");
            sb.Append(name);
            sb.Append("：[-]");
            sb.Append("[/url]");
        }

        // ToString throws if "msg" was set to null by the rewrites above.
        string buildmessage = message["msg"].ToString();

        buildmessage = ReplaceTag(buildmessage);

        // Run a second time because ItmeFilter and ReplaceTag can produce text that the first pass
        // did not see.
        buildmessage = FormatNameArea(buildmessage);

        sb.Append(buildmessage);

        //添加历史聊天记录
        if (AllRecieveMessage.Count > 200 && !isShowChatPanel)
        {
            // Same trim rule as for system messages: trimmed to 200 before the add, only while the
            // chat panel is closed.
            AllRecieveMessage.RemoveRange(0, AllRecieveMessage.Count - 200);

            AllMessageType.RemoveRange(0, AllMessageType.Count - 200);
        }
        string newMessage = sb.ToString();
        AllRecieveMessage.Add(newMessage);

        AllMessageType.Add(type);

        // Published with its channel code through CHAT_GET_MSG_FROM_SERVER, like system lines with
        // type 6.
        AddQitaMsg(type, newMessage);//公会和队伍 自定义 rolename+信息

        // The line and its type are queued before AddChat, which displays and dequeues the oldest
        // pending line.
        RecieveMessage.Add(sb.ToString());
        //增加接受信息等待显示到聊天条目之前

        messageType.Add(type);
        // The right flag is computed again here from the dictionary, matching param.isRight.
        AddChat(param, (message.ContainsKey("right")) && 1 == (int)message["right"]);
        sb.Append("[-]");
    }

    public static void AddQitaMsg(int type, string msg)
    {
        // Same payload shape as AddSystemMsg, but with the caller's channel code.
        Dictionary<string, object> p = new Dictionary<string, object>();
        p.Add("type", type);
        p.Add("msg", msg);

        MsgDispatch.SendMsg(LocalMsgType.CHAT_GET_MSG_FROM_SERVER, p);
    }

    /// <summary>
    /// 构建#EqId#技能或者装备
    /// </summary>
    /// <param name="mess"></param>
    /// <returns></returns>
    private string BuildItem(string mess)
    {
        // Quick exit when no "##" marker is present, which avoids running the regex on most
        // messages.
        if (!mess.Contains("##"))
        {
            return mess;
        }
        // Matches "##name:d##" with a single-digit quality; the name may contain spaces but no
        // '#', newline, tab, carriage return or vertical tab.
        Regex reg = new Regex(@"##[^#\n\t\r\v]+?:\d##");
        MatchCollection mc = reg.Matches(mess);
        foreach (Match m in mc)
        {
            string value = m.Value;
            // Drops the two leading and two trailing '#', so "##Sword:3##" becomes "Sword:3".
            value = value.Substring(2, value.Length - 4);
            string[] coll = value.Split(':');
            string name = coll[0];
            int q = 0;
            // A failed parse leaves q at 0, which buildItemColor maps to the default colour.
            int.TryParse(coll[1], out q);
            string colorStr = buildItemColor(q);
            // "##Sword:3##" becomes "[url=event:local_tipitm_Sword][F100FF]Sword[-][/url]";
            // Replace changes every identical copy of the marker.
            string replace = "[url=event:local_tipitm_" + name + "]" + colorStr+name+"[-][/url]";
            mess = mess.Replace(m.Value, replace);
        }
        return mess;
    }
    /// <summary>
    /// 处理聊天内容转化为物品逻辑
    /// </summary>
    /// <param name="message"></param>
    public static string ItmeFilter(string message)
    {
        // Null comes back unchanged; any exception while rewriting is logged and the original text
        // is returned.
        if (message != null)
        {
            try
            {
                // The last item link must sit after index 0, so a link at the very start of the
                // text is not processed.
                int lastUrlIndex = message.LastIndexOf("[url=event:local_tipitm_");
                if (lastUrlIndex > 0)
                {
                    //如果符合匹配模式
                    Regex r = new Regex(@"##\d+,\S+##");

                    // The "##digits,text##" marker is the place where the rebuilt link is
                    // inserted.
                    Match m = r.Match(message);

                    if (m.Success && lastUrlIndex > 0)
                    {
                        //提取标记namestr
                        string targetCustomName = message.Substring(lastUrlIndex, message.LastIndexOf(']') - lastUrlIndex);
                        // Splitting on '_' makes part 2 the text after "local_tipitm_" up to the
                        // next '_' or the last ']'; "…local_tipitm_Sword,3]" gives "Sword,3".
                        string[] nameParam = targetCustomName.Split('_');
                        // The name is everything before the first comma, "Sword" in that case.
                        string name = nameParam[2].Substring(0, nameParam[2].IndexOf(','));
                        int quality;
                        // The quality is the text after the last comma; 3 wraps the name as
                        // "[F100FF]Sword[-]". A non-numeric quality leaves the name uncoloured.
                        if (int.TryParse(nameParam[2].Substring(nameParam[2].LastIndexOf(',') + 1), out quality))
                        {
                            // The result is the text before the marker, then the text from the
                            // last link onward, then the name and "[/url]", then the text after
                            // the marker.
                            name = buildItemColor(quality) + name + "[-]";
                        }
                        //重置信息格式
                        return message.Substring(0, m.Index) + message.Substring(lastUrlIndex) + name + "[/url]" + message.Substring(m.Index + m.Value.Length);
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Debug(ex.StackTrace);
            }
        }
        return message;
    }

    /// <summary>
    /// Maps quality 1 to 5 to an NGUI colour tag; any other value, including 0, gives "[FFFFFF]".
    /// </summary>
    private static string buildItemColor(int q)
    {
        string color = "[FFFFFF]";
        switch (q)
        {
            case 1:
                color = "[00FF00]";
                break;
            case 2:
                color = "[00B1FF]";
                break;
            case 3:
                color = "[F100FF]";
                break;
            case 4:
                color = "[FF8400]";
                break;
            case 5:
                color = "[FF0000]";
                break;
        }
        return color;
    }
    /// <summary>
    /// Endless loop that shows at most one queued tip about every 0.33 s of real time, so ten tips
    /// take roughly 3.3 s to drain.
    /// </summary>
    private IEnumerator InitTips()
    {
        while (true)
        {
            // With nothing queued the loop just polls.
            if (tipMess.Count <= 0)
            {
                yield return new WaitForSecondsRealtime(0.33f);
                continue;
            }

            // A hidden panel is shown only once the map reports initflag 2; until then the loop
            // keeps waiting and re-checking.
            if (!this.TipPanel.activeInHierarchy)
            {
                yield return new WaitForSecondsRealtime(0.33f);

                if (null == DisplayMap.mGround || DisplayMap.mGround.initflag != 2)
                {
                    continue;
                }

                this.TipPanel.AFShow();
            }

            //播放动画时延后显示
            if (isTreeDoAnim)
            {
                // ChangeTreeDoAnim can pause tips; the queue is kept and resumes when the flag
                // turns false.
                yield return new WaitForSecondsRealtime(0.33f);
                continue;
            }

            // The head entry is converted to NGUI markup in place before display.
            tipMess[0].mMessage = TipStringHander(tipMess[0].mMessage);

            //生成飘提示控件
            GameObject tl = Instantiate(TipsLabel) as GameObject;

            // Each label is created under TipPanel at its origin with unit scale.
            tl.transform.parent = TipPanel.transform;

            tl.transform.localScale = Vector3.one;

            tl.transform.localPosition = new Vector3(0, 0, 0);

            TipsLabel tc = tl.GetComponent<TipsLabel>();

            // A fixed colour tag goes in front of the tip text.
            tc.Label.text = "[67eb93]" + tipMess[0].mMessage;

            // The underline is sized to the label's width after the text is set, with a fixed
            // height of 2.
            tc.Line.width = tc.Label.width;

            tc.Line.height = 2;

            // Tips with an icon are left-aligned at x -162 to leave room for the icon; tips
            // without one are centred at x -49.
            if (tipMess[0].mId > 0)
            {
                tc.Label.pivot = UIWidget.Pivot.Left;

                tc.Label.gameObject.transform.localPosition = new Vector3(-162, 0);

                // The icon path is the goods icon folder plus the icon id.
                string icon = AssetsManager.data_GoodIconPath + tipMess[0].mId;
                UITextureParam uiparam = new UITextureParam(tc.DropIcon.gameObject);
                uiparam.texturePath = icon;
                uiparam.texture = tc.DropIcon;
                UITextureManager.Instance.LoadTexture(uiparam, true);
            }
            else
            {
                tc.Label.pivot = UIWidget.Pivot.Center;

                tc.Label.gameObject.transform.localPosition = new Vector3(-49, 0);
            }

            // Tracked so ClearTipsLabel and moveOver2 can later destroy the label.
            TipLabelArr.Add(tc);
            // The head is removed only after this wait, which paces the tips.
            yield return new WaitForSecondsRealtime(0.33f);

            // Clear or OnMapLeave can empty the queue during the wait, so the count is checked
            // before removing.
            if (tipMess.Count > 0)
            {
                tipMess.RemoveAt(0);
            }
            // Clearing the full flag on an empty queue lets AddtipMess accept tips again.
            if (tipMess.Count == 0)
            {
                Global.uiMsgReceive.isFullItemTips = false;
            }
        }
    }

    private void moveOver(TipsLabel li)
    {
    }

    private void moveOver2(TipsLabel li)
    {
        // Removed from the list before the object is destroyed, so ClearTipsLabel never meets this
        // label again.
        TipLabelArr.Remove(li);

        UnityEngine.Object.Destroy(li.gameObject);
    }

    /// <summary>
    /// MsgChangeProperty推送处理 主界面飘提示延时播放
    /// </summary>
    /// <param name="msg"></param>
    public void GetMoneyMessage(object msg)
    {
        // Every "*_change" key is optional and, when present, must be a boxed int.
        Dictionary<object, object> Params = (Dictionary<object, object>)msg;

        // Missing keys leave their change at 0, so they can never be chosen below.
        int gold_change = 0;                //银币
        int diamond_change = 0;             //金币
        int diamond_bind_change = 0;        //绑定金币
        int yinzi_change = 0;             //银子
        int skill_potential_change = 0;     //技能点
        int courage_change = 0;             //勇气值
        int honor_change = 0;               //荣誉
        int banggong_change = 0;            //繁荣度
        int huntintegrate_change = 0;       //魂结晶
        int gangmoney_change = 0;           //家族财富
        int gangconstruction_change = 0;    //家族贡献
        int gongxun_change = 0;             //功勋
        int achievepoint_change = 0;        //成就点
        int shengwang_change = 0;           //声望
        int spiritValue_change = 0;         //结晶值
        int bloodValue_change = 0;          //精魂值
        int heroValue_change = 0;           //勇者徽章
        int redPacketIntegral_change = 0;   //红包积分
        int dragonSoulValue_change = 0;     //龙魂
        int dragonCrystalValue_change = 0;  //龙晶
        int godpowerscore_change = 0; // 天剑精魄
        int gnosisValue_change = 0;          //先知囊
        int anchor_score_change = 0; //主播点
        int elreFen_change = 0;//蓝钻石 打造装备
        int fashionClothCoin_change = 0; // 时装积分
        int equiptreasurehuntscore_change = 0;//装备探宝积分
        int diamondtreasurehuntscore_change = 0;//钻石探宝积分
        if (Params.ContainsKey("gold_change"))
        {
            gold_change = (int)Params["gold_change"];
        }
        if (Params.ContainsKey("diamond_change"))
        {
            diamond_change = (int)Params["diamond_change"];
        }
        if (Params.ContainsKey("diamond_bind_change"))
        {
            diamond_bind_change = (int)Params["diamond_bind_change"];
        }
        if (Params.ContainsKey("yinzi_change"))
        {
            yinzi_change = (int)Params["yinzi_change"];
        }
        if (Params.ContainsKey("skill_potential_change"))
        {
            skill_potential_change = (int)Params["skill_potential_change"];
        }
        if (Params.ContainsKey("courage_change"))
        {
            courage_change = (int)Params["courage_change"];
        }
        if (Params.ContainsKey("honor_change"))
        {
            honor_change = (int)Params["honor_change"];
        }
        if (Params.ContainsKey("banggong_change"))
        {
            banggong_change = (int)Params["banggong_change"];
        }
        if (Params.ContainsKey("huntintegrate_change"))
        {
            huntintegrate_change = (int)Params["huntintegrate_change"];
        }
        if (Params.ContainsKey("gangmoney_change"))
        {
            gangmoney_change = (int)Params["gangmoney_change"];
        }
        if (Params.ContainsKey("gangconstruction_change"))
        {
            gangconstruction_change = (int)Params["gangconstruction_change"];
        }
        if (Params.ContainsKey("gongxun_change"))
        {
            gongxun_change = (int)Params["gongxun_change"];
        }
        if (Params.ContainsKey("achievepoint_change"))
        {
            achievepoint_change = (int)Params["achievepoint_change"];
        }
        if (Params.ContainsKey("shengwang_change"))
        {
            shengwang_change = (int)Params["shengwang_change"];
        }
        if (Params.ContainsKey("fashionClothCoin_change"))
        {
            fashionClothCoin_change = (int)Params["fashionClothCoin_change"];
        }
        if (Params.ContainsKey("spiritValue_change"))
        {
            spiritValue_change = (int)Params["spiritValue_change"];
        }
        if (Params.ContainsKey("bloodValue_change"))
        {
            bloodValue_change = (int)Params["bloodValue_change"];
        }
        if (Params.ContainsKey("heroValue_change"))
        {
            heroValue_change = (int)Params["heroValue_change"];
        }
        if (Params.ContainsKey("redPacketIntegral_change"))
        {
            redPacketIntegral_change = (int)Params["redPacketIntegral_change"];
        }
        if (Params.ContainsKey("dragonSoulValue_change"))
        {
            dragonSoulValue_change = (int)Params["dragonSoulValue_change"];
        }
        if (Params.ContainsKey("dragonCrystalValue_change"))
        {
            dragonCrystalValue_change = (int)Params["dragonCrystalValue_change"];
        }
        if (Params.ContainsKey("godpowerscore_change"))
        {
            godpowerscore_change = (int)Params["godpowerscore_change"];
        }
        if (Params.ContainsKey("gnosisValue_change"))
        {
            gnosisValue_change = (int)Params["gnosisValue_change"];
        }
        if (Params.ContainsKey("anchor_score_change"))
        {
            anchor_score_change = (int)Params["anchor_score_change"];
        }
        if (Params.ContainsKey("elreFen_change"))
        {
            elreFen_change = (int)Params["elreFen_change"];
        }
        if (Params.ContainsKey("equiptreasurehuntscore_change"))
        {
            equiptreasurehuntscore_change = (int)Params["equiptreasurehuntscore_change"];
        }
        if (Params.ContainsKey("diamondtreasurehuntscore_change"))
        {
            diamondtreasurehuntscore_change = (int)Params["diamondtreasurehuntscore_change"];
        }

        // Only one tip comes out: each positive change overwrites itemChange and itemTypeId, so
        // the last positive one in the if-chain order below wins.
        MessageTip mt = new MessageTip();

        // For example, gold_change 50 and diamond_change 5 end with the diamond branch's type id
        // and amount 5; negative changes are ignored.
        int itemChange = 0;
        int itemTypeId = 0;

        // Each branch pairs a currency field with a fixed item-definition id; the id is only used
        // to look up the display name and icon.
        if (gold_change > 0)
        {
            itemChange = gold_change;
            itemTypeId = 19011;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (diamond_change > 0)
        {
            itemChange = diamond_change;
            itemTypeId = 19008;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (diamond_bind_change > 0)
        {
            itemChange = diamond_bind_change;
            itemTypeId = 19009;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (yinzi_change > 0)
        {
            itemChange = yinzi_change;
            itemTypeId = 19017;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (skill_potential_change > 0)
        {
            itemChange = skill_potential_change;
            itemTypeId = 19010;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (courage_change > 0)
        {
            itemChange = courage_change;
            itemTypeId = 19000;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (honor_change > 0)
        {
            itemChange = honor_change;
            itemTypeId = 19007;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (banggong_change > 0)
        {
            itemChange = banggong_change;
            itemTypeId = 19012;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (huntintegrate_change > 0)
        {
            itemChange = huntintegrate_change;
            itemTypeId = 19013;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (gangmoney_change > 0)
        {
            itemChange = gangmoney_change;
            itemTypeId = 19014;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (gangconstruction_change > 0)
        {
            itemChange = gangconstruction_change;
            itemTypeId = 19015;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (gongxun_change > 0)
        {
            itemChange = gongxun_change;
            itemTypeId = 19019;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (achievepoint_change > 0)
        {
            itemChange = achievepoint_change;
            itemTypeId = 19021;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (shengwang_change > 0)
        {
            itemChange = shengwang_change;
            itemTypeId = 19016;
            mt.mType = MessageTip.MessageType.Get;
        }

        if (spiritValue_change > 0)
        {
            itemChange = spiritValue_change;
            itemTypeId = 19030;
            mt.mType = MessageTip.MessageType.Get;
        }
        if (bloodValue_change > 0)
        {
            itemChange = bloodValue_change;
            itemTypeId = 19034;
            mt.mType = MessageTip.MessageType.Get;
        }
        if (heroValue_change > 0)
        {
            itemChange = heroValue_change;
            itemTypeId = 19035;
            mt.mType = MessageTip.MessageType.Get;
        }
        if (redPacketIntegral_change > 0)
        {
            itemChange = redPacketIntegral_change;
            itemTypeId = 19036;
            mt.mType = MessageTip.MessageType.Get;
        }
        if (dragonSoulValue_change > 0)
        {
            itemChange = dragonSoulValue_change;
            itemTypeId = 19038;
            mt.mType = MessageTip.MessageType.Get;
        }
        if (dragonCrystalValue_change > 0)
        {
            itemChange = dragonCrystalValue_change;
            itemTypeId = 19039;
            mt.mType = MessageTip.MessageType.Get;
        }
        if (godpowerscore_change > 0)
        {
            itemChange = godpowerscore_change;
            itemTypeId = 19033;
            mt.mType = MessageTip.MessageType.Get;
        }
        if (gnosisValue_change > 0)
        {
            itemChange = gnosisValue_change;
            itemTypeId = 19022;
            mt.mType = MessageTip.MessageType.Get;
        }
        if (fashionClothCoin_change > 0)
        {
            itemChange = fashionClothCoin_change;
            itemTypeId = 19037;
            mt.mType = MessageTip.MessageType.Get;
        }
        if (anchor_score_change > 0)
        {
            itemChange = anchor_score_change;
            itemTypeId = 19040;
            mt.mType = MessageTip.MessageType.Get;
        }
        // 蓝钻石显示
        if (elreFen_change > 0)
        {
            itemChange = elreFen_change;
            itemTypeId = 19041;
            mt.mType = MessageTip.MessageType.Get;
        }
        if (equiptreasurehuntscore_change > 0)
        {
            itemChange = equiptreasurehuntscore_change;
            itemTypeId = 19042;
            mt.mType = MessageTip.MessageType.Get;
        }
        if (diamondtreasurehuntscore_change > 0)
        {
            itemChange = diamondtreasurehuntscore_change;
            itemTypeId = 19043;
            mt.mType = MessageTip.MessageType.Get;
        }

        // No positive change means no tip.
        if (itemTypeId == 0)
            return;

        // If the item definition is missing, nothing is queued.
        itemdefDB adb = JsonDB.Get_itemdefDB(itemTypeId);

        if (adb != null)
        {
            // The tip text is built from a localized template with the item name and the amount.
            mt.mMessage = Global.GetTip("C_M_11288", adb._name, itemChange);
            mt.mId = adb._icon_id;
            AddtipMess(mt);
        }
    }

    /// <summary>
    /// 获取经验信息 与主界面增益经验一同显示
    /// </summary>
    /// <param name="msg"></param>
    public void RecieveEXPMessage(object msg)
    {
        // ExperienceChangeValue must be a boxed long and Multiple a boxed int, or the unboxing
        // casts throw.
        Dictionary<object, object> Params = (Dictionary<object, object>)msg;

        long ExperienceChangeValue = (long)Params["ExperienceChangeValue"];

        int Multiple = (int)Params["Multiple"];

        // The floating experience text appears only when the target exists, the map reports
        // initflag 2 and the change is positive.
        if (null != DisplayMap.mTarget && null != DisplayMap.mGround && DisplayMap.mGround.initflag == 2 && ExperienceChangeValue > 0)
        {
            DisplayMap.mTarget.playerTextManager.AddExpText(ExperienceChangeValue, Multiple, "E");
        }
    }

    /// <summary>
    /// 对开启新功能金币类物品过滤不显示tips
    /// </summary>
    /// <param name="name"></param>
    public void GetNewFunctionItemMessage(string name)
    {
        // Chooses one of three localized messages by comparing the name against localized names,
        // then queues it through AddtipMess.
        MessageTip mt = new MessageTip();

        mt.mType = MessageTip.MessageType.Get;
        if (name.Equals(Global.GetTip("C_M_11289")))
        {
            mt.mMessage = Global.GetTip("C_M_11290");
        }
        else if (name.Equals(Global.GetTip("C_M_11291")))
        {
            mt.mMessage = Global.GetTip("C_M_11292");
        }
        else if (name.Equals(Global.GetTip("S_O_U_11154")))
        {
            mt.mMessage = Global.GetTip("C_M_11293");
        }
        AddtipMess(mt);
    }


    /// <summary>
    /// 查看重装按钮
    /// </summary>
    void ckzb_Click()
    {
        // Only closes the button panel.
        CloseButtonPanel();
    }


    /// <summary>
    /// 加为好友按钮
    /// </summary>
    void jwhy_Click()
    {
        // Sends NameStr before CloseButtonPanel resets it; reversing these two calls would send an
        // empty name.
        MsgDispatch.SendMsg(LocalMsgType.ADDFRIEND, NameStr);
        CloseButtonPanel();
    }


    /// <summary>
    /// 私聊按钮
    /// </summary>
    void siliao_Click()
    {
        // Only closes the button panel.
        CloseButtonPanel();
    }

    /// <summary>
    /// 邀请组队
    /// </summary>
    void yqzd_Click()
    {
        // Inviting yourself is blocked with an alert, and the panel stays open.
        if (NameStr == Global.mInterClient.mMainCharacter.mName)
        {
            Global.Alert(Global.GetTip("C_M_11294"));

            return;
        }

        // Same order as jwhy_Click: the name is sent before the panel close resets it.
        MsgDispatch.SendMsg(LocalMsgType.INVITEJOINTEAM, NameStr);
        CloseButtonPanel();
    }

    public void ChatClick()
    {
        // Opens the full chat window through UIManager.
        UIManager.GetInstance().Open("chatpanel");
    }

    public void Clear()
    {
        // Clears the history, the pending queues and the tips, then resets the full flag; the rows
        // in ChatTextList are left as they are (ClearChatText hides them).
        AllRecieveMessage.Clear();

        AllMessageType.Clear();

        RecieveMessage.Clear();

        messageType.Clear();

        ClearTipsLabel();

        this.tipMess.Clear();

        // Without this reset, AddtipMess would keep dropping tips after the queue was emptied.
        Global.uiMsgReceive.isFullItemTips = false;
    }

    void OnMapLeave(object param)
    {
        // Drops queued tips when leaving a scene, but leaves labels already on screen.
        tipMess.Clear();

        Global.uiMsgReceive.isFullItemTips = false;
    }

    void ClearTipsLabel()
    {
        // Walks backward so RemoveAt does not shift the entries still to be visited.
        for (var i = TipLabelArr.Count - 1; i >= 0; i--)
        {
            TipsLabel tl = TipLabelArr[i];

            TipLabelArr.RemoveAt(i);

            // Unity's null check also skips labels whose objects were already destroyed.
            if (null != tl)
                UnityEngine.Object.Destroy(tl.gameObject);
        }
    }


    //播放按下按钮声音
    void ButtonSound()
    {
        Global.OpenCloseSound();
    }


    public void HadleLink(string link, ChatText sender)
    {
        // Stored before the link is handled, because ClickName later places the button panel at
        // ShowItemPos.
        ShowItemPos = sender.transform.position;

        // A null link or a missing xdata makes the click only record the position.
        if (link != null && xdata != null)
        {
            xdata.GotoTheTarget(link);
        }
    }

    /// <summary>
    /// The atlas loaded in Start; null if the resource was not found.
    /// </summary>
    public UIAtlas GetFaceAtlas()
    {
        return faceAtlas;
    }

    private string BuildPlayerName(string mess)
    {
        // Replaces the first "[name]…[/name]" pair with a clickable link, then recurses until no
        // "[name]" remains.
        int begin = mess.IndexOf("[name]");
        if (begin < 0)
        {
            return mess;
        }
        // A missing closing tag gives -1, which is less than begin, so the text comes back
        // unchanged and the recursion stops.
        int end = mess.IndexOf("[/name]");
        if (end < begin)
        {
            return mess;
        }
        // 6 and 7 are the lengths of "[name]" and "[/name]".
        string name = mess.Substring(begin + 6, end - begin - 6);
        // "[name]Bob[/name] wins" becomes "[url=event:local_name_Bob][00FF00][Bob][-][/url] wins";
        // the output no longer contains "[name]", so the recursion ends.
        mess = mess.Substring(0, begin) + "[url=event:local_name_" + name + "][00FF00][" + name + "][-][/url]" + mess.Substring(end + 7);

        return BuildPlayerName(mess);
    }

    /// <summary>
    /// 打开个人信息
    /// </summary>
    /// <param name="param"></param>
    public static void OpenPrivatePanel(Dictionary<object, object> param)
    {
        // Opens a system panel by a fixed id and passes the player dictionary through to it.
        SystemOpenUtil.OpenPanel(1282, param);
    }

    /// <summary>
    /// Entries drop off the front once a chat list is capped, so the auto-play index follows the
    /// last played item.
    /// </summary>
    void FollowLastSoundItem(List<ChatItemParam> list, ChatItemParam lastSoundItem, ref int temIndex)
    {
        // If the last played entry is no longer in the list, or nothing has played yet, the
        // indexes stay as they are.
        int lastPos = list.IndexOf(lastSoundItem);
        if (lastPos >= 0)
        {
            // Worked case: index 10 after playing the entry that was at 9; three entries drop from
            // the front, so it is now at 6, shift = 10 - 7 = 3, the index becomes 7, and temIndex
            // also drops by 3.
            int shift = Global.mAutoSoundChatIndex - (lastPos + 1);
            Global.mAutoSoundChatIndex -= shift;
            temIndex -= shift;
        }
    }

    /// <summary>
    /// Handle of the auto-play loop, started and stopped on Global.uiMsgReceive.
    /// </summary>
    private Coroutine mDownSoundCor;
    /// <summary>
    /// Handle of the pending volume-restore timer; UpBgSound replaces it so only the latest timer
    /// runs.
    /// </summary>
    private Coroutine mUpSoundCor;
    /// <summary>
    /// On each pass it reads the selected channel, realigns the shared index after trimming, and
    /// plays every pending voice entry from Global.mAutoSoundChatIndex onward. For each one it
    /// lowers the background volume and waits the clip length plus 1 s. It then waits 1 s before
    /// the next pass.
    /// </summary>
    IEnumerator AutoPlayerSoundChat()
    {
        // temIndex remembers where the loop started, so the entry at that index plays once even if
        // its isNewSound flag was already cleared.
        int temIndex = Global.mAutoSoundChatIndex;
        ChatItemParam lastSoundItem = null;
        while (true)
        {
            // The channel is read again on every pass, so changing Global.mAutoChatSoundType
            // switches lists without restarting; the index is shared across all channels.
            switch (Global.mAutoChatSoundType)
            {
                case NewChatType.Normal:
                    {
                        // Realigns before scanning, because the 200 cap may have removed entries
                        // from the front since the last pass.
                        FollowLastSoundItem(Global.ZongHeChatList, lastSoundItem, ref temIndex);
                        // Starts at the shared index, so entries that already played are never
                        // visited again.
                        for (int i = Global.mAutoSoundChatIndex; i < Global.ZongHeChatList.Count; i++)
                        {
                            // An entry plays if it is the starting entry or it is still flagged as
                            // unheard.
                            if (i == temIndex || Global.ZongHeChatList[i].isNewSound)
                            {
                                // The index moves past the entry and its flag is cleared before
                                // the wait, so a restarted loop does not replay it.
                                Global.mAutoSoundChatIndex = i + 1;
                                Global.ZongHeChatList[i].isNewSound = false;
                                lastSoundItem = Global.ZongHeChatList[i];
                                // Both row views are told which sound key is playing, so they can
                                // mark that entry.
                                MsgDispatch.SendMsg("ChatItemData_SetPlaySoundItem", Global.ZongHeChatList[i].soundKey);
                                MsgDispatch.SendMsg("ChatText_SetPlaySoundItem", Global.ZongHeChatList[i].soundKey);
                                Dictionary<string, object> cmd = new Dictionary<string, object>();
                                cmd["sounekey"] = Global.ZongHeChatList[i].soundKey;
                                cmd["time"] = Global.ZongHeChatList[i].soundTime;
                                // The key is spelled "sounekey" and the receiver of
                                // GetSoundMsg_Key must read that exact key.
                                MsgDispatch.SendMsg("GetSoundMsg_Key", cmd);
                                // The volume is lowered at once, and a restore is scheduled one
                                // second after the clip's length.
                                DownBgSound();
                                UpBgSound(Global.ZongHeChatList[i].soundTime + 1f);
                                // The loop waits the same clip length plus 1 s, so clips never
                                // overlap; a 4 s clip waits 5 s.
                                yield return new WaitForSecondsRealtime(Global.ZongHeChatList[i].soundTime + 1f);
                            }
                        }
                    }
                    break;
                case NewChatType.WORLD:
                    {
                        FollowLastSoundItem(Global.ShiJieChatList, lastSoundItem, ref temIndex);
                        for(int i = Global.mAutoSoundChatIndex; i < Global.ShiJieChatList.Count;i++)
                        {
                            if(i == temIndex || Global.ShiJieChatList[i].isNewSound)
                            {
                                Global.mAutoSoundChatIndex = i + 1;
                                Global.ShiJieChatList[i].isNewSound = false;
                                lastSoundItem = Global.ShiJieChatList[i];
                                MsgDispatch.SendMsg("ChatItemData_SetPlaySoundItem", Global.ShiJieChatList[i].soundKey);
                                MsgDispatch.SendMsg("ChatText_SetPlaySoundItem", Global.ShiJieChatList[i].soundKey);
                                Dictionary<string, object> cmd = new Dictionary<string, object>();
                                cmd["sounekey"] = Global.ShiJieChatList[i].soundKey;
                                cmd["time"] = Global.ShiJieChatList[i].soundTime;
                                MsgDispatch.SendMsg("GetSoundMsg_Key", cmd);
                                DownBgSound();
                                UpBgSound(Global.ShiJieChatList[i].soundTime + 1f);
                                yield return new WaitForSecondsRealtime(Global.ShiJieChatList[i].soundTime + 1f);
                            }
                        }          
                    }
                    break;
                case NewChatType.GUILD:
                    {
                        FollowLastSoundItem(Global.GongHuiChatList, lastSoundItem, ref temIndex);
                        for (int i = Global.mAutoSoundChatIndex; i < Global.GongHuiChatList.Count; i++)
                        {
                            if(i == temIndex || Global.GongHuiChatList[i].isNewSound)
                            {
                                Global.mAutoSoundChatIndex = i + 1;
                                Global.GongHuiChatList[i].isNewSound = false;
                                lastSoundItem = Global.GongHuiChatList[i];
                                MsgDispatch.SendMsg("ChatItemData_SetPlaySoundItem", Global.GongHuiChatList[i].soundKey);
                                MsgDispatch.SendMsg("ChatText_SetPlaySoundItem", Global.GongHuiChatList[i].soundKey);
                                Dictionary<string, object> cmd = new Dictionary<string, object>();
                                cmd["sounekey"] = Global.GongHuiChatList[i].soundKey;
                                cmd["time"] = Global.GongHuiChatList[i].soundTime;
                                MsgDispatch.SendMsg("GetSoundMsg_Key", cmd);
                                DownBgSound();
                                UpBgSound(Global.GongHuiChatList[i].soundTime + 1f);
                                yield return new WaitForSecondsRealtime(Global.GongHuiChatList[i].soundTime + 1f);
                            }
                        }
                    }
                    break;
                case NewChatType.TEAM:
                    {
                        FollowLastSoundItem(Global.DuiWuChatList, lastSoundItem, ref temIndex);
                        // In the team channel the scan starts at temIndex, not at the shared
                        // index, and plays only entries still flagged isNewSound.
                        for (int i = temIndex; i < Global.DuiWuChatList.Count; i++)
                        {
                            if(Global.DuiWuChatList[i].isNewSound)
                            {
                                Global.mAutoSoundChatIndex = i + 1;
                                Global.DuiWuChatList[i].isNewSound = false;
                                lastSoundItem = Global.DuiWuChatList[i];
                                MsgDispatch.SendMsg("ChatItemData_SetPlaySoundItem", Global.DuiWuChatList[i].soundKey);
                                MsgDispatch.SendMsg("ChatText_SetPlaySoundItem", Global.DuiWuChatList[i].soundKey);
                                Dictionary<string, object> cmd = new Dictionary<string, object>();
                                cmd["sounekey"] = Global.DuiWuChatList[i].soundKey;
                                cmd["time"] = Global.DuiWuChatList[i].soundTime;
                                MsgDispatch.SendMsg("GetSoundMsg_Key", cmd);
                                DownBgSound();
                                UpBgSound(Global.DuiWuChatList[i].soundTime + 1f);
                                yield return new WaitForSecondsRealtime(Global.DuiWuChatList[i].soundTime + 1f);
                            }
                        }
                    }
                    break;
                case NewChatType.FUJIN:
                    {
                        FollowLastSoundItem(Global.FuJinChatList, lastSoundItem, ref temIndex);
                        for (int i = Global.mAutoSoundChatIndex; i < Global.FuJinChatList.Count; i++)
                        {
                            if(i == temIndex || Global.FuJinChatList[i].isNewSound)
                            {
                                Global.mAutoSoundChatIndex = i + 1;
                                Global.FuJinChatList[i].isNewSound = false;
                                lastSoundItem = Global.FuJinChatList[i];
                                MsgDispatch.SendMsg("ChatItemData_SetPlaySoundItem", Global.FuJinChatList[i].soundKey);
                                MsgDispatch.SendMsg("ChatText_SetPlaySoundItem", Global.FuJinChatList[i].soundKey);
                                Dictionary<string, object> cmd = new Dictionary<string, object>();
                                cmd["sounekey"] = Global.FuJinChatList[i].soundKey;
                                cmd["time"] = Global.FuJinChatList[i].soundTime;
                                MsgDispatch.SendMsg("GetSoundMsg_Key", cmd);
                                DownBgSound();
                                UpBgSound(Global.FuJinChatList[i].soundTime + 1f);
                                yield return new WaitForSecondsRealtime(Global.FuJinChatList[i].soundTime + 1f);
                            }
                        }
                    }
                    break;
                case NewChatType.ZHUBO:
                    {
                        FollowLastSoundItem(Global.ZhuBoChatList, lastSoundItem, ref temIndex);
                        for (int i = Global.mAutoSoundChatIndex; i < Global.ZhuBoChatList.Count; i++)
                        {
                            if (i == temIndex || Global.ZhuBoChatList[i].isNewSound)
                            {
                                Global.mAutoSoundChatIndex = i + 1;
                                Global.ZhuBoChatList[i].isNewSound = false;
                                lastSoundItem = Global.ZhuBoChatList[i];
                                MsgDispatch.SendMsg("ChatItemData_SetPlaySoundItem", Global.ZhuBoChatList[i].soundKey);
                                MsgDispatch.SendMsg("ChatText_SetPlaySoundItem", Global.ZhuBoChatList[i].soundKey);
                                Dictionary<string, object> cmd = new Dictionary<string, object>();
                                cmd["sounekey"] = Global.ZhuBoChatList[i].soundKey;
                                cmd["time"] = Global.ZhuBoChatList[i].soundTime;
                                MsgDispatch.SendMsg("GetSoundMsg_Key", cmd);
                                DownBgSound();
                                UpBgSound(Global.ZhuBoChatList[i].soundTime + 1f);
                                yield return new WaitForSecondsRealtime(Global.ZhuBoChatList[i].soundTime + 1f);
                            }
                        }
                    }
                    break;
                case NewChatType.CountryAlly:
                    {
                        FollowLastSoundItem(Global.CountryAllyChatList, lastSoundItem, ref temIndex);
                        for (int i = Global.mAutoSoundChatIndex; i < Global.CountryAllyChatList.Count; i++)
                        {
                            if (i == temIndex || Global.CountryAllyChatList[i].isNewSound)
                            {
                                Global.mAutoSoundChatIndex = i + 1;
                                Global.CountryAllyChatList[i].isNewSound = false;
                                lastSoundItem = Global.CountryAllyChatList[i];
                                MsgDispatch.SendMsg("ChatItemData_SetPlaySoundItem", Global.CountryAllyChatList[i].soundKey);
                                MsgDispatch.SendMsg("ChatText_SetPlaySoundItem", Global.CountryAllyChatList[i].soundKey);
                                Dictionary<string, object> cmd = new Dictionary<string, object>();
                                cmd["sounekey"] = Global.CountryAllyChatList[i].soundKey;
                                cmd["time"] = Global.CountryAllyChatList[i].soundTime;
                                MsgDispatch.SendMsg("GetSoundMsg_Key", cmd);
                                DownBgSound();
                                UpBgSound(Global.CountryAllyChatList[i].soundTime + 1f);
                                yield return new WaitForSecondsRealtime(Global.CountryAllyChatList[i].soundTime + 1f);
                            }
                        }
                    }
                    break;
                case NewChatType.Country:
                    {
                        FollowLastSoundItem(Global.CountryChatList, lastSoundItem, ref temIndex);
                        for (int i = Global.mAutoSoundChatIndex; i < Global.CountryChatList.Count; i++)
                        {
                            if (i == temIndex || Global.CountryChatList[i].isNewSound)
                            {
                                Global.mAutoSoundChatIndex = i + 1;
                                Global.CountryChatList[i].isNewSound = false;
                                lastSoundItem = Global.CountryChatList[i];
                                MsgDispatch.SendMsg("ChatItemData_SetPlaySoundItem", Global.CountryChatList[i].soundKey);
                                MsgDispatch.SendMsg("ChatText_SetPlaySoundItem", Global.CountryChatList[i].soundKey);
                                Dictionary<string, object> cmd = new Dictionary<string, object>();
                                cmd["sounekey"] = Global.CountryChatList[i].soundKey;
                                cmd["time"] = Global.CountryChatList[i].soundTime;
                                MsgDispatch.SendMsg("GetSoundMsg_Key", cmd);
                                DownBgSound();
                                UpBgSound(Global.CountryChatList[i].soundTime + 1f);
                                yield return new WaitForSecondsRealtime(Global.CountryChatList[i].soundTime + 1f);
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            // Waits between passes, so new entries are picked up about once a second when nothing
            // is playing.
            yield return new WaitForSecondsRealtime(1f);
        }
    }

    #region 背景音量控制

    void UpBgSound(object param)
    {
        // A null param is ignored, so the restore timer is neither started nor changed.
        if (param == null)
        {
            return;
        }

        // An unboxing cast: the caller must pass a boxed float; soundTime + 1f from the auto-play
        // loop is one.
        mCurSoundTime = (float)param;

        // Restores are delayed by at least one second, so 0.4 becomes 1.
        if (mCurSoundTime < 1)
        {
            mCurSoundTime = 1;
        }
        // Stops the previous timer first, so the restore happens only after the latest clip.
        if (null != mUpSoundCor)
            Global.uiMsgReceive.StopCoroutine(mUpSoundCor);

        mUpSoundCor = Global.uiMsgReceive.StartCoroutine(LateUpBgSound());
    }

    IEnumerator LateUpBgSound()
    {
        // Real-time wait, so pausing or slowing game time does not delay the restore.
        yield return new WaitForSecondsRealtime(mCurSoundTime);
        // Restores the volume from the anchor system's music setting and turns mute back off.
        MsgDispatch.SendMsg(LocalMsgType.SET_SOUND_VOLUME, AnchorSystemViewData.IsGetPlayMusic());
        AnchorSystemViewData.SetMute(false);
    }

    /// <summary>
    /// Lowers the background audio for a voice clip: mute is set and the volume is forced to 0
    /// until LateUpBgSound or StopAutoPlaySoundChat restores it.
    /// </summary>
    private void DownBgSound(object param = null)
    {
        base.StopCoroutine("LateUpBgSound");
        AnchorSystemViewData.SetMute(true);
        MsgDispatch.SendMsg(LocalMsgType.SET_SOUND_VOLUME, 0);
    }


    #endregion

    public void ClearChatText()
    {
        // Only hides the rows; AddChatMessage later reuses hidden rows from the top.
        for (int i = 0; i < ChatTextList.Count; i++)
        {
            ChatTextList[i].gameObject.AFHide();
        }
    }

    /// <summary>
    /// 修改由于伤害飘窗提示组件层级引起的启动游戏界面聊天面板不正确显示
    /// </summary>
    private void SetTipPanelLayer()
    {
        // Moves the tip panel to the ForegroundTip layer; Start calls this before the tip loop
        // begins.
        UIManager.GetInstance().ChangeSpecificLayer(TipPanel, UIManager.UILayerType.ForegroundTip);
    }
}
