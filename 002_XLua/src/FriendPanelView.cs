/*
 * Drives a friend and private-chat panel built on NGUI: it lists contacts, shows the chat history
 * with the selected contact, and sends text, emoji, item links, positions and voice through
 * Global.mInterClient. Requestor sets the mode from the menu id ("1282" is the private-chat list,
 * "1296" is the friend, enemy and blacklist tabs), and Init then fills the private list, so
 * Requestor must run before Init for that list to appear. Contact rows are built by a coroutine,
 * and every refresh stops the running one before it starts a new one. Chat rows are drawn from the
 * per-role histories in Global.FriendChatDic. Server and UI events arrive through MsgDispatch
 * listeners that are added in Awake and removed in OnDestroy.
 */
using InterMsg;
using LogicLibrary;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// 好友聊天面板视图
/// </summary>
public class FriendPanelView : CustomBehavior
{
    /// <summary>
    /// 当前头像框状态
    /// </summary>
    public static string mFriendIcon = "";

    /// <summary>
    /// Reset to -1 in Start. It is static, so its value is shared by every instance of the panel
    /// and persists between openings. Here it is only read for a debug log in SendMsg.
    /// </summary>
    public static int selectType = -1;

    // 发送位置按钮
    public GameObject sendPos_go;
    
    // 表情面板左边界标记
    public UISprite leftPoint_spr;
    
    // 表情面板右边界标记
    public UISprite rightPoint_spr;
    
    // 表情面板上边界标记
    public UISprite upPoint_spr;
    
    // 表情面板下边界标记
    public UISprite downPoint_spr;
    
    // 最近使用过的表情的Grid控件组件引用
    public UIGrid zuiJinBiaoQing_grid;
    
    // 聊天内容容器的Transform组件
    public Transform chatParent_tf;
    
    // 好友按钮
    public GameObject haoYou_go;
    
    // 黑名单按钮
    public GameObject heiMingDan_go;
    
    // 好友申请按钮
    public GameObject reqFriend_go;

    // 好友列表滚动视图
    public UIScrollView itemList_sv;
    
    // 好友容器的Grid控件组件引用
    public UIGrid itemParent_grid;

    // 坐骑奴仆容器的Grid控件组件引用
    public UIGrid slaveParent_grid;
    
    // 没有坐骑奴仆的提示UI文本组件引用
    public UILabel noSlaveTitle_lbl;
    
    // 背包物品容器的Grid控件组件引用
    public UIGrid beiBaoParent_grid;
    
    // 表情容器的Grid控件组件引用
    public UIGrid baoQingParent_grid;
    
    // 好友名字文本
    public UILabel chatName_lbl;
    
    // 无信息提示框Transform组件
    public Transform none_tf;
    
    // 聊天内容滚动视图
    public UIScrollView chatList_sv;
    
    // 聊天提示图片
    public UISprite alert_spr;
    
    // 聊天提示文本
    public UILabel alert_lbl;

    // 添加好友按钮引用
    public GameObject addFriend_go;

    // 聊天列表容器滚动条引用
    public UIScrollBar chatListSvBar;
    
    // 背包物品滚动条
    public UIScrollBar wuPinScrollBar;

    // 表情背包面板
    public GameObject mSmilepanel;
    
    // 表情Item的Prefab引用
    public GameObject mBiaoQingItem;
    
    // 背包物品Item的Prefab引用
    public GameObject mBagItem;
    
    // 表情容器的GameObject引用
    public GameObject biaoQingPanelObj;
    
    // 背包物品背景GameObject引用
    public GameObject mBeiBaoBg;
    
    // 奴仆Item的Prefab引用
    public GameObject mSlaveItem;

    // 表情窗口选项卡选中状态UISprite集合
    public List<UISprite> Smile_Button_Effect;
    
    // 背包窗口选项卡选中状态UISprite集合
    public List<UISprite> Bag_Button_Effect;
    
    // 背包窗口选项卡包含文本的UILable集合
    public List<UILabel> Bag_Button_Lable;

    /// <summary>
    /// 背包物品列表
    /// </summary>
    private List<InterItem> InterItemList = new List<InterItem>();
    
    /// <summary>
    /// 背包总页数
    /// </summary>
    private int BagSumPage;
    
    /// <summary>
    /// 背包背景图当前页数
    /// </summary>
    private int mNowBagPage; 
    
    // 页签按钮文本
    public List<UILabel> Button_Label = new List<UILabel>(); 
    
    // 页签按钮图片
    public List<UISprite> Button_sprite = new List<UISprite>();
    
    // 键盘输入面板
    public GameObject mKeyboard_InputPanel;
    
    // 语音输入面板
    public GameObject mVoice_InputPanel;
    
    // 输入方式切换按钮图片
    public UISprite mLoge;
    
    // 表情容器背景UISprite控件
    public UISprite mSmilePanelBg;
    
    // 表情输入框边框UISprite控件
    public UISprite mBiaoqing_KuangCol;
    
    // 语音按钮碰撞盒
    public BoxCollider mSoundBtn;
    
    // 语音按钮文本
    public UILabel mSoundBtnLab;
    
    // 聊天背景GameObject
    public GameObject mChatBgItemBg;

    /// <summary>
    /// 背包背景创建协程
    /// </summary>
    private Coroutine mCreateBgCor;

    // 好友Item的Prefab引用
    public GameObject mFriendItem;
    
    // 好友申请红点
    public GameObject mReqFriendRP;
    
    // 添加好友面板Prefab
    public GameObject mAddFriendPanel;
    
    // 聊天消息Item的Prefab引用
    public GameObject mMsgItem;
    
    // 聊天输入框UIInput组件
    public UIInput mInput;
    
    // 左侧内部背景
    public UIWidget mLeftInnerBg;
    
    // 界面下方按钮
    public GameObject mButtons;

    /// <summary>
    /// 当前朋友Id
    /// </summary>
    public long nowFriendID;
    
    /// <summary>
    /// 当前页面
    /// </summary>
    private int mNowPage;
    
    /// <summary>
    /// 是否为键盘输入
    /// </summary>
    private bool isKeyboard_Input = true;
    
    /// <summary>
    /// 当前朋友名称
    /// </summary>
    private string nowFriendName;

    /// <summary>
    /// 好友列表
    /// </summary>
    [HideInInspector]
    public List<FriendItemView> mFriendItemList = new List<FriendItemView>();
    
    /// <summary>
    /// 好友角色id
    /// </summary>
    public List<long> mFriendRoleIdList = new List<long>();
    
    /// <summary>
    /// 私聊角色列表
    /// </summary>
    private List<Dictionary<object, object>> listPrivateRole = new List<Dictionary<object, object>>();

    /// <summary>
    /// 好友视图面板选中状态按钮图片名
    /// </summary>
    public string selectSprName = "btn_haoyou";
    /// <summary>
    /// 好友视图面板未选中状态按钮图片名
    /// </summary>
    public string selectUnSprName = "btn_heimingdan";

    /// <summary>
    /// 是否第一次聊天
    /// </summary>
    [HideInInspector]
    public bool isFristChat = true;
    
    /// <summary>
    /// 当前聊天位置Y轴数据
    /// </summary>
    [HideInInspector]
    public float nowChatPositionY;
    
    /// <summary>
    /// Contact dictionary handed to Init. GetResPrivate stores it in the main character's private
    /// list when the current target is neither listed there nor a friend.
    /// </summary>
    private Dictionary<object, object> RoleParam = new Dictionary<object, object>();
    
    /// <summary>
    /// 头像框背景
    /// </summary>
    public static int mFriendHeadBg;

    /// <summary>
    /// Values of the "title" entry in each friend dictionary. RefreshFriend filters the list by
    /// them, and ChangeInfo compares against them to decide whether a changed contact still belongs
    /// on the open tab.
    /// </summary>
    private const int FRIENDS = 100;//好友
    private const int ENEMY = 50;//仇人
    private const int BLACKLIST = 20;//黑名单

    /// <summary>
    /// Menu id stored by Requestor. "1282" selects the private-chat list mode and "1296" selects
    /// the tabbed friend mode. Several methods branch on it, so it must be set before Init or
    /// SendMsg.
    /// </summary>
    private string mType;
    /// <summary>
    /// State of the bag item attached to the message being typed, filled by GetBagOrZhanChongName.
    /// When SendMsg sends the text, it replaces the name with a link. mSelectItemPos is
    /// int.MaxValue when no item is attached, and SendMsg resets it to int.MaxValue after each
    /// send.
    /// </summary>
    private string mSelectItemName;
    private string mSelectItemId;
    private int mSelectItemQuality;
    private int mSelectItemPos = int.MaxValue;

    /// <summary>
    /// Same kind of state for an attached slave. When mSelectSlaveIndex is not int.MaxValue, it
    /// takes the place of the item position as the value SendMsg passes to PrivateChat.
    /// </summary>
    private string mSelectSlaveName;
    private string mSelectSlaveId;
    private int mSelectSlaveQuality;
    private int mSelectSlaveIndex = int.MaxValue;

    /// <summary>
    /// 当前选中的表情名
    /// </summary>
    public string selectBiaoQingName;
    
    /// <summary>
    /// 添加好友按钮
    /// </summary>
    private Transform addFriendButtonTrans;
    
    /// <summary>
    /// 创建好友Item协程
    /// </summary>
    private Coroutine createFriendItemCor;

    /// <summary>
    /// 无内容提示信息
    /// </summary>
    private GameObject None_go;
    
    /// <summary>
    /// 无内容提示数据
    /// </summary>
    private NotEnoughTipsData noneData;
    
    /// <summary>
    /// 最近常用表情PlayerPerfabs中的名称
    /// </summary>
    public const string recentlyUsedBiaoQing = "RU_BiaoQing";

    /// <summary>
    /// 按钮选中状态文字颜色
    /// </summary>
    [Tooltip("按钮选中状态文字名")]
    public Color btnSelectLabelColor;
    /// <summary>
    /// 按钮未选中状态文字颜色
    /// </summary>
    [Tooltip("按钮未选中状态文字名")]
    public Color btnUnselectLabelColor;

    [Tooltip("按钮选中状态图片名")]
    public string buttonSelectSprName = "btn_haoyou";

    [Tooltip("按钮未选中状态图片名")]
    public string buttonUnselectSprName = "btn_heimingdan";

    /// <summary>
    /// 好友列表滚动条位置面板X轴位置
    /// </summary>
    public const int itemListSv_X1 = 330;

    /// <summary>
    /// 好友列表滚动条位置面板Y轴位置
    /// </summary>
    public const int itemListSv_Y1 = 400;
    
    /// <summary>
    /// 好友列表滚动条真实位置面板X轴
    /// </summary>
    public const int itemParentGridPos_X1 = -1;
    
    /// <summary>
    /// 好友列表滚动条真实位置面板Y轴
    /// </summary>
    public const int itemParentGridPos_Y1 = 150;
    
    /// <summary>
    /// 私聊列表滚动条面板Y轴
    /// </summary>
    public const int itemListSv_Y2 = 505;
    /// <summary>
    /// Grid Y position used with the taller private-chat clip. GetResPrivate also uses this value,
    /// 200, as the maximum number of entries kept in each chat history list.
    /// </summary>
    public const int itemParentGridPos_Y2 = 200;
    
    /// <summary>
    /// 聊天滚动条容器是否正在自动移动当中
    /// </summary>
    private bool startAutoMove;
    
    /// <summary>
    /// 聊天滚动条容器自动移动的目标位置
    /// </summary>
    private float targetPos;

    /// <summary>
    /// 面板逻辑
    /// </summary>
    private FriendPanelLogic panelLogic;

    /// <summary>
    /// 是否正在录音
    /// </summary>
    private bool isRecording;

    /// <summary>
    /// 背包每页间距
    /// </summary>
    private float PageDistance = 1066f;

    /// <summary>
    /// Only the add-friend and send-position buttons are wired here. The other click handlers must
    /// be bound elsewhere, for example in the inspector.
    /// </summary>
    private void AddUIListeners()
    {
        UIEventListener.Get(addFriend_go).onClick = AddFriendClick;
        UIEventListener.Get(sendPos_go).onClick = SendPosClick;
    }

    /// <summary>
    /// Every listener added here has a matching removal in RemoveListeners, with the same key and
    /// delegate. If you add a listener, add its removal too, otherwise the dispatcher keeps calling
    /// into a destroyed panel.
    /// </summary>
    private void AddListeners()
    {
        MsgDispatch.AddListener((int)sharedmemory.GameMsg_S2C.MsgID1Enum.CHANGE_INFO, ChangeInfo);
        MsgDispatch.AddListener((int)sharedmemory.GameMsg_S2C.MsgID2Enum.DEL_FRIEND_SUCCESS, DeleteFriend);
        MsgDispatch.AddListener((int)sharedmemory.GameMsg_S2C.MsgID1Enum.RES_PRIVATE, GetResPrivate);
        MsgDispatch.AddListener("sendFriendMsg", AddMsg);//获取现有好友数据
        MsgDispatch.AddListener("FriendData_GetBiaoQingName", GetBiaoQingName);
        MsgDispatch.AddListener("FriendData_GetIconName", GetBagOrZhanChongName);
        MsgDispatch.AddListener("ChatBag_PageUp", PageUp);
        MsgDispatch.AddListener("ChatBag_PageDown", PageDown);
        MsgDispatch.AddListener("FriendData_RefreshRP", RefreshRP);
        MsgDispatch.AddListener(983, RefreshRP);
        MsgDispatch.AddListener("OverAutoMoveAnim", OverAutoMove);
    }

    /// <summary>
    /// Mirrors AddListeners entry for entry. It is called from OnDestroy.
    /// </summary>
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener((int)sharedmemory.GameMsg_S2C.MsgID1Enum.CHANGE_INFO, ChangeInfo);
        MsgDispatch.RemoveListener((int)sharedmemory.GameMsg_S2C.MsgID2Enum.DEL_FRIEND_SUCCESS, DeleteFriend);
        MsgDispatch.RemoveListener((int)sharedmemory.GameMsg_S2C.MsgID1Enum.RES_PRIVATE, GetResPrivate);
        MsgDispatch.RemoveListener("sendFriendMsg", AddMsg);//获取现有好友数据
        MsgDispatch.RemoveListener("FriendData_GetBiaoQingName", GetBiaoQingName);
        MsgDispatch.RemoveListener("FriendData_GetIconName", GetBagOrZhanChongName);
        MsgDispatch.RemoveListener("ChatBag_PageUp", PageUp);
        MsgDispatch.RemoveListener("ChatBag_PageDown", PageDown);
        MsgDispatch.RemoveListener("FriendData_RefreshRP", RefreshRP);
        MsgDispatch.RemoveListener(983, RefreshRP);
        MsgDispatch.RemoveListener("OverAutoMoveAnim", OverAutoMove);
    }

    #region Hotfix

    /// <summary>
    /// Clears any earlier private list and replaces RoleParam only when a parameter is given, so a
    /// null call keeps the previous role. The list is rebuilt only in "1282" mode, which means
    /// Requestor must already have set mType.
    /// </summary>
    public override void Init(object param)
    {
        listPrivateRole.Clear();

        if (param != null)
        {
            RoleParam = (Dictionary<object, object>)param;
        }
        if (mType == "1282")
        {
            GetPrivateRole(RoleParam);
        }
    }

    /// <summary>
    /// "1282" hides the bottom buttons and gives the list the taller clip region. "1296" shows the
    /// buttons, uses the standard clip and loads the FRIENDS tab at once. Any other id only updates
    /// mType.
    /// </summary>
    public override void Requestor(FullShieldWindowMsg menu)
    {
        mType = menu.menuUid;
        switch (mType)
        {
            case "1282":
                GameObjectExpand.AFHide(mButtons);
                SetLeftBg(0);
                break;
            case "1296":
                GameObjectExpand.AFShow(mButtons);
                SetLeftBg();
                RefreshFriend(FRIENDS);
                break;
        }
    }

    /// <summary>
    /// Index 1, the default, clips the list to 330 by 400 with the grid at (-1, 150). Any other
    /// index clips to 330 by 505 with the grid at (-1, 200). Only the height and the grid Y
    /// position change.
    /// </summary>
    private void SetLeftBg(int index = 1)
    {
        if (index == 1)
        {
            itemList_sv.transform.GetComponent<UIPanel>().SetRect(0f, 0f, itemListSv_X1, itemListSv_Y1);
            itemParent_grid.transform.localPosition = new Vector2(itemParentGridPos_X1, itemParentGridPos_Y1);
        }
        else
        {
            itemList_sv.transform.GetComponent<UIPanel>().SetRect(0f, 0f, itemListSv_X1, itemListSv_Y2);
            itemParent_grid.transform.localPosition = new Vector2(itemParentGridPos_X1, itemParentGridPos_Y2);
        }
    }

    /// <summary>
    /// A new role passed in is added first, if it is not already in the character's private list.
    /// Pending private entries that UIMsgReceive holds for the current character are merged in and
    /// then cleared, so they are merged only once. Finally every stored entry is added. When the
    /// passed role is already stored, each entry is inserted at the front instead of appended.
    /// CreateChatRole then sorts the list.
    /// </summary>
    private void GetPrivateRole(Dictionary<object, object> param = null)
    {
        if (param != null && param.Count != 0 && !Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(param["ullRoleID"]))
        {
            listPrivateRole.Add(param);
        }
        // The merge happens only when the pending data belongs to the role now logged in. Keys
        // that already exist are kept, and the pending entries do not overwrite them.
        if (UIMsgReceive.instance.mPlayerRoleId > 0 && Global.mInterClient.mMainCharacter.roleID == UIMsgReceive.instance.mPlayerRoleId)
        {
            foreach (var item in UIMsgReceive.instance.mListPrivate)
            {
                if (!Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(item.Key))
                {
                    Global.mInterClient.mMainCharacter.mListPrivate.Add(item.Key, item.Value);
                }
            }
            UIMsgReceive.instance.mPlayerRoleId = 0;
            UIMsgReceive.instance.mListPrivate.Clear();
        }

        foreach (Dictionary<object, object> Dirs in Global.mInterClient.mMainCharacter.mListPrivate.Values)
        {
            if (param != null && param.Count != 0 && Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(param["ullRoleID"]))
            {
                listPrivateRole.Insert(0, Dirs);
            }
            else
            {
                listPrivateRole.Add(Dirs);
            }
        }
        CreateChatRole();
    }

    /// <summary>
    /// Handles the server's echo of a message sent by this player. The message is filed under
    /// nowFriendID, not under the name carried in the packet, so the target chosen in the panel
    /// decides where it is stored.
    /// </summary>
    private void GetResPrivate(object param)
    {
        var dic = (Dictionary<object, object>) param;
        var msg = (string) dic["msg"];
        var roleName = (string) dic["targetname"];
        // Creates a private-list entry for a first-time target. A friend's stored dictionary is
        // used when there is one, otherwise RoleParam.
        if (!Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(nowFriendID))
        {
            if (!Global.mInterClient.mMainCharacter.mFriends.ContainsKey(nowFriendID))
            {
                Global.mInterClient.mMainCharacter.mListPrivate[nowFriendID] = RoleParam;
            }
            else
            {
                Global.mInterClient.mMainCharacter.mListPrivate[nowFriendID] =
                    Global.mInterClient.mMainCharacter.mFriends[nowFriendID];
            }
        }

        var param_ = new FriendChatParam();
        param_.msg = msg;
        // right = true marks the message as the local player's own.
        param_.right = true;
        // Voice messages carry "soundKey#<seconds>#<key>". For example, "hi soundKey#12#abc" is
        // cut from the marker and split into ["soundKey", "12", "abc"]. Since there are more than
        // 2 parts, soundTime becomes 12 and soundKey becomes "abc".
        if (msg.Contains("soundKey#"))
        {
            var soundParams = msg.Substring(msg.IndexOf("soundKey#")).Split('#');
            if (soundParams.Length > 2)
            {
                param_.isNewSound = true;
                param_.soundTime = AFUtil.ParseInt(soundParams[1]);
                param_.soundKey = soundParams[2];
            }
        }

        param_.job = DisplayMap.mTarget.mGhostJob.ToString();
        int countryId;
        // The country id is read only when the text itself contains "countryId" and the packet's
        // value parses as an int. Otherwise the field keeps its default.
        if (msg.Contains("countryId") && int.TryParse(dic["countryId"].ToString(), out countryId))
        {
            param_.countryId = countryId;
        }
        // The message goes into both histories. Each history list holds at most 200 entries: at
        // 200, the oldest entry (index 0) is removed before the new one is appended, so the count
        // stays at 200.
        if (Global.FriendChatDic.ContainsKey(nowFriendID))
        {
            if (Global.FriendChatDic[nowFriendID].Count >= itemParentGridPos_Y2)
            {
                Global.FriendChatDic[nowFriendID].RemoveAt(0);
            }
            Global.FriendChatDic[nowFriendID].Add(param_);
        }
        else
        {
            var list = new List<FriendChatParam>();
            list.Add(param_);
            Global.FriendChatDic.Add(nowFriendID, list);
        }

        if (Global.PrivateChatDic.ContainsKey(nowFriendID))
        {
            if (Global.PrivateChatDic[nowFriendID].Count >= itemParentGridPos_Y2)
            {
                Global.PrivateChatDic[nowFriendID].RemoveAt(0);
            }
            Global.PrivateChatDic[nowFriendID].Add(param_);
        }
        else
        {
            var list = new List<FriendChatParam>();
            list.Add(param_);
            Global.PrivateChatDic.Add(nowFriendID, list);
        }

        // Draws only the new row and then clears the input box. The earlier rows stay as they are.
        CreateChatItem(param_);
        mInput.value = "";
    }

    /// <summary>
    /// Adds one message row under chatParent_tf and lets the row lay itself out from the parameters
    /// and this panel.
    /// </summary>
    private void CreateChatItem(FriendChatParam param)
    {
        var msgWidget = Global.AddWidget<FriendChatItemData>(chatParent_tf, mMsgItem);
        msgWidget.GetData(param, this);
    }

    /// <summary>
    /// Selecting the contact that is already open does nothing, so its rows are not rebuilt.
    /// Otherwise the title is set, the scroll view is reset to a bottom pivot, the old rows are
    /// destroyed and the history is replayed.
    /// </summary>
    public void ShowNowFriendData(string name, long roleid)
    {
        GetPanelLogic().MyDebugLog("显示当前好友信息=="+roleid.ToString()+"=="+nowFriendID.ToString());
        if (nowFriendID == roleid)
        {
            return;
        }
        nowFriendName = name;
        nowFriendID = roleid;
        chatName_lbl.text = Global.GetTip("p_10159", StringHelper.GetShortName(name));
        chatList_sv.contentPivot = UIWidget.Pivot.Bottom;
        chatList_sv.ResetPosition();
        foreach (Transform child in chatParent_tf)
        {
            Destroy(child.gameObject);
        }
        // The coroutine is started by its string name so that this string-based StopCoroutine can
        // cancel an earlier replay. In Unity, a coroutine started with an IEnumerator cannot be
        // stopped by name.
        StopCoroutine("StartCreateChatItem");
        StartCoroutine("StartCreateChatItem");
    }

    IEnumerator StartCreateChatItem()
    {
        // Waits one frame. Destroy only takes effect at the end of the frame, so rows destroyed by
        // the caller are gone before the new rows are added.
        yield return null;
        isFristChat = true;
        chatParent_tf.localPosition = new Vector3(-252, -14, 0.0f);
        // The alert sprite is shown only when the history has messages. All stored messages are
        // then drawn in order, oldest first.
        if (Global.FriendChatDic.ContainsKey(nowFriendID))
        {
            if (Global.FriendChatDic[nowFriendID].Count > 0)
            {
                SetChatAlert();
                yield return null;
                ChangeMsgPostition();
            }
            foreach (FriendChatParam param_ in Global.FriendChatDic[nowFriendID])
            {
                CreateChatItem(param_);
            }
        }
    }

    private void SetChatAlert()
    {
        GameObjectExpand.AFShow(alert_spr.gameObject);
    }

    private void ChangeMsgPostition()
    {
    }

    /// <summary>
    /// 创建聊天角色
    /// </summary>
    private void CreateChatRole()
    {
        // Rebuilds the private-chat list. Old rows are destroyed and the views forgotten, so
        // CreateFriendItem instantiates every row afresh. The running creation coroutine is
        // stopped first so two coroutines never fill the grid at once.
        var _index = 0;
        NGUITools.DestroyChildren(itemParent_grid.transform);
        mFriendItemList.Clear();
        StartCoroutine(RePosition());
       StopItemCreate();
       
        int count = listPrivateRole.Count;
        for (_index = 0; _index < count; _index++)
        {
            Dictionary<object, object> Dirs = listPrivateRole[_index];
            if (Dirs.ContainsKey("ullRoleID"))
            {
                // For a role that is also a friend, the listed display fields are copied from the
                // friend record into the private entry, which keeps online state, level and
                // similar data current. The dictionaries are shared references, so the entries in
                // mListPrivate change as well.
                var tmpId = Convert.ToInt64(Dirs["ullRoleID"]);
                if (Global.mInterClient.mMainCharacter.mFriends.ContainsKey(tmpId))
                {
                    var Dir = Global.mInterClient.mMainCharacter.mFriends[tmpId] as Dictionary<object, object>;
                    if (Dir.ContainsKey("online_state")) { Dirs["online_state"] = Dir["online_state"]; }//上线状态
                    if (Dir.ContainsKey("gender")) { Dirs["gender"] = Dir["gender"]; }
                    if (Dir.ContainsKey("rebornlevel")) { Dirs["rebornlevel"] = Dir["rebornlevel"]; }
                    if (Dir.ContainsKey("comat_effectiveness")) { Dirs["comat_effectiveness"] = Dir["comat_effectiveness"]; }
                    if (Dir.ContainsKey("vip_time")) { Dirs["vip_time"] = Dir["vip_time"]; }
                    if (Dir.ContainsKey("friendliness")) { Dirs["friendliness"] = Dir["friendliness"]; }
                    if (Dir.ContainsKey("guildName")) { Dirs["guildName"] = Dir["guildName"]; }
                    if (Dir.ContainsKey("mapName")) { Dirs["mapName"] = Dir["mapName"]; }
                    if (Dir.ContainsKey("countryId")) { Dirs["countryId"] = Dir["countryId"]; }
                }
            }
            listPrivateRole[_index] = Dirs;
        }
        
        listPrivateRole.Sort(FriendSort);

        // Rows are added over several frames. The empty-state tip below is set at once from the
        // list count, and "F_D_11604" is the tip for an empty private list.
        createFriendItemCor = StartCoroutine(CreateFriendItem(listPrivateRole));

        if (listPrivateRole.Count == 0)
        {
            none_tf.gameObject.SetActive(true);
                   
            SetNoneTip("F_D_11604");
            return;
        }
        none_tf.gameObject.SetActive(false);
    }

    /// <summary>
    /// 实例化聊天角色
    /// </summary>
    private IEnumerator CreateFriendItem(List<Dictionary<object, object>> relationshipList)
    {
        // Builds rows for the given list. A row view that already exists at an index is shown
        // again and refilled; beyond that, new rows are instantiated. The grid is repositioned as
        // rows arrive.
        GetPanelLogic().MyDebugLog("实例化好友Item==好友/黑名单数量=="+relationshipList.Count.ToString());
     
        for (int i = 0; i < relationshipList.Count; i++)
        {
            if (i >= mFriendItemList.Count)
            {
                FriendItemView item_ = Global.AddWidget<FriendItemView>(itemParent_grid.transform, mFriendItem);
                mFriendItemList.Add(item_);
                item_.GetData(this, relationshipList[i], i, itemList_sv);
            }
            else
            {
                GameObjectExpand.AFShow(mFriendItemList[i].gameObject);
                mFriendItemList[i].GetData(this, relationshipList[i], i, itemList_sv);
            }
            StartCoroutine(RePosition());
            // Yields one frame after index 6, 12, 18 and so on. A list of 20 rows is therefore
            // built as 0 to 6, then 7 to 12, then 13 to 18, then 19 and 20.
            if (i != 0 && i % 6 == 0)
            {
                yield return null;
            }
        }

        // Once all rows exist, the empty-state holder is shown only for an empty list and the grid
        // gets a final layout pass.
        if (relationshipList.Count == 0)
        {
            none_tf.gameObject.SetActive(true);
        }
        else
        {
            none_tf.gameObject.SetActive(false);
        }
        
        itemParent_grid.Reposition();
    }
    
    /// <summary>
    /// 比较好友排序规则
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <returns></returns>
    private int FriendSort(Dictionary<object, object> left, Dictionary<object, object> right)
    {
        // Sorts contacts by the "online_state" integer, highest first, because right is compared
        // with left. When the states are equal or cannot be compared, entries with "isNew" set to
        // true come before the others. A key missing from either side leaves that step at 0.
        int resut = 0;
        if (left.ContainsKey("online_state") && right.ContainsKey("online_state"))
        {
            if (int.TryParse(left["online_state"].ToString(), out var left_int) &&
                int.TryParse(right["online_state"].ToString(), out var right_int))
            {
                resut = right_int.CompareTo(left_int);
            }
        }
        
        if(resut == 0 && left.ContainsKey("isNew") && right.ContainsKey("isNew"))
        {
            if (bool.TryParse(left["isNew"].ToString(), out var left_new) &&
                bool.TryParse(right["isNew"].ToString(), out var right_new))
            {
                resut = right_new.CompareTo(left_new);
            }
            
            if (resut == 0 && left.ContainsKey("level") && right.ContainsKey("level"))
            {
                if (bool.TryParse(left["level"].ToString(), out var left_level) &&
                    bool.TryParse(right["level"].ToString(), out var right_level))
                {
                    resut = right_level.CompareTo(left_level);
                }
                if(resut == 0 && left.ContainsKey("ullRoleID") && right.ContainsKey("ullRoleID"))
                {
                    if (bool.TryParse(left["ullRoleID"].ToString(), out var left_bool) &&
                        bool.TryParse(left["ullRoleID"].ToString(), out var right_bool))
                    {
                        resut = right_bool.CompareTo(left_bool);
                    }
                }
            }
        }
        return resut;
    }

    /// <summary>
    /// 刷新好友列表
    /// </summary>
    /// <param name="type"></param>
    private void RefreshFriend(int type)
    {
        // Builds one tab of the friend list. Only friends whose "title" equals type are kept, and
        // new contacts are inserted at the front before sorting.
        var tmpFriendList = new List<Dictionary<object, object>>();
        foreach (Transform item_ in itemParent_grid.transform)
        {
            Destroy(item_.gameObject);
        }
        
        StartCoroutine(RePosition());

        mFriendItemList.Clear();
        
        foreach (Dictionary<object, object> Dirs in Global.mInterClient.mMainCharacter.mFriends.Values)
        {
            // "title" must be stored as a boxed int. Unboxing it straight to int throws if it
            // holds any other type.
            var myTitle = (int)Dirs["title"];
            if (myTitle == type)
            {
                if (Dirs.ContainsKey("isNew") && (bool)Dirs["isNew"])
                {
                    tmpFriendList.Insert(0, Dirs);
                }
                else
                {
                    tmpFriendList.Add(Dirs);
                }
            }
        }
        
        // Stops any running build before the new one starts, so rows from two lists are never
        // mixed.
        StopItemCreate();
        tmpFriendList.Sort(FriendSort);
        createFriendItemCor = StartCoroutine(CreateFriendItem(tmpFriendList));
    }

    /// <summary>
    /// 关闭实例化的Item
    /// </summary>
    private void StopItemCreate()
    {
        // Clears the handle after stopping, so a later call does nothing instead of stopping an
        // already finished coroutine.
        if (createFriendItemCor != null)
        {
            StopCoroutine(createFriendItemCor);
            createFriendItemCor = null;
        }
    }

    /// <summary>
    /// Listeners are added in Awake, before Start and before any Requestor or Init call, so server
    /// events that arrive during setup are not lost.
    /// </summary>
    private void Awake()
    {
        AddListeners();
    }

    private void Start()
    {
        // selectType is static, so it is reset here each time a panel instance starts.
        selectType = -1;
        InitGuide();

        RefreshRP(null);
       
        // The empty-state tip is created under none_tf. If no tip object comes back, noneData
        // stays null and SetNoneTip does nothing.
        None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("NoChat_Tip"), none_tf, "");
        if (None_go != null)
        {
            noneData = None_go.GetComponent<NotEnoughTipsData>();
        }
        AddUIListeners();
    }

    private void OnDestroy()
    {
        // A recording still running when the panel closes is ended first, so the voice controller
        // is not left recording.
        if (isRecording == true)
        {
            MsgDispatch.SendMsg("EndSoundRecording");
        }

        MsgDispatch.SendMsg((int)sharedmemory.GameMsg_S2C.MsgID2Enum.ADD_FRIEND_OPEN_FRIEND_PANEL);
        
        RemoveListeners();
    }

    /// <summary>
    /// The FriendPanelLogic is looked up from ModelManager on first use and cached after that.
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
    /// Runs every frame. While the emoji and bag picker is open, a click whose ray hits a collider
    /// outside the rectangle marked by the four marker sprites closes the picker. A click that hits
    /// no collider leaves it open.
    /// </summary>
    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (mSmilepanel.activeSelf)
            {
                RaycastHit hit;
                Ray ray = CameraManager.NguiCamera.ScreenPointToRay(Input.mousePosition);//屏幕/UI摄像机 位置
                if (Physics.Raycast(ray, out hit))
                {
                    // Each marker is tested through its first world corner, which in NGUI is the
                    // bottom-left corner. The left and right markers bound X, and the down and up
                    // markers bound Y.
                    if (hit.point.x < leftPoint_spr.worldCorners[0].x || //"左点位置" 
                        hit.point.x > rightPoint_spr.worldCorners[0].x || //"右点位置"
                        hit.point.y < downPoint_spr.worldCorners[0].y || //"下点位置"
                        hit.point.y > upPoint_spr.worldCorners[0].y)//"上点位置"
                    {
                        GameObjectExpand.AFHide( mSmilepanel);
                    }
                }
            }
        }
 
        // Advances the smoothed chat scroll every frame, whether or not the picker is open.
        ChatListScrollViewAutoMoveAnim();
    }

    /// <summary>
    /// 发送信息
    /// </summary>
    public void SendMsg()
    {
        // Sending is refused when no contact is selected, when the blacklist tab (page 2) is open
        // in friend mode, or when the input is empty. Each case shows its own tip and returns
        // before the input is cleared.
        if (nowFriendID == 0)
        {
            Global.Alert(Global.GetTip("F_D_11607"));
            return;
        }
        if (mType == "1296" && mNowPage == 2)
        {
            Global.Alert(Global.GetTip("F_D_11608"));
            return;
        }
        if (mInput.value == null || mInput.value == "")
        {
            Global.Alert(Global.GetTip("F_D_11609"));
            return;
        }

        Global.ChannelSendMsgCondition((int) sharedmemory.PUNCHLINE_TYPE.PUNCHLINE_PHRIVATE);

        var msg = mInput.value;
        mInput.value = "";

        // An attached item name in the text is replaced at its first occurrence with a link. For
        // example, "look [Sword]" becomes "look " plus "[url=event:local_goodsTips_<id>_%d]", the
        // quality colour tag, "[Sword][-][/url]". "[-]" closes the colour tag.
        if (!string.IsNullOrEmpty(mSelectItemName) && msg.Contains(mSelectItemName))
        {
            var index = msg.IndexOf(mSelectItemName);
            msg = msg.Remove(index, mSelectItemName.Length);
            var color = ColorFormatHelper.GetHexColorByQuality(mSelectItemQuality);
            var item = "[url=event:local_goodsTips_" + mSelectItemId + "_%d]" + color + mSelectItemName + "[-][/url]";
            msg = msg.Insert(index, item);
        }

        if (!string.IsNullOrEmpty(mSelectSlaveName) && msg.Contains(mSelectSlaveName))
        {
            var index = msg.IndexOf(mSelectSlaveName);
            msg = msg.Remove(index, mSelectSlaveName.Length);
            var color = ColorFormatHelper.GetHexColorByQuality(mSelectSlaveQuality);
            var item = "[url=event:local_goodsTips_" + mSelectSlaveId + "_%d]" + color + mSelectSlaveName + "[-][/url]";
            msg = msg.Insert(index, item);
        }

        // The bag position is sent by default, and a selected slave index takes its place. After
        // the send both go back to int.MaxValue, the value that means nothing is attached.
        int pos = mSelectItemPos;
        if (mSelectSlaveIndex != int.MaxValue)
        {
            pos = mSelectSlaveIndex;
        }
        
        LoggerHelper.Debug("社交消息==Pos-->" + pos);
        GameHttpReportedManager._instance.ChatLog ("5", msg,
            this.nowFriendID.ToString (), this.nowFriendName);
        Global.mInterClient.PrivateChat(nowFriendID, msg, pos);
       
        mSelectItemPos = int.MaxValue;
        mSelectSlaveIndex = int.MaxValue;
        
        // Updates the recently used emoji list saved in PlayerPrefs under "RU_BiaoQing" as
        // '|'-separated names. The emoji just sent go first, without repeats, followed by the
        // older names that were not just sent. The result is cut to seven names.
        if (!string.IsNullOrEmpty(selectBiaoQingName))
        {
            GetPanelLogic().MyDebugLog("表情数据=="+selectBiaoQingName+"==="+selectType.ToString());
            var deleteTempList = PlayerPrefs.GetString(recentlyUsedBiaoQing);
            var list = "";
            var newList = deleteTempList;
            var nowSelectBiaoQingName = selectBiaoQingName;
            var nowSelectBiaoQingNameList = new List<string>();
            nowSelectBiaoQingNameList.Add(nowSelectBiaoQingName);
            // Removes repeats from the selection while keeping the order. For example, "3|5|3"
            // becomes "3|5" with the list [3, 5].
            if (selectBiaoQingName.Contains("|"))
            {
                nowSelectBiaoQingName = "";
                nowSelectBiaoQingNameList = new List<string>();
                var array = selectBiaoQingName.Split(new char[] { '|' });
                for (int i = 0; i < array.Length; i++)
                {
                    if (i == 0)
                    {
                        nowSelectBiaoQingName = nowSelectBiaoQingName + array[i];
                        nowSelectBiaoQingNameList.Add(array[i]);
                    }
                    else
                    {
                        if (!nowSelectBiaoQingNameList.Contains(array[i]))
                        {
                            nowSelectBiaoQingName = nowSelectBiaoQingName + "|" + array[i];
                            nowSelectBiaoQingNameList.Add(array[i]);
                        }
                    }
                }
            }
            if (!String.IsNullOrEmpty(deleteTempList))
            {
                // The older names are also taken without repeats, and any that were just sent are
                // left out. For example, a stored "5|7|9" with "3|5" just sent gives "7|9", so the
                // saved value becomes "3|5|7|9".
                if (deleteTempList.Contains("|"))
                {
                    var targetList = new List<string>();
                    var array = deleteTempList.Split(new char[] { '|' });
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (!targetList.Contains(array[i]))
                        {
                            targetList.Add(array[i]);
                        }
                    }
                    
                    newList = "";
                    for (int i = 0; i < targetList.Count; i++)
                    {
                        if (!nowSelectBiaoQingNameList.Contains(targetList[i]))
                        {
                            if (string.IsNullOrEmpty(newList))
                            {
                                newList = newList + targetList[i];
                            }
                            else
                            {
                                newList = newList + "|" + targetList[i];
                            }
                        }
                    }
                }
                else
                {
                    if (!nowSelectBiaoQingNameList.Contains(deleteTempList))
                    {
                        newList = deleteTempList;
                    }
                }
            }
            
            if (string.IsNullOrEmpty(newList))
            {
                PlayerPrefs.SetString(recentlyUsedBiaoQing, nowSelectBiaoQingName);
                list = nowSelectBiaoQingName;
            }
            else
            {
                PlayerPrefs.SetString(recentlyUsedBiaoQing, nowSelectBiaoQingName + "|" + newList);
                list = nowSelectBiaoQingName + "|" + newList;
            }
            
            // Keeps the first seven names only. For example, "1|2|3|4|5|6|7|8" is saved as
            // "1|2|3|4|5|6|7". A single name needs no trimming.
            if (list.Contains("|"))
            {
                var array = list.Split(new char[] { '|' });
                var newArray = "";
                var index = 0;
                for (int i = 0; i < array.Length; i++)
                {
                     if(string.IsNullOrEmpty(newArray))
                     {
                         newArray = array[i];
                     }
                     else
                     {
                         newArray = newArray + "|" + array[i];
                     }
                     index++;
                     if (index >=7)
                     {
                         break;
                     }
                }
                GetPanelLogic().MyDebugLog("表情数据==保存=="+newArray);
                PlayerPrefs.SetString(recentlyUsedBiaoQing, newArray);
            }
            // The grid of recent emoji is rebuilt from the saved value, and the selection is
            // cleared so the next message starts fresh.
            CreatRecentlyUsedBiaoQing();
            selectBiaoQingName = "";
        }
    }

    /// <summary>
    /// 发送GPS信息
    /// </summary>
    private void SendGPS()
    {
        // Applies the same checks as SendMsg, then sends the player's map and position as a
        // clickable goto link.
        if (nowFriendID == 0)
        {
            Global.Alert(Global.GetTip("F_D_11607"));
            return;
        }
        if (mType == "1296" && mNowPage == 2)
        {
            Global.Alert(Global.GetTip("F_D_11608"));
            return;
        }
        var CountryName = "";
        var Mapinfo = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
        if (Mapinfo != null)
        {
            var country = JsonDB.Get_country_baseDB(Mapinfo._county);
            if (country != null)
            {
                CountryName = country._name;
            }
        }

        var b = "";
        if (!string.IsNullOrEmpty(CountryName))
        {
            b = "-";
        }

        // The link carries the map id and the raw X and Z coordinates. The visible text shows
        // "country-map【x.z】" with the coordinates cut to integers. The dash appears only when a
        // country name was found.
        var msg = "[url=event:local_goto_" + Global.mInterClient.mMap.mMap_ID + "_" + DisplayMap.mTarget.GetTransformX() + "_" + DisplayMap.mTarget.GetTransformZ() + "_" + 1 + "_" + 103 + "]" + "[06a611] " + CountryName + b + Global.mInterClient.mMap.mName + "【" + (int)DisplayMap.mTarget.GetTransformX() + "." + (int)DisplayMap.mTarget.GetTransformZ() + "】" + "[-][/url]";

        // The position is sent only where the current map allows it; elsewhere a tip is shown
        // instead.
        if (Global.CurrentMapChatTypeIsCanSendPos(FRIENDS))
        {
            GameHttpReportedManager._instance.ChatLog ("5",
                msg, this.nowFriendID.ToString (), this.nowFriendName);
            Global.mInterClient.PrivateChat(nowFriendID, msg, int.MaxValue);
        }
        else
        {
            Global.Alert(Global.GetTip("Social_SendPosTip"));
        }
    }

    /// <summary>
    /// 语音录制超时自动结束
    /// </summary>
    /// <returns></returns>
    IEnumerator autoStopRecording()
    {
        // Started by SoundRecording with the cached WaitForSeconds_30 delay. If the recording is
        // still running when the delay ends, it is ended here.
        yield return WaitForSecondsCache.WaitForSeconds_30;

        if (isRecording == true)
        {
            LoggerHelper.Debug("autoStopRecording------->2");
            EndSoundRecording();
        }
    }

    /// <summary>
    /// 开始录制语音
    /// </summary>
    public void SoundRecording()
    {
        // Recording is blocked on the blacklist tab and when no contact is selected, in that
        // order.
        if (mType == "1296" && mNowPage == 2)
        {
            Global.Alert(Global.GetTip("F_D_11608"));
            return;
        }

        if (nowFriendID == 0)
        {
            Global.Alert(Global.GetTip("F_D_11607"));
            return;
        }

        Global.ChannelSendMsgCondition((int) sharedmemory.PUNCHLINE_TYPE.PUNCHLINE_PHRIVATE);

        mSoundBtnLab.text = Global.GetTip("F_D_11610");
        mVoice_InputPanel.GetComponent<UISprite>().spriteName = "img_jsrnr_di";
        // The collider is doubled while recording, so a 100 by 60 box becomes 200 by 120, which
        // gives the press more room. EndSoundRecording and DragOut fit it back to the widget.
        mSoundBtn.size = mSoundBtn.size * 2;
        isRecording = true;
        // The voice controller receives the target's id and name through these keys.
        var data = new Dictionary<string, object>();
        data.Add("type", "7");
        data.Add("roleid", nowFriendID);
        data.Add("rolename", nowFriendName);
        data.Add("posIndex", 2);
        
        MsgDispatch.SendMsg("SoundRecording",data);
        // Restarts the auto-stop timer by name, so each new recording gets the full delay.
        StopCoroutine("autoStopRecording");
        StartCoroutine("autoStopRecording");
    }

    /// <summary>
    /// 语音发送完毕
    /// </summary>
    public void EndSoundRecording()
    {
        // Cancels the auto-stop timer first. The "EndSoundRecording" message is sent only when a
        // recording was marked active, so repeated calls send it only once.
        StopCoroutine("autoStopRecording");
        if (mType == "1296" && mNowPage == 2)
        {
            return;
        }
        if (nowFriendID == 0)
        {
            return;
        }

        mSoundBtnLab.text = Global.GetTip("F_at_speed_talk");
        mVoice_InputPanel.GetComponent<UISprite>().spriteName = "img_jsrnr_di";
        BoxColliderExpand.AFAdjustToMatchNGUIWidget(mSoundBtn);
        if (isRecording == true)
        {
            isRecording = false;
            MsgDispatch.SendMsg("EndSoundRecording");
        }
    }

    /// <summary>
    /// Fits the collider back to the widget and tells the voice controller that the press has left
    /// the button.
    /// </summary>
    public void DragOut()
    {
        BoxColliderExpand.AFAdjustToMatchNGUIWidget(mSoundBtn);
        MsgDispatch.SendMsg("VoiceController_DragOut");
        
    }

   
    /// <summary>
    /// Appends an emoji code such as "#12$" to the input. When the input already contains five or
    /// more codes of the form "#" plus 1 to 4 digits plus "$", the emoji is refused and a tip is
    /// shown.
    /// </summary>
    private void GetBiaoQingName(object param)
    {
        MatchCollection matches = new Regex("#\\d{1,4}\\$").Matches(mInput.value);
        if (matches != null && matches.Count >= 5)
        {
            Global.Alert(Global.GetTip("ALERT_CHAT_EMOJI_NUM_LIMITED"));
            return;
        }
        var name = param.ToString();
        mInput.value += name;
        GetPanelLogic().MyDebugLog("表情数据==表情名称=="+ name);
        // The '#' and '$' are removed before storing, so "#12$" is stored as "12". Several picks
        // are joined with '|', for example "12|7", which SendMsg later turns into the recent-emoji
        // list.
        if (string.IsNullOrEmpty(selectBiaoQingName))
        {
            selectBiaoQingName = name.Substring(1, name.Length - 2);
        }
        else
        {
            selectBiaoQingName = selectBiaoQingName + "|" + name.Substring(1, name.Length - 2);
        }
    }
    
    /// <summary>
    /// The list entries are read as: [0] the kind (0 for a bag item, 1 for a slave), [1] the name
    /// put into the tip text, [2] the id, [3] the quality, and [4] the bag position or slave index.
    /// </summary>
    public void GetBagOrZhanChongName(object param)
    {
        var list = (List<object>) param;
        if (list.Count < 4)
        {
            return;
        }

        if (AFUtil.ParseInt(list[0].ToString()) == 0)
        {
            // Only one item of each kind can be attached. The text of the previous pick is removed
            // from the input before the new one is appended.
            if (!string.IsNullOrEmpty(mSelectItemName) && mInput.value.Contains(mSelectItemName))
            {
                mInput.value = mInput.value.Replace(mSelectItemName, "");
            }
            mSelectItemName = Global.GetTip("FriendPanel_SendItemTip", list[1]);
            mSelectItemId = list[2].ToString();
            mSelectItemQuality = AFUtil.ParseInt(list[3].ToString());
            mSelectItemPos = AFUtil.ParseInt(list[4].ToString());
            mInput.value += mSelectItemName;
        }
        else if (1 == AFUtil.ParseInt(list[0].ToString()))
        {
            if (!string.IsNullOrEmpty(mSelectSlaveName) && mInput.value.Contains(mSelectSlaveName))
            {
                mInput.value = mInput.value.Replace(mSelectSlaveName, "");
            }
            mSelectSlaveName = Global.GetTip("FriendPanel_SendItemTip", list[1]);
            mSelectSlaveId = list[2].ToString();
            mSelectSlaveQuality = AFUtil.ParseInt(list[3].ToString());
            mSelectSlaveIndex = AFUtil.ParseInt(list[4].ToString());
            mInput.value += mSelectSlaveName;
        }
    }

    /// <summary>
    /// 开关表情背包容器
    /// </summary>
    public void OpenSmilePanel()
    {
        // Closes the picker if it is open. Otherwise it fills the emoji tab and shows the picker
        // 0.05 seconds later through Invoke.
        if (mSmilepanel.activeSelf)
        {
            GameObjectExpand.AFHide( mSmilepanel);
        }
        else
        {
            ChangeSmalieType("0");//开启表情
            //延时显示表情面板
            Invoke("DelayShowSmilePanel", 0.05f);
        }
    }

    /// <summary>
    /// Called by name from Invoke, so the method name must stay exactly as it is.
    /// </summary>
    private void DelayShowSmilePanel()
    {
        GameObjectExpand.AFShow( mSmilepanel);
    }

    /// <summary>
    /// 改变表情类型
    /// </summary>
    /// <param name="type"></param>
    public void ChangeSmalieType(string type)
    {
        // "0" shows the emoji tab and builds it on first use. "1" shows the bag tab from page 0
        // with all items. "2" opens another system panel. "3" only shows a "not open yet" tip.
        // Only "0" and "1" change the tab highlight.
        switch (type)
        {
            case "0":
                //卸载背包
                GameObjectExpand.AFHide( beiBaoParent_grid.gameObject);
                GameObjectExpand.AFHide( slaveParent_grid.gameObject);
                GameObjectExpand.AFHide( mBeiBaoBg);
                GameObjectExpand.AFHide( noSlaveTitle_lbl.gameObject);

                //加载表情
                GameObjectExpand.AFShow( biaoQingPanelObj);
                GameObjectExpand.AFShow( baoQingParent_grid.gameObject);
                CreateBiaoQingItem();//创建表情

                ChangeSmalieTypeButtonEffect(AFUtil.ParseInt(type));
                break;
            case "1":
                GameObjectExpand.AFHide( biaoQingPanelObj);
                GameObjectExpand.AFHide( baoQingParent_grid.gameObject);
                GameObjectExpand.AFHide( slaveParent_grid.gameObject);
                GameObjectExpand.AFHide( noSlaveTitle_lbl.gameObject);

                GameObjectExpand.AFShow( beiBaoParent_grid.gameObject);
                GameObjectExpand.AFShow( mBeiBaoBg);
                mNowBagPage = 0;
                ChangeBagItemType("0");//开启背包
                ChangeSmalieTypeButtonEffect(AFUtil.ParseInt(type));
                break;
            case "2":
                SystemOpenUtil.OpenPanel((int) OpenFunctionNewKeys.DESTINY);
                break;
            case "3":
                Global.Alert(Global.GetTip("Function_OpenTip"));
                if (Global.mInterClient != null)
                {
                    GetPanelLogic().MyDebugLog("组队");
                }
                return;
        }
    }

    /// <summary>
    /// Highlights the tab whose index equals buttonType and hides the highlight on every other tab.
    /// </summary>
    private void ChangeSmalieTypeButtonEffect(int buttonType)
    {
        for (int i = 0; i < Smile_Button_Effect.Count; i++)
        {
            if (i == buttonType)
            {
                GameObjectExpand.AFShow( Smile_Button_Effect[i].gameObject);
            }
            else
            {
                GameObjectExpand.AFHide( Smile_Button_Effect[i].gameObject);
            }
        }
    }

    /// <summary>
    /// 改变背包物品类型
    /// </summary>
    /// <param name="type"></param>
    public void ChangeBagItemType(string type)
    {
        // "0" lists all items, "1" equipment, "2" gems and "3" everything else. The tab highlight
        // is updated for any value, including values that match no case.
        switch (type)
        {
            case "0":
                GetPanelLogic().MyDebugLog("切换背包物品类型==全部");
                CreateBag(0);
                break;
            case "1":
                GetPanelLogic().MyDebugLog("切换背包物品类型==装备");
                CreateBag(1);
                break;
            case "2":
                GetPanelLogic().MyDebugLog("切换背包物品类型==宝石");
                CreateBag(2);
                break;
            case "3":
                GetPanelLogic().MyDebugLog("切换背包物品类型==其他");
                CreateBag(3);
                break;
        }

        ChangeBagTypeButtonEffect(AFUtil.ParseInt(type));
        StartCoroutine(ResetWuPinScrollBarValue());
    }

    /// <summary>
    /// Waits 0.2 seconds so the rebuilt grid has its size, then moves the bag scroll bar back to
    /// the start.
    /// </summary>
    IEnumerator ResetWuPinScrollBarValue()
    {
        yield return new WaitForSeconds(0.2f);
        wuPinScrollBar.value = 0.0f;
    }

    /// <summary>
    /// Same highlighting rule as ChangeSmalieTypeButtonEffect, applied to the bag tabs.
    /// </summary>
    private void ChangeBagTypeButtonEffect(int buttonType)
    {
        for (int i = 0; i < Bag_Button_Effect.Count; i++)
        {
            if (i == buttonType)
            {
                GameObjectExpand.AFShow( Bag_Button_Effect[i].gameObject);
            }
            else
            {
                GameObjectExpand.AFHide( Bag_Button_Effect[i].gameObject);
            }
        }
    }

    /// <summary>
    /// 创造表情bg并初始化
    /// </summary>
    private void CreateBiaoQingItem()
    {
        // The 48 emoji are created only once. Later calls only lay the grid out again.
        if (baoQingParent_grid.transform.childCount > 0)
        {
            baoQingParent_grid.Reposition();
            return;
        }
        for (int i = 0; i < 48; i++)
        {
            var item_ = GameObject.Instantiate(mBiaoQingItem) as GameObject;
            item_.transform.parent = baoQingParent_grid.transform;
            item_.transform.localPosition = Vector3.zero;
            item_.transform.localScale = Vector3.one;
            var itemData = item_.GetComponent<ChatBiaoQingItemData>();
            item_.transform.GetComponentInChildren<UIDragScrollView>().scrollView = baoQingParent_grid.transform.parent.GetComponent<UIScrollView>();

            // Sprite names run from "1" to "48", and each code becomes "#n$", for example "#7$".
            // That form matches the limit pattern and the trimming in GetBiaoQingName.
            itemData.mBiaoQing.spriteName = (i + 1).ToString();
            itemData.IDName = "#" + (i + 1) + "$";
            itemData.InitType(2);
        }
        baoQingParent_grid.Reposition();
        CreatRecentlyUsedBiaoQing();
    }

    IEnumerator BiaoQingReposition()
    {
        yield return null;
        baoQingParent_grid.Reposition();
    }

    /// <summary>
    /// 创建最近使用过的表情
    /// </summary>
    private void CreatRecentlyUsedBiaoQing()
    {
        // Rebuilds the recent-emoji row from the saved '|'-separated names.
        var nameListStr = PlayerPrefs.GetString(recentlyUsedBiaoQing);
        string[] nameList;

        if (nameListStr.Contains("|"))
        {
            nameList = nameListStr.Split(new char[] {'|'});
        }
        else
        {
            nameList = new string[7];
            nameList[0] = nameListStr;
        }

        // Children are collected first and destroyed afterwards, so the loop does not walk the
        // transform's children while removing them.
        var newList = new List<GameObject>();
        for (int i = 0; i < zuiJinBiaoQing_grid.transform.childCount; i++)
        {
            var tr = zuiJinBiaoQing_grid.transform.GetChild(i);
            var item = tr.gameObject;
            newList.Add(item);
        }
        
        for (int i = 0; i < newList.Count; i++)
        {
            GameObject.Destroy(newList[i]);
        }
        for (int i = 0; i < nameList.Length; i++)
        {
            var item_ = GameObject.Instantiate(mBiaoQingItem) as GameObject;
            item_.transform.SetParent(zuiJinBiaoQing_grid.transform,false);
            var itemData = item_.GetComponent<ChatBiaoQingItemData>();

            var itemName = nameList[i];
            itemData.mBiaoQing.spriteName = itemName;
            itemData.IDName = "#" + itemName + "$";
            GetPanelLogic().MyDebugLog("表情图标名称=="+itemData.IDName);
            itemData.InitType(2);
        }

        // Asks the grid to lay itself out on its next update, after the new children are in place.
        zuiJinBiaoQing_grid.repositionNow = true;

    }

    /// <summary>
    /// 创建背包背景
    /// </summary>
    /// <param name="wuPinType">物品类型</param>
    private void CreateBag(int wuPinType = 0)
    {
        // Rebuilds the filtered list from a fresh copy of the bag. Items that are neither
        // equipment nor gems go to the "other" tab, so every item appears in exactly one of tabs 1
        // to 3.
        InterItemList.Clear();
        InterItemList.AddRange(Global.mInterClient.BagItemDic.Values);

        var NewInterItemList = new List<InterItem>();
        if (wuPinType == 0)
        {
            NewInterItemList = InterItemList;
        }
        else if (wuPinType == 1)
        {
            for (int i = 0; i < InterItemList.Count; i++)
            {
                var item_ = InterItemList[i];
                if (InterItemDef.IsEquip(item_.mTypeID))
                {
                    NewInterItemList.Add(item_);
                }
            }
        }
        else if (wuPinType == 2)
        {
            for (int i = 0; i < InterItemList.Count; i++)
            {
                var item_ = InterItemList[i];
                if (InterItemDef.IsGemStone(item_.mTypeID))
                {
                    NewInterItemList.Add(item_);
                }
            }
        }
        else
        {
            for (int i = 0; i < InterItemList.Count; i++)
            {
                var item_ = InterItemList[i];
                var isOne = InterItemDef.IsEquip(item_.mTypeID);
                var isTwo = InterItemDef.IsGemStone(item_.mTypeID);
                if (isOne == false && isTwo == false)
                {
                    NewInterItemList.Add(item_);
                }
            }
        }
        InterItemList = NewInterItemList;

        BagSumPage = InterItemList.Count / 24;
        if (InterItemList.Count % 20 > 0)
        {
            BagSumPage++;
        }

        // Clears the old item views before the new ones are built.
        deleteBagItem();
        CreateBagItem(0, wuPinType);
    }

    /// <summary>
    /// 创造背包Item
    /// </summary>
    private void CreateBagItem(int page, int wuPinType = 0)
    {
        // Only items whose type id has an entry in InterClient.mItemDesp2 get a view; the rest are
        // skipped. Each view holds the name, id, quality and bag position that
        // GetBagOrZhanChongName later receives.
        var uiscrollii = beiBaoParent_grid.transform.parent.GetComponent<UIScrollView>();
        var bag_item = new List<GameObject>();
        for (int i = 0; i < InterItemList.Count; i++)
        {
            if (InterClient.mItemDesp2.ContainsKey(InterItemList[i].mTypeID))
            {
                var item_ = GameObject.Instantiate(mBagItem) as GameObject;
                item_.transform.parent = beiBaoParent_grid.transform;
                item_.transform.localScale = Vector3.one;
                item_.transform.localPosition = Vector3.zero;
                var itemData = item_.GetComponent<ChatBagItemData>();
                bag_item.Add(item_);
                var itemDesp = InterClient.mItemDesp2[InterItemList[i].mTypeID];
                var count_ = InterItemDef.GetItemNumInBag(itemDesp._DB._item_id);
                itemData.InitType(1, count_, uiscrollii);
                itemData.mName = itemDesp._DB._name;
                itemData.Id = itemDesp._DB._item_id;
                itemData.mQuality = itemDesp._DB._quality;
                itemData.Pos = InterItemList[i].mPosition;
                //背包图标信息
                var utp = new UITextureParam(itemData.mIcon.gameObject);
                utp.texturePath = AssetsManager.data_GoodIconPath + itemDesp._DB._icon_id;
                utp.texture = itemData.mIcon;
                UITextureManager.Instance.LoadTexture(utp, true);
                // Qualities 1 to 5 use their own background sprite. Any other quality uses the
                // background for quality 0.
                switch (itemDesp._DB._quality)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        itemData.mIconBg.spriteName =
                            EquipUtil.GetQualityBgSprName(itemDesp._DB._quality);
                        break;
                    default:
                        itemData.mIconBg.spriteName = EquipUtil.GetQualityBgSprName(0);
                        break;
                }
            }
        }

        beiBaoParent_grid.repositionNow = true;

        // Stops a background coroutine that is still running before starting the one for this
        // page.
        if (mCreateBgCor != null)
        {
            StopCoroutine(mCreateBgCor);
        }

        mCreateBgCor = StartCoroutine(CreateBagBgItem(page + 1));
        uiscrollii.ResetPosition();
    }

    // 清除背包物品
    private void deleteBagItem()
    {
        // Destroy is deferred until the end of the frame, so the old children are still in the
        // grid when repositionNow is set.
        foreach (Transform item_ in beiBaoParent_grid.transform)
        {
            Destroy(item_.gameObject);
        }
        beiBaoParent_grid.repositionNow = true;

        var uiscrollii = beiBaoParent_grid.transform.parent.GetComponent<UIScrollView>();
    }

    IEnumerator BagReposition()
    {
        yield return null;
        beiBaoParent_grid.Reposition();
    }

    /// <summary>
    /// Moves one bag page back, but never below page 0.
    /// </summary>
    private void PageUp(object param)
    {
        if (mNowBagPage > 0)
        {
            mNowBagPage--;

            var from_ = new Vector3(mBeiBaoBg.transform.localPosition.x, mBeiBaoBg.transform.localPosition.y);
            var to_ = new Vector3(-mNowBagPage * PageDistance - 15, mBeiBaoBg.transform.localPosition.y);
        }
    }

    /// <summary>
    /// Moves one bag page forward, but never past the last page, BagSumPage minus 1.
    /// </summary>
    private void PageDown(object param)
    {
        if (mNowBagPage < BagSumPage - 1)
        {
            mNowBagPage++;

            var from_ = new Vector3(mBeiBaoBg.transform.localPosition.x, mBeiBaoBg.transform.localPosition.y);
            var to_ = new Vector3(-mNowBagPage * PageDistance - 15, mBeiBaoBg.transform.localPosition.y);
        }
    }

    /// <summary>
    /// The friend-request red dot is shown only while UIMsgReceive holds at least one pending
    /// request.
    /// </summary>
    private void RefreshRP(object param)
    {
        mReqFriendRP.SetActive(UIMsgReceive.instance.mAllReqFriendInfoDic.Count > 0);
    }

    /// <summary>
    /// Any running tween on the object is disabled and the item views are cleared. When the new
    /// tween finishes, the items for the current page are rebuilt.
    /// </summary>
    private void PlayAnim(GameObject obj, Vector3 from, Vector3 to, float time, float delay = 0.0f,
        UITweener.Style style = UITweener.Style.Once)
    {
        StopAnim(obj);
        deleteBagItem();
        var foot_ = TweenPosition.Begin(obj, time, to);
        foot_.from = from;
        foot_.to = to;
        foot_.delay = delay;
        foot_.style = style;
        foot_.AddOnFinished(RefeshBagItem);
    }

    private void RefeshBagItem()
    {
        CreateBagItem(mNowBagPage);
    }

    /// <summary>
    /// Disables an existing TweenPosition so it stops moving the object before a new tween starts.
    /// </summary>
    private void StopAnim(GameObject obj)
    {
        var foot_ = obj.GetComponent<TweenPosition>();
        if (foot_ != null)
        {
            foot_.enabled = false;
        }
    }

    private void CreateSlave()
    {
    }

    IEnumerator SlaveRePosition()
    {
        yield return null;
        slaveParent_grid.Reposition();
    }

    /// <summary>
    /// Acts only while the social guide is on this panel or its last step opened panel 1055. The
    /// add-friend button is then registered for the guide and the guide moves to its next step. If
    /// the button cannot be found, the guide is ended.
    /// </summary>
    private void InitGuide()
    {
        var guideLogic = ModelManager.Instance.Get<GuideManagerLogic>();
        if (!guideLogic.CheckIsGuideInPanel(LogicLibrary.GuideManagerLogic.GuideIdentify.GuideSociality) &&
            !guideLogic.CheckLastStepIsOpenPanel(1055))
        {
            return;
        }

        addFriendButtonTrans = mButtons.transform.Find("AddFriend_Button");
        if (addFriendButtonTrans == null)
        {
            guideLogic.EndGuide(1, 0, false);
            return;
        }

        guideLogic.AddGuideAllBtnDic(105502, addFriendButtonTrans, AddFriend, true);

        guideLogic.DoNextGuideStep();
    }

    /// <summary>
    ///  创造背包背景图.
    /// </summary>
    /// <param name="page"></param>
    /// <returns></returns>
    IEnumerator CreateBagBgItem(int page)
    {
        yield return null;
    }

    /// <summary>
    /// 打开好友申请面板
    /// </summary>
    public void OpenFriendApply()
    {
        // Opens the friend-request panel through UIManager.
        UIManager.GetInstance().Open(@"friendapplypanel", "", 0);
    }

    /// <summary>
    /// 切换按钮
    /// </summary>
    /// <param name="button"></param>
    public void SeleteButton(string button)
    {
        // Picking the tab that is already open does nothing. Otherwise the contact and chat rows
        // are cleared and the current contact is deselected before the new tab loads.
        if (mNowPage.ToString() == button)
        {
            return;
        }
        foreach (Transform item_ in itemParent_grid.transform)
        {
            Destroy(item_.gameObject);
        }
        foreach (Transform item_ in chatParent_tf)
        {
            Destroy(item_.gameObject);
        }
        chatName_lbl.text = "";
        nowFriendID = 0;
        nowFriendName = "";
        // "0" loads FRIENDS, "1" loads ENEMY and "2" loads BLACKLIST. Any other value clears the
        // panel but keeps the old page number.
        switch (button)
        {
            case "0":
                mNowPage = 0;
                RefreshFriend(FRIENDS);
                SetNoneTip("NoChat_Tip");
                GetPanelLogic().MyDebugLog("查看好友");
                break;
            case "1":
                mNowPage = 1;
                RefreshFriend(ENEMY);
                SetNoneTip("NoChat_Tip");
                break;
            case "2":
                RefreshFriend(BLACKLIST);
                mNowPage = 2;
                SetNoneTip("NoChat_Tip");
                GetPanelLogic().MyDebugLog("查看好友黑名单");
                break;
        }
        ChangeButton_Label();
        ChangeButton_Sprite();
        itemList_sv.ResetPosition();
    }

    /// <summary>
    /// 交换输入方式
    /// </summary>
    public void ChangeInput()
    {
        //点击语音按钮   需要通过效验

        if (Global.ChatYuYinIsOpen())
        {
            // The toggle works only when voice chat is enabled. Each call swaps the visible input
            // panel and the icon, then flips isKeyboard_Input.
            if (isKeyboard_Input)
            {
                GameObjectExpand.AFShow(mVoice_InputPanel);
                GameObjectExpand.AFHide(mKeyboard_InputPanel);
                mLoge.spriteName = "btn_wenzi";
            }
            else
            {
                GameObjectExpand.AFHide(mVoice_InputPanel);
                GameObjectExpand.AFShow(mKeyboard_InputPanel);
                mLoge.spriteName = "btn_yuyin";
            }
            mLoge.MakePixelPerfect();
            isKeyboard_Input = !isKeyboard_Input;
        }
        else
        {
            Global.Alert(Global.GetTip("Function_OpenTip"));
        }
    }

    /// <summary>
    /// The add-friend panel is placed under this panel and drawn ten depth steps above it. Its list
    /// and search panels go one step above that, so with a base depth of 5 they are drawn at 15 and
    /// 16.
    /// </summary>
    public void AddFriend()
    {
        var item_ = Instantiate(mAddFriendPanel) as GameObject;
        item_.transform.parent = transform;
        item_.transform.localPosition = Vector3.zero;
        item_.transform.localScale = Vector3.one;
        item_.GetComponent<UIPanel>().depth = GetComponent<UIPanel>().depth + 10;

        var script_ = item_.GetComponent<AddFriendPanelView>();
        script_.itemList_tf.GetComponent<UIPanel>().depth = item_.GetComponent<UIPanel>().depth + 1;
        script_.mFind_input.GetComponent<UIPanel>().depth = item_.GetComponent<UIPanel>().depth + 1;
        script_.SendMsg();

        MsgDispatch.SendMsg("FriendData_AddFriend");
    }

    /// <summary>
    /// Handles an incoming private message. For the open contact, the contact's "isNew" flag is
    /// cleared and the row is drawn. For another contact that already has a row, in "1282" mode
    /// only, the contact's entry is moved to the top and the list is rebuilt.
    /// </summary>
    private void AddMsg(object param)
    {
        var dir = (Dictionary<string, object>) param;
        var roleid = (System.Int64) dir["roleid"];
        var info = (FriendChatParam) dir["friendChatParam"];

        if (nowFriendID == roleid)
        {
            if (Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(roleid))
            {
                var dics = (Dictionary<object, object>) Global.mInterClient.mMainCharacter.mListPrivate[roleid];
                if (dics.ContainsKey("isNew"))
                {
                    dics["isNew"] = false;
                }
            }

            CreateChatItem(info);
        }
        else
        {
            if (Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(roleid))
            {
                var dics = (Dictionary<object, object>) Global.mInterClient.mMainCharacter.mListPrivate[roleid];
                
                for (int i = 0; i < mFriendItemList.Count; i++)
                {
                    if (mFriendItemList[i].ullRoleID == roleid)
                    {
                        if (!mType.Equals("1282"))
                        {
                            break;
                        }
                        
                        // Only the first matching entry is removed before the stored dictionary is
                        // inserted at index 0.
                        for (int j = 0; j < listPrivateRole.Count; j++)
                        {
                            var newdic = listPrivateRole[j];
                            if (newdic.ContainsKey("ullRoleID"))
                            {
                                if ((long)newdic["ullRoleID"] == roleid)
                                {
                                    listPrivateRole.Remove(newdic);
                                    break;
                                }
                            }
                        }
                        
                        listPrivateRole.Insert(0, dics);
                        StopItemCreate();
                        createFriendItemCor = StartCoroutine(CreateFriendItem(listPrivateRole));
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 更改角色数据
    /// </summary>
    private void ChangeInfo(object param)
    {
        // In "1296" mode a changed contact can leave the open tab. Its row is then removed, and if
        // it was the open chat, the chat is cleared and the first remaining contact is selected.
        var dics = (Dictionary<object, object>) param;
        var id = AFUtil.ParseInt64(dics["ullRoleID"].ToString());
        if (mType.Equals("1296"))
        {
          
            foreach (FriendItemView item_ in mFriendItemList)
            {
                if (id == item_.ullRoleID)
                {
                    if ((mNowPage == 0 && AFUtil.ParseInt(dics["title"].ToString()) != FRIENDS) ||
                        (mNowPage == 1 && AFUtil.ParseInt(dics["title"].ToString()) != ENEMY) ||
                        (mNowPage == 2 && AFUtil.ParseInt(dics["title"].ToString()) != BLACKLIST))
                    {
                        // Changing mFriendItemList inside the foreach is possible only because the
                        // method returns right after. Continuing the loop would make the list
                        // enumerator throw.
                        mFriendItemList.Remove(item_);
                        Destroy(item_.gameObject);
                        if (nowFriendID == id)
                        {
                            foreach (Transform item__ in chatParent_tf)
                            {
                                Destroy(item__.gameObject);
                            }

                            if (mFriendItemList.Count > 0)
                            {
                                mFriendItemList[0].SeleteFriend();
                            }

                            if (dics.ContainsKey("name"))
                            {
                                var name_ = (string) dics["name"];
                                if (!string.IsNullOrEmpty(name_))
                                {
                                    chatName_lbl.text = Global.GetTip("p_10159", StringHelper.GetShortName(name_));
                                }
                            }
                        }

                        if (this.gameObject.activeInHierarchy)
                        {
                            StartCoroutine(RePosition());
                        }
                    }
                    else
                    {
                        item_.ChangeInfo(dics);
                    }

                    return;
                }
            }

            // A contact without a row is added only when its title is positive and matches the
            // open tab.
            if (AFUtil.ParseInt(dics["title"].ToString()) > 0 &&
                ((mNowPage == 0 && AFUtil.ParseInt(dics["title"].ToString()) == FRIENDS) ||
                 (mNowPage == 1 && AFUtil.ParseInt(dics["title"].ToString()) == ENEMY) ||
                 (mNowPage == 2 && AFUtil.ParseInt(dics["title"].ToString()) == BLACKLIST)))
            {
                var item_ = Global.AddWidget<FriendItemView>(itemParent_grid.transform, mFriendItem);
                mFriendItemList.Add(item_);
                item_.GetData(this, dics, mFriendItemList.Count, itemList_sv);
                if (this.gameObject.activeInHierarchy)
                {
                    StartCoroutine(RePosition());
                }

                none_tf.gameObject.SetActive(false);
            }
        }
        else
        {
            // In private-chat mode, only an existing row is refreshed. New contacts are not added
            // here.
            foreach (FriendItemView item_ in mFriendItemList)
            {
                if (id == item_.ullRoleID)
                {
                    item_.ChangeInfo(dics);
                    return;
                }
            }
        }
    }

    /// <summary>
    /// 设置提示文本
    /// </summary>
    /// <param name="str"></param>
    private void SetNoneTip(string str)
    {
        // Does nothing when the empty-state tip could not be created in Start.
        if (noneData != null)
        {
            noneData.SetTips(Global.GetTip(str));
        }
    }

    /// <summary>
    /// 删除好友某个人
    /// </summary>
    private void DeleteFriend(object param)
    {
        // The parameter must be a boxed long, or the unboxing cast throws. As in ChangeInfo, the
        // loop returns right after removing from the list.
        var id = (long) param;
        foreach (FriendItemView item_ in mFriendItemList)
        {
            if (id == item_.ullRoleID)
            {
                mFriendItemList.Remove(item_);
                Destroy(item_.gameObject);

                if (nowFriendID == id)
                {
                    foreach (Transform item__ in chatParent_tf)
                    {
                        Destroy(item__.gameObject);
                    }

                    if (mFriendItemList.Count > 0)
                    {
                        mFriendItemList[0].SeleteFriend();
                    }
                    else
                    {
                        chatName_lbl.text = "";
                        none_tf.gameObject.SetActive(true);
                        // The empty-state text depends on the mode and the open tab: one text for
                        // the private list, and separate ones for the friend, enemy and blacklist
                        // tabs.
                        if (mType.Equals("1282"))
                        {
                            SetNoneTip("F_D_11604");
                        }
                        else
                        {
                            if (mNowPage == 0)
                            {
                                SetNoneTip("F_no_friend");
                            }
                            else if (mNowPage == 1)
                            {
                                SetNoneTip("F_D_11605");
                            }
                            else if (mNowPage == 2)
                            {
                                SetNoneTip("F_D_11606");
                            }
                        }
                    }
                }

                StartCoroutine(RePosition());
                return;
            }
        }
        if (mFriendItemList.Count == 0)
        {
            none_tf.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 好友列表是否重复
    /// </summary>
    /// <param name="roleId">Role identifier.</param>
    private bool FriendListIsRepeat(long roleId)
    {
        // The id list is rebuilt on each call. Entries that compare equal to null are skipped,
        // which in Unity includes destroyed views.
        mFriendRoleIdList = new List<long>();
        for (int i = 0; i < mFriendItemList.Count; i++)
        {
            var friendItem = mFriendItemList[i];
            if (friendItem != null)
            {
                var friendId = friendItem.ullRoleID;
                mFriendRoleIdList.Add(friendId);
            }
        }
        return mFriendRoleIdList.Contains(roleId);
    }

    /// <summary>
    /// Waits one frame so added and destroyed rows are settled, then resets the scroll view and
    /// lays the grid out.
    /// </summary>
    private IEnumerator RePosition()
    {
        yield return null;
        itemParent_grid.repositionNow = true;

        itemList_sv.ResetPosition();
        itemParent_grid.Reposition();
    }

    /// <summary>
    /// The label at index mNowPage gets the selected colour and every other label gets the
    /// unselected colour.
    /// </summary>
    private void ChangeButton_Label()
    {
        for (int i = 0; i < Button_Label.Count; i++)
        {
            if (i == mNowPage)
            {
                Button_Label[i].color = btnSelectLabelColor;
              
            }
            else
            {
                Button_Label[i].color = btnUnselectLabelColor;
              
            }
        }
    }

    /// <summary>
    /// Uses the same index rule as ChangeButton_Label, for the tab sprites.
    /// </summary>
    private void ChangeButton_Sprite()
    {
        for (int i = 0; i < Button_sprite.Count; i++)
        {
            if (i == mNowPage)
            {
                Button_sprite[i].spriteName = buttonSelectSprName;
            }
            else
            {
                Button_sprite[i].spriteName = buttonUnselectSprName;
            }
        }
    }

    public void ChangePanelPosition()
    {
    }

    /// <summary>
    /// 刷新聊天内容的滚动视图
    /// </summary>
    public void ResetChatListSvBar()
    {
        chatList_sv.contentPivot = UIWidget.Pivot.Bottom;
        chatList_sv.ResetPosition();
    }

    //延迟0.02秒重新定位滚动条的位置
    public IEnumerator ResetChatListSvBarValue()
    {
        // Puts the bar at 0.9 after 0.02 seconds and then lets the per-frame animation slide it to
        // the end, 1.
        yield return new WaitForSeconds(0.02f);
        chatListSvBar.value = 0.9f;

        targetPos = 1;
        startAutoMove = true;
    }

    private void ResetChatListSvBarValuePos()
    {
        chatListSvBar.value = 1;
    }

    /// <summary>
    /// 聊天滚动条容器自动移动的平滑动画函数
    /// </summary>
    private void ChatListScrollViewAutoMoveAnim()
    {
        // Each frame moves the bar toward targetPos by Lerp with t equal to deltaTime times 20. At
        // 60 frames per second t is about 0.33, so a move from 0.9 toward 1 goes to about 0.933
        // and then 0.956. The move stops once the bar is within 0.05 of the target or reaches 0 or
        // 1.
        if (chatListSvBar != null)
        {
            if (startAutoMove)
            {
                var back = Mathf.Lerp(chatListSvBar.value, targetPos, Time.deltaTime * 20);
                if (chatListSvBar != null)
                {
                    chatListSvBar.value = back;
                    if (chatListSvBar.value <= 0)
                    {
                        chatListSvBar.value = 0;
                        startAutoMove = false;
                    }

                    if (chatListSvBar.value >= 1)
                    {
                        chatListSvBar.value = 1;
                        startAutoMove = false;
                    }

                    if (Mathf.Abs(targetPos - back) <= 0.05f)
                    {
                        startAutoMove = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 聊天滚动条容器自动停止
    /// </summary>
    private void OverAutoMove(object param)
    {
        // Listener for "OverAutoMoveAnim"; it stops the smoothed scroll at its current value.
        OverAutoMoveAnim();
    }

    /// <summary>
    /// 聊天滚动条容器自动停止
    /// </summary>
    public void OverAutoMoveAnim()
    {
        startAutoMove = false;
    }

    #endregion

    //发送位置按钮
    public void SendPosClick(GameObject go)
    {
        // Plays the click sound, then tries to send the position.
        PlaySound();
        SendGPS();
    }

    //好友类型点击事件
    public void HaoYouClick(GameObject go)
    {
    }

    //黑名单类型点击事件
    public void HeiMingDanClick(GameObject go)
    {
    }

    //请求好友类型点击事件
    public void ReqFriendClick(GameObject go)
    {
    }

    //添加好友点击事件
    public void AddFriendClick(GameObject go)
    {
    }

    public void HeimingdanClick(GameObject go)
    {
    }

    public void HaoYouShenQingClick(GameObject go)
    {
    }

    /// <summary>
    /// Plays the UI click sound through Global.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
