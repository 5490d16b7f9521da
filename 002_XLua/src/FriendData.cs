/*
 * Runs a chat-and-friends window with three parts: a left list of role entries built from the main
 * character's friend or private-chat dictionaries, a right pane showing the stored chat history
 * for the selected role, and an input area with a keyboard/voice toggle and a picker for emote
 * codes and bag-item links. Requestor stores the menu uid in mType, and that value chooses between
 * a private-chat list ("1282") and a paged friends/enemy/blacklist view ("1296"). Init runs after
 * it and builds the private list only when mType is already "1282". MsgDispatch events registered
 * in Awake update the list and append chat items. List rebuilds run through one tracked coroutine,
 * and grid layout is deferred a frame through RePosition.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using LogicLibrary;
using XLua;
using AllaNor;
using System.Text.RegularExpressions;

/// <summary>
/// Derives from CustomBehavior, whose Init and Requestor overrides below are the entry points the
/// window system calls to configure it.
/// </summary>
public class FriendData : CustomBehavior
{
    public UISprite alert_spr;
    public UILabel alert_lbl;

    public UIScrollView mMsgItemList;
    public Transform mMsgItemParent;

    public GameObject mMsgItem;

    public UIInput mInput;

    public UILabel MessageTitle;
    public UISprite mMsgTitleBg;
    public UILabel mName;
    public UIWidget mLeftInnerBg;

    public GameObject mButtons;
    public List<UILabel> Button_Label = new List<UILabel>();
    public List<UISprite> Button_sprite = new List<UISprite>();

    public GameObject mKeyboard_InputPanel;
    public GameObject mVoice_InputPanel;

    public UISprite mLoge;
    public UISprite mSmilePanelBg;
    public UISprite mBiaoqing_KuangCol;

    public BoxCollider mSoundBtn;
    public UILabel mSoundBtnLab;

    public GameObject mChatBgItemBg;

    /// <summary>
    /// Holds the running CreateBagBgItem coroutine so CreateBagItem can stop the previous one
    /// before starting another.
    /// </summary>
    Coroutine mCreateBgCor;

    public GameObject mAddFriendPanel;

    public UIScrollView mFriendList;

    public UIGrid mFriendParent;

    public GameObject mFriendItem;

    public GameObject mReqFriendRP;

    public static string mFriendIcon = "";

    /// <summary>
    /// Tab index 0, 1 or 2, paired with FRIENDS, ENEMY and BLACKLIST; it also picks which
    /// Button_Label and Button_sprite entry is highlighted.
    /// </summary>
    int mNowPage = 0;

    /// <summary>
    /// True while the keyboard panel is the one shown; ChangeInput flips it after swapping panels.
    /// </summary>
    bool isKeyboard_Input = true;

    string nowFriendName = "";

    /// <summary>
    /// Zero means no role is selected: SendMsg and SoundRecording refuse to act on zero, and
    /// ShowNowFriendData skips work when asked for the role already held here.
    /// </summary>
    public long nowFriendID = 0;

    [HideInInspector]
    public List<FriendItemData> mFriendItemList = new List<FriendItemData>();

    /// <summary>
    /// Role dictionaries backing the "1282" list; rebuilt by Init through GetPrivateRole and
    /// reordered by AddMsg when a message arrives for an unselected role.
    /// </summary>
    List<Dictionary<object, object>> listPrivateRole = new List<Dictionary<object, object>>();

    /// <summary>
    /// Title value that ChangeInfo and RefreshFriend compare against a role's "title" entry for tab
    /// 0.
    /// </summary>
    const int FRIENDS = 100;

    /// <summary>
    /// Title value matched for tab 1.
    /// </summary>
    const int ENEMY = 50;

    /// <summary>
    /// Title value matched for tab 2; SendMsg and SoundRecording are refused on this tab in "1296"
    /// mode.
    /// </summary>
    const int BLACKLIST = 20;

    /// <summary>
    /// Menu uid copied from Requestor; every mode check in this class compares against it.
    /// </summary>
    string mType = "";
    /// <summary>
    /// Pending bag-item link: the bracketed name inserted into the input, its id, quality and
    /// position; a position of Int32.MaxValue means none is pending.
    /// </summary>
    string mSelectItemName = "";
    string mSelectItemId = "";
    int mSelectItemQuality = 0;
    int mSelectItemPos = Int32.MaxValue;

    /// <summary>
    /// Same pending-link fields for picker kind 1; SendMsg sends mSelectSlaveIndex instead of
    /// mSelectItemPos whenever it is not Int32.MaxValue.
    /// </summary>
    string mSelectSlaveName = "";
    string mSelectSlaveId = "";
    int mSelectSlaveQuality = 0;
    int mSelectSlaveIndex = Int32.MaxValue;

    public string selectSprName = "img_fenyeaj01";
    public string selectUnSprName = "img_fenyeaj02";

    /// <summary>
    /// Set back to true by StartCreateChatItem each time a role's history is rebuilt.
    /// </summary>
    [HideInInspector] public bool isFristChat = true;
    [HideInInspector] public float nowChatPositionY = 0f;

    /// <summary>
    /// Last non-null parameter given to Init; GetResPrivate stores it as the role's private-chat
    /// entry when the role is not a friend.
    /// </summary>
    Dictionary<object, object> RoleParam = new Dictionary<object, object>();

    [Tooltip("按钮选中状态图片名")]
    public string buttonSelectSprName = "img_fenyeaj01";
    [Tooltip("按钮未选中状态图片名")]
    public string buttonUnselectSprName = "img_fenyeaj02";
    [Tooltip("按钮选中状态文字名")]
    public Color btnSelectLabelColor;
    [Tooltip("按钮未选中状态文字名")]
    public Color btnUnselectLabelColor;

    public void HaoYouClick(GameObject go)
    {
    }

    public void HeiMingDanClick(GameObject go)
    {
    }

    public void AddFriendClick(GameObject go)
    {
    }

    public void ReqFriendClick(GameObject go)
    {
    }

    void Awake()
    {
        // Registered in Awake so handlers are live before Start; each of these ten listeners has a
        // matching RemoveListener in OnDestroy, and any new one needs the same pairing.
        MsgDispatch.AddListener(982, ChangeInfo);
        MsgDispatch.AddListener(LocalMsgType.DELETE_FRIEND, DeleteFriend);
        MsgDispatch.AddListener(605, GetResPrivate);
        MsgDispatch.AddListener("sendFriendMsg", AddMsg);
        MsgDispatch.AddListener("FriendData_GetBiaoQingName", GetBiaoQingName);
        MsgDispatch.AddListener("FriendData_GetIconName", GetBagOrZhanChongName);
        MsgDispatch.AddListener("ChatBag_PageUp", PageUp);
        MsgDispatch.AddListener("ChatBag_PageDown", PageDown);
        MsgDispatch.AddListener("FriendData_RefreshRP", RefreshRP);
        MsgDispatch.AddListener(983, RefreshRP);
    }

    void Start()
    {
        InitGuide();

        // The parameter is ignored, so passing null just sets the request red point from the
        // current pending count.
        RefreshRP(null);

        // Creates the empty-list tip under None_tf; its NotEnoughTipsData is what SetNoneTip later
        // rewrites, so if creation returns null the tip text never changes.
        None_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("F_D_11604"), None_tf, "");

        if (None_go != null)
        {
            noneData = None_go.GetComponent<NotEnoughTipsData>();

            GameObjectExpand.AFHide(MessageTitle.gameObject);
        }
    }

    void Update()
    {
        // Closes the picker panel on a click outside it: a ray from the NGUI camera hitting inside
        // mBiaoqing_KuangCol returns early and keeps it open, while a hit outside mSmilePanelBg
        // hides it.
        if (Input.GetMouseButtonDown(0))
        {
            if (mSmilepanel.gameObject.activeSelf)
            {
                RaycastHit hit;
                if (Physics.Raycast(CameraManager.NguiCamera.ScreenPointToRay(Input.mousePosition), out hit))
                {
                    // NGUI worldCorners are bottom-left, top-left, top-right, bottom-right, so
                    // indices 0 and 2 give the min and max of the box.
                    Vector3[] corners = mBiaoqing_KuangCol.worldCorners;
                    if (hit.point.x >= corners[0].x && hit.point.x <= corners[2].x && hit.point.y >= corners[0].y && hit.point.y <= corners[2].y)
                    {
                        return;
                    }

                    corners = mSmilePanelBg.worldCorners;
                    // A click whose ray hits no collider never reaches this test, so the panel
                    // stays open.
                    if (hit.point.x < corners[0].x || hit.point.x > corners[2].x || hit.point.y < corners[0].y || hit.point.y > corners[2].y)
                    {
                        GameObjectExpand.AFHide(mSmilepanel.gameObject);
                    }
                }
            }
        }
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(982, ChangeInfo);
        MsgDispatch.RemoveListener(LocalMsgType.DELETE_FRIEND, DeleteFriend);
        MsgDispatch.RemoveListener(605, GetResPrivate);
        MsgDispatch.RemoveListener("FriendData_GetBiaoQingName", GetBiaoQingName);
        MsgDispatch.RemoveListener("FriendData_GetIconName", GetBagOrZhanChongName);
        MsgDispatch.RemoveListener("sendFriendMsg", AddMsg);
        MsgDispatch.RemoveListener("ChatBag_PageUp", PageUp);
        MsgDispatch.RemoveListener("ChatBag_PageDown", PageDown);

        MsgDispatch.RemoveListener("FriendData_RefreshRP", RefreshRP);
        MsgDispatch.RemoveListener(983, RefreshRP);

        // Tells the recorder to stop if the window closes mid-recording, since EndSoundRecording
        // would never run afterwards.
        if (isRecording)
        {
            MsgDispatch.SendMsg("EndSoundRecording");
        }

        //向服务器/关闭私聊界面
        MsgDispatch.SendMsg(LocalMsgType.PRIVATEMESSAGE);
    }

    /// <summary>
    /// Handles "sendFriendMsg"; the parameter is a string-keyed dictionary holding "roleid" as a
    /// long and "friendChatParam".
    /// </summary>
    void AddMsg(object param)
    {
        Dictionary<string, object> dic = (Dictionary<string, object>)param;

        long roleid = (long)dic["roleid"];

        FriendChatParam friendChatParam = (FriendChatParam)dic["friendChatParam"];

        // A message for the open conversation clears the role's isNew flag, so FriendSort no
        // longer lifts it, and is drawn at once.
        if (nowFriendID == roleid)
        {
            if (Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(roleid))
            {
                Dictionary<object, object> dic2 = (Dictionary<object, object>)Global.mInterClient.mMainCharacter.mListPrivate[roleid];

                if (dic2.ContainsKey("isNew"))
                {
                    dic2["isNew"] = false;
                }
            }

            CreateChatItem(friendChatParam);
        }
        else
        {
            if (Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(roleid))
            {
                Dictionary<object, object> dic2 = (Dictionary<object, object>)Global.mInterClient.mMainCharacter.mListPrivate[roleid];

                for (int j = 0; j < mFriendItemList.Count; j++)
                {
                    var oneFriend = mFriendItemList[j];
                    if (oneFriend.ullRoleID == roleid)
                    {
                        //聊天室在前端排序-私聊列表
                        if (mType.Equals("1282"))
                        {
                            for (int i = 0; i < listPrivateRole.Count; i++)
                            {
                                Dictionary<object, object> dic3 = listPrivateRole[i];
                                if (dic3.ContainsKey("ullRoleID") && (long)dic3["ullRoleID"] == roleid)
                                {
                                    listPrivateRole.Remove(dic3);
                                    break;
                                }
                            }

                            listPrivateRole.Insert(0, dic2);

                            StopItemCreate();
                            createFriendItemCor = StartCoroutine(CreateFriendItem(listPrivateRole));
                        }

                        return;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handles message 982 with a role dictionary; ullRoleID is parsed from its string form, so any
    /// numeric boxed type is accepted.
    /// </summary>
    void ChangeInfo(object param)
    {
        Dictionary<object, object> dic = (Dictionary<object, object>)param;

        long roleid = AFUtil.ParseInt64(dic["ullRoleID"].ToString(), 0);

        if (mType.Equals("1296"))
        {
            foreach (var item in mFriendItemList)
            {
                if (roleid == item.ullRoleID)
                {
                    // The role's title no longer matches the open tab (for example tab 0 and a
                    // title of 50), so its item is removed; the return after this branch keeps the
                    // removal inside the foreach from disturbing the enumerator.
                    if ((mNowPage == 0 && AFUtil.ParseInt(dic["title"].ToString(), 0) != FRIENDS) || (mNowPage == 1 && AFUtil.ParseInt(dic["title"].ToString(), 0) != ENEMY) || (mNowPage == 2 && AFUtil.ParseInt(dic["title"].ToString(), 0) != BLACKLIST))
                    {
                        //刷新界面
                        mFriendItemList.Remove(item);

                        Destroy(item.gameObject);

                        // If the removed role was selected, its chat items are destroyed and the
                        // first remaining item is selected.
                        if (nowFriendID == roleid)
                        {
                            foreach (Transform child in mMsgItemParent)
                            {
                                Destroy(child.gameObject);
                            }

                            if (mFriendItemList.Count > 0)
                            {
                                mFriendItemList[0].SeleteFriend();
                            }
                            if (dic.ContainsKey("name"))
                            {
                                string name = (string)dic["name"];

                                if (!string.IsNullOrEmpty(name))
                                {
                                    mName.text = Global.GetTip("p_10159", StringHelper.GetShortName(name));
                                }
                            }
                        }
                        
                        StartCoroutine(RePosition());
                    }
                    else
                    {
                        item.ChangeInfo(dic);
                    }

                    return;
                }
            }

            // A role not in the list gets a new item only when its positive title matches the open
            // tab.
            if (AFUtil.ParseInt(dic["title"].ToString(), 0) > 0 && ((mNowPage == 0 && AFUtil.ParseInt(dic["title"].ToString(), 0) == FRIENDS) || (mNowPage == 1 && AFUtil.ParseInt(dic["title"].ToString(), 0) == ENEMY) || (mNowPage == 2 && AFUtil.ParseInt(dic["title"].ToString(), 0) == BLACKLIST)))
            {
                FriendItemData friendItemData = Global.AddWidget<FriendItemData>(mFriendParent.transform, mFriendItem);

                mFriendItemList.Add(friendItemData);

                StartCoroutine(RePosition());

                None_tf.gameObject.SetActive(false);
            }
        }
        else
        {
            foreach (var item in mFriendItemList)
            {
                if (roleid == item.ullRoleID)
                {
                    item.ChangeInfo(dic);
                    return;
                }
            }
        }
    }

    UnityEngine.GameObject None_go;

    NotEnoughTipsData noneData;
    public Transform None_tf;

    /// <summary>
    /// Looks the key up through Global.GetTip; it does nothing until Start has found noneData.
    /// </summary>
    void SetNoneTip(string str)
    {
        if (noneData != null)
        {
            noneData.SetTips(Global.GetTip(str), "");
        }
    }

    /// <summary>
    /// Handles DELETE_FRIEND; the parameter must be the role id boxed as a long.
    /// </summary>
    void DeleteFriend(object param)
    {
        long roleid = (long)param;

        foreach (var item in mFriendItemList)
        {
            if (roleid == item.ullRoleID)
            {
                mFriendItemList.Remove(item);

                Destroy(item.gameObject);

                if (nowFriendID == roleid)
                {
                    foreach (Transform child in mMsgItemParent)
                    {
                        Destroy(child.gameObject);
                    }

                    if (mFriendItemList.Count > 0)
                    {
                        mFriendItemList[0].SeleteFriend();
                    }
                    else
                    {
                        mName.text = "";

                        None_tf.gameObject.SetActive(true);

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

        // Reached only when the role was not listed; the empty tip is still shown if there are no
        // items.
        if (mFriendItemList.Count == 0)
        {
            None_tf.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Rebuilds the "1296" list for one title value. Old children are destroyed and mFriendItemList
    /// cleared, so CreateFriendItem instantiates fresh widgets rather than reusing destroyed ones.
    /// </summary>
    void RefreshFriend(int type)
    {
        List<Dictionary<object, object>> relationshipList = new List<Dictionary<object, object>>();

        foreach (Transform child in mFriendParent.transform)
        {
            Destroy(child.gameObject);
        }

        StartCoroutine(RePosition());

        mFriendItemList.Clear();

        foreach (Dictionary<object, object> dic in Global.mInterClient.mMainCharacter.mFriends.Values)
        {
            // The direct (int) unbox requires "title" to be stored as an int; another numeric type
            // throws here.
            if ((int)dic["title"] == type)
            {
                if (dic.ContainsKey("isNew") && (bool)dic["isNew"])
                {
                    relationshipList.Insert(0, dic);
                }
                else
                {
                    relationshipList.Add(dic);
                }
            }
        }

        StopItemCreate();

        // The final order comes from FriendSort, which runs after the isNew front-insertion above.
        relationshipList.Sort(FriendSort);

        createFriendItemCor = StartCoroutine(CreateFriendItem(relationshipList));
    }

    /// <summary>
    /// Sorts descending by online_state, then isNew (true first), then level, then role id; for
    /// example online states 1 and 0 give 0.CompareTo(1) = -1, so the online entry comes first.
    /// </summary>
    int FriendSort(Dictionary<object, object> left, Dictionary<object, object> right)
    {
        int compareResult = 0;
        //是否在线
        if (left.ContainsKey("online_state") && right.ContainsKey("online_state"))
        {
            int leftOnline = (int)left["online_state"];
            int rightOnline = (int)right["online_state"];
            compareResult = rightOnline.CompareTo(leftOnline);
        }
        //私聊消息
        if (compareResult == 0 && left.ContainsKey("isNew") && right.ContainsKey("isNew"))
        {
            bool leftIsNew = (bool)left["isNew"];
            bool rightIsNew = (bool)right["isNew"];
            compareResult = rightIsNew.CompareTo(leftIsNew);
            //等级
            if (compareResult == 0 && left.ContainsKey("level") && right.ContainsKey("level"))
            {
                long leftLevel = Convert.ToInt64(left["level"]);
                long rightLevel = Convert.ToInt64(right["level"]);
                compareResult = rightLevel.CompareTo(leftLevel);
                //角色ID
                if (compareResult == 0 && left.ContainsKey("ullRoleID") && right.ContainsKey("ullRoleID"))
                {
                    long leftRoleId = Convert.ToInt64(left["ullRoleID"]);
                    long rightRoleId = Convert.ToInt64(right["ullRoleID"]);
                    compareResult = rightRoleId.CompareTo(leftRoleId);
                }
            }
        }

        return compareResult;
    }

    /// <summary>
    /// Stops the previous list build so two coroutines never append to mFriendItemList at the same
    /// time.
    /// </summary>
    void StopItemCreate()
    {
        if (createFriendItemCor != null)
        {
            StopCoroutine(createFriendItemCor);
            createFriendItemCor = null;
        }
    }

    /// <summary>
    /// A null parameter keeps the previous RoleParam. The list is built only if Requestor has
    /// already set mType to "1282".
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
    /// Other menu uids only set mType and leave layout and list untouched.
    /// </summary>
    public override void Requestor(FullShieldWindowMsg menu)
    {
        mType = menu.menuUid;
        switch (mType)
        {
            case "1282":
                GameObjectExpand.AFHide(mButtons);
                SetLeftBg(-9f, 562);
                break;
            case "1296":
                GameObjectExpand.AFShow(mButtons);
                SetLeftBg(-7f, 470);
                RefreshFriend(FRIENDS);
                break;
        }
    }

    private void SetLeftBg(float _y , int _height)
    {
    }
    /// <summary>
    /// A non-empty param must contain "ullRoleID"; a role not yet in mListPrivate is listed first
    /// from param itself, since listPrivateRole was just cleared.
    /// </summary>
    void GetPrivateRole(Dictionary<object, object> param = null)
    {
        //聊天室上一级界面选择
        if (param != null && param.Count != 0 && !Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(param["ullRoleID"]))
        {
            listPrivateRole.Add(param);
        }

        // Entries buffered in UIMsgReceive are merged into mListPrivate only when they belong to
        // the current character, then the buffer is cleared so they merge once.
        if (UIMsgReceive.instance.mPlayerRoleId > 0 && Global.mInterClient.mMainCharacter.roleID == UIMsgReceive.instance.mPlayerRoleId)
        {
            foreach (var item in UIMsgReceive.instance.mListPrivate)
            {
                if (!Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(item.Key))
                {
                    Global.mInterClient.mMainCharacter.mListPrivate.Add(item.Key,item.Value);
                }
            }

            UIMsgReceive.instance.mPlayerRoleId = 0;
            UIMsgReceive.instance.mListPrivate.Clear();
        }


        foreach (Dictionary<object, object> dic in Global.mInterClient.mMainCharacter.mListPrivate.Values)
        {
            // The test does not depend on dic, so either every entry is inserted at index 0, which
            // reverses enumeration order, or every entry is appended; CreateChatRole sorts
            // afterwards.
            if (param != null && param.Count != 0 && Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(param["ullRoleID"]))
            {
                listPrivateRole.Insert(0, dic);
            }
            else
            {
                listPrivateRole.Add(dic);
            }
        }

        CreateChatRole();
    }

    /// <summary>
    /// Handles message 605 after a private message is sent; the line is stored for the selected
    /// role and drawn on the right side.
    /// </summary>
    void GetResPrivate(object param)
    {
        Dictionary<object, object> dic = (Dictionary<object, object>)param;

        string msg = (string)dic["msg"];

        string targetname = (string)dic["targetname"];

        // Makes sure the role has a private-chat entry, using its friend dictionary when it is a
        // friend and RoleParam otherwise.
        if (!Global.mInterClient.mMainCharacter.mListPrivate.ContainsKey(nowFriendID))  
        {
            if (!Global.mInterClient.mMainCharacter.mFriends.ContainsKey(nowFriendID))
            {
                Global.mInterClient.mMainCharacter.mListPrivate[nowFriendID] = RoleParam;
            }
            else
            {
                Global.mInterClient.mMainCharacter.mListPrivate[nowFriendID] = Global.mInterClient.mMainCharacter.mFriends[nowFriendID];
            }
        }

        FriendChatParam param1 = new FriendChatParam { msg = msg, right = true };
        // Voice messages carry "soundKey#<time>#<key>"; for "hi soundKey#5#k1" the split from the
        // marker gives ["soundKey", "5", "k1"], so soundTime is 5 and soundKey is "k1".
        if (msg.Contains("soundKey#"))
        {
            int index1 = msg.IndexOf("soundKey#");

            string[] split = msg.Substring(index1).Split('#');

            if (split.Length > 2)
            {
                param1.isNewSound = true;
                param1.soundTime = AFUtil.ParseInt(split[1],0);
                param1.soundKey = split[2];
            }
        }

        param1.job = DisplayMap.mTarget.mGhostJob.ToString();

        // Each history is capped at 200: at 200 entries the oldest is dropped before the new one
        // is added.
        if (Global.FriendChatDic.ContainsKey(nowFriendID))
        {
            if (Global.FriendChatDic[nowFriendID].Count >= 200)
            {
                Global.FriendChatDic[nowFriendID].RemoveAt(0);
            }

            Global.FriendChatDic[nowFriendID].Add(param1);
        }
        else
        {
            List<FriendChatParam> list = new List<FriendChatParam>();
            list.Add(param1);

            Global.FriendChatDic.Add(nowFriendID, list);
        }

        if (Global.PrivateChatDic.ContainsKey(nowFriendID))
        {
            if (Global.PrivateChatDic[nowFriendID].Count >= 200)
            {
                Global.PrivateChatDic[nowFriendID].RemoveAt(0);
            }

            Global.PrivateChatDic[nowFriendID].Add(param1);
        }
        else
        {
            List<FriendChatParam> list = new List<FriendChatParam>();
            list.Add(param1);

            Global.PrivateChatDic.Add(nowFriendID, list);
        }

        CreateChatItem(param1);

        mInput.value = "";
    }

    void CreateChatItem(FriendChatParam param)
    {
        FriendChatItemData friendChatItemData = Global.AddWidget<FriendChatItemData>(mMsgItemParent, mMsgItem);
    }

    /// <summary>
    /// Selecting the role already shown returns at once, so the history is not rebuilt on repeated
    /// clicks.
    /// </summary>
    public void ShowNowFriendData(string name, long roleid)
    {
        //当前正在处理该玩家
        if (nowFriendID == roleid)
            return;
        nowFriendName = name;

        nowFriendID = roleid;

        mName.text = Global.GetTip("p_10159",StringHelper.GetShortName(name));
        mMsgItemList.contentPivot = UIWidget.Pivot.Top;
        mMsgItemList.ResetPosition();
        foreach (Transform child in mMsgItemParent)
        {
            Destroy(child.gameObject);
        }

        // Started by name so this name-based StopCoroutine can cancel a build still running for a
        // previously selected role.
        StopCoroutine("StartCreateChatItem");
        StartCoroutine("StartCreateChatItem");
    }

    IEnumerator StartCreateChatItem()
    {
        // Waits a frame so the Destroy calls from ShowNowFriendData have taken effect before new
        // items are added.
        yield return null;

        isFristChat = true;
        mMsgItemParent.localPosition = new Vector3(-252, -14, 0);
        if (Global.FriendChatDic.ContainsKey(nowFriendID))
        {
            if (Global.FriendChatDic[nowFriendID].Count > 0)
            {
                SetChatAlert();

                // Waits a frame so the alert label's height reflects the new text before
                // ChangeMsgPostition reads it.
                yield return null;

                ChangeMsgPostition();
            }
            else
            {
                GameObjectExpand.AFHide(alert_spr.gameObject);
            }

            foreach (var item in Global.FriendChatDic[nowFriendID])
            {
                CreateChatItem(item);
            }
        }
        else
        {
            GameObjectExpand.AFHide(alert_spr.gameObject);
        }

    }

    void SetChatAlert()
    {
        alert_lbl.text = Global.GetTip("PRIVATECHAT_ALERT");
        GameObjectExpand.AFShow(alert_spr.gameObject);
    }

    /// <summary>
    /// Sizes the alert to its label plus 10 and moves the messages below it; a 40-high label gives
    /// a 50-high alert and a 60-unit shift down.
    /// </summary>
    void ChangeMsgPostition()
    {
        alert_spr.height = alert_lbl.height + 10;
        mMsgItemParent.localPosition -= new Vector3(0, alert_spr.height + 10, 0);
    }

    /// <summary>
    /// Rebuilds the "1282" list, copying current friend fields into each private entry so sorting
    /// and display use live online state and other details.
    /// </summary>
    void CreateChatRole()
    {
        NGUITools.DestroyChildren(mFriendParent.transform);

        mFriendItemList.Clear();

        StartCoroutine(RePosition());

        StopItemCreate();

        var count = listPrivateRole.Count;
        for (int i = 0; i < count; i++)
        {
            var pair = listPrivateRole[i];
            if (pair.ContainsKey("ullRoleID"))
            {
                var roleId = (long)pair["ullRoleID"];
                if (Global.mInterClient.mMainCharacter.mFriends.ContainsKey(roleId))
                {
                    var io = Global.mInterClient.mMainCharacter.mFriends[roleId] as Dictionary<object, object>;
                    if (io.ContainsKey("online_state"))
                    {
                        pair["online_state"] = io["online_state"];
                    }
                    if (io.ContainsKey("gender"))
                    {
                        pair["gender"] = io["gender"];
                    }
                    if (io.ContainsKey("rebornlevel"))
                    {
                        pair["rebornlevel"] = io["rebornlevel"];
                    }
                    if (io.ContainsKey("comat_effectiveness"))
                    {
                        pair["comat_effectiveness"] = io["comat_effectiveness"];
                    }
                    if (io.ContainsKey("vip_time"))
                    {
                        pair["vip_time"] = io["vip_time"];
                    }
                    if (io.ContainsKey("friendliness"))
                    {
                        pair["friendliness"] = io["friendliness"];
                    }
                    if (io.ContainsKey("guildName"))
                    {
                        pair["guildName"] = io["guildName"];
                    }
                    if (io.ContainsKey("mapName"))
                    {
                        pair["mapName"] = io["mapName"];
                    }
                }
            }
            listPrivateRole[i] = pair;

        }

        listPrivateRole.Sort(FriendSort);

        createFriendItemCor = StartCoroutine(CreateFriendItem(listPrivateRole));

        if (listPrivateRole.Count == 0)
        {
            None_tf.gameObject.SetActive(true);

            SetNoneTip("F_D_11604");
        }
        else
        {
            None_tf.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Reuses existing widgets by index and instantiates the rest, yielding after items 6, 12, 18
    /// and so on; 14 entries take three frames.
    /// </summary>
    IEnumerator CreateFriendItem(List<Dictionary<object, object>> relationshipList)
    {
        for (int i = 0; i < relationshipList.Count; i++)
        {
            if (i >= mFriendItemList.Count)
            {
                FriendItemData friendItemData = Global.AddWidget<FriendItemData>(mFriendParent.transform, mFriendItem);
                mFriendItemList.Add(friendItemData);
            }
            else
            {
                GameObjectExpand.AFShow(mFriendItemList[i].gameObject);
            }

            // Queues a deferred reposition per item so the grid lays out while items are still
            // arriving.
            StartCoroutine(RePosition());

            if (i != 0 && i % 6 == 0)
            {
                yield return null;
            }
        }

        if (relationshipList.Count == 0)
        {
            None_tf.gameObject.SetActive(true);
        }
        else
        {
            None_tf.gameObject.SetActive(false);
        }

        mFriendParent.repositionNow = true;
        mFriendList.ResetPosition();
    }

    /// <summary>
    /// Waits a frame for created and destroyed children to settle, then resets the clip region and
    /// background for the mode: 506 high at y 10 for "1282", 464 high at y -10 otherwise.
    /// </summary>
    IEnumerator RePosition()
    {
        yield return null;

        mFriendParent.repositionNow = true;

        UIPanel panel = mFriendList.GetComponent<UIPanel>();

        if (panel != null)
        {
            panel.clipOffset = Vector2.zero;

            if (mType == "1282")
            {
                panel.baseClipRegion = new Vector4(0, 0, 298, 506);
                

                TransformExpand.AFSetY(mLeftInnerBg.transform, 10);
                mLeftInnerBg.height = 506;
                
                mFriendList.transform.localPosition = new Vector3(-358, 10, 0);
            }
            else
            {
                panel.baseClipRegion = new Vector4(0, 0, 298, 464);
                
                TransformExpand.AFSetY(mLeftInnerBg.transform, -10);
                mLeftInnerBg.height = 464;

                mFriendList.transform.localPosition = new Vector3(-358, -10, 0);
            }
        }

        mFriendList.ResetPosition();
    }

    void ChangeButton_Label()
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

    void ChangeButton_Sprite()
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

    /// <summary>
    /// Pins overflowing chat content to the bottom so the newest lines are in view, and short
    /// content to the top.
    /// </summary>
    public void ChangePanelPosition()
    {
        if (mMsgItemList.shouldMoveVertically)
        {
            mMsgItemList.contentPivot = UIWidget.Pivot.Bottom;
            mMsgItemList.ResetPosition();
        }
        else
        {
            mMsgItemList.contentPivot = UIWidget.Pivot.Top;
            mMsgItemList.ResetPosition();
        }
    }

    /// <summary>
    /// Checks run in order: no selected role, blacklist tab in "1296" mode, then empty input; each
    /// shows an alert and sends nothing.
    /// </summary>
    public void SendMsg()
    {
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

        string msgStr = mInput.value;

        mInput.value = "";

        // Replaces the first occurrence of the bracketed item name with link markup; with name
        // "[Sword]" and id "123" the text becomes "[url=event:local_goodsTips_123_%d]" + colour +
        // "[Sword][-][/url]".
        if (!string.IsNullOrEmpty(mSelectItemName) && msgStr.Contains(mSelectItemName))
        {
            int index = msgStr.IndexOf(mSelectItemName);

            msgStr = msgStr.Remove(index, mSelectItemName.Length);

            string colorStr = ColorFormatHelper.GetHexColorByQuality(mSelectItemQuality);

            string newKey = "[url=event:local_goodsTips_" + mSelectItemId + "_" + "%d]" + colorStr + mSelectItemName + "[-][/url]";

            msgStr = msgStr.Insert(index, newKey);
        }

        if (!string.IsNullOrEmpty(mSelectSlaveName) && msgStr.Contains(mSelectSlaveName))
        {
            int index = msgStr.IndexOf(mSelectSlaveName);

            msgStr = msgStr.Remove(index, mSelectSlaveName.Length);

            string colorStr = ColorFormatHelper.GetHexColorByQuality(mSelectSlaveQuality);

            string newKey = "[url=event:local_goodsTips_" + mSelectSlaveId + "_" + "%d]" + colorStr + mSelectSlaveName + "[-][/url]";

            msgStr = msgStr.Insert(index, newKey);
        }

        // The kind-1 index, when set, takes precedence over the bag position as the value sent
        // with the chat.
        int pos = mSelectItemPos;

        // 判断是否为斩虫信息
        if (mSelectSlaveIndex != int.MaxValue)
        {
            pos = mSelectSlaveIndex;
        }

        GameHttpReportedManager._instance.ChatLog ("5", msgStr, nowFriendID.ToString(), nowFriendName);
        Global.mInterClient.PrivateChat(nowFriendID, msgStr, pos);

        // Clears both pending positions so the next message carries no link position unless a new
        // one is picked.
        mSelectSlaveIndex = mSelectItemPos = int.MaxValue;
    }

    /// <summary>
    /// Accepts "0", "1" or "2"; any other string only clears the list, chat and selection and
    /// refreshes the tab highlight.
    /// </summary>
    public void SeleteButton(string button)
    {
         foreach (Transform child in mFriendParent.transform)
        {
            Destroy(child.gameObject);
        }

        foreach (Transform child in mMsgItemParent)
        {
            Destroy(child.gameObject);
        }

        mName.text = "";
        nowFriendID = 0;
        nowFriendName = "";

        switch (button)
        {
            case "0":
                mNowPage = 0;
                RefreshFriend(FRIENDS);
                SetNoneTip("F_no_friend");
                break;

            case "1":
                mNowPage = 1;
                RefreshFriend(ENEMY);
                SetNoneTip("F_D_11605");
                break;

            case "2":
                RefreshFriend(BLACKLIST);
                mNowPage = 2;
                SetNoneTip("F_D_11606");
                break;
        }

        ChangeButton_Label();

        ChangeButton_Sprite();
    }

    /// <summary>
    /// Swaps the keyboard and voice panels and the toggle icon, then flips isKeyboard_Input so the
    /// next call swaps back.
    /// </summary>
    public void ChangeInput()
    {
        if (isKeyboard_Input)
        {
            GameObjectExpand.AFShow(mVoice_InputPanel);
            GameObjectExpand.AFHide(mKeyboard_InputPanel);
            mLoge.spriteName = "btn_jianpan1";
        }
        else
        {
            GameObjectExpand.AFHide(mVoice_InputPanel);
            GameObjectExpand.AFShow(mKeyboard_InputPanel);
            mLoge.spriteName = "btn_huatong";

        }

        mLoge.MakePixelPerfect();

        isKeyboard_Input = !isKeyboard_Input;
    }

    /// <summary>
    /// Opens the add-friend panel as a child, ten depth levels above this window, with its list and
    /// search panels one level above that.
    /// </summary>
    public void AddFriend()
    {
        GameObject go = GameObject.Instantiate(mAddFriendPanel) as GameObject;

        go.transform.parent = transform;

        go.transform.localPosition = Vector3.zero;

        go.transform.localScale = Vector3.one;

        go.GetComponent<UIPanel>().depth = GetComponent<UIPanel>().depth + 10;

        AddFriendPanelData data = go.GetComponent<AddFriendPanelData>();

        data.mFriendItemList.GetComponent<UIPanel>().depth = go.GetComponent<UIPanel>().depth + 1;
        data.mFind_input.GetComponent<UIPanel>().depth = go.GetComponent<UIPanel>().depth + 1;
        data.SendMsg();

        MsgDispatch.SendMsg("FriendData_AddFriend");
    }

    /// <summary>
    /// Ends a recording still active after WaitForSecondsCache.WaitForSeconds_30; started and
    /// stopped by name from SoundRecording and EndSoundRecording.
    /// </summary>
    IEnumerator autoStopRecording()
    {
        yield return WaitForSecondsCache.WaitForSeconds_30;

        if (isRecording)
        {
            LoggerHelper.Debug("autoStopRecording------->3");
            EndSoundRecording();
        }
    }

    public void SoundRecording()
    {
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

        mSoundBtnLab.text = Global.GetTip("F_D_11610");
        mVoice_InputPanel.GetComponent<UISprite>().spriteName = "img_yuyinanjdi";
        // Doubles the button collider so the press keeps registering if the finger drifts;
        // EndSoundRecording and DragOut restore it to the widget size.
        mSoundBtn.size = mSoundBtn.size * 2;
        isRecording = true;
        // The recorder receives type "7" plus the selected role's id and name.
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("type", "7");
        dic.Add("roleid", nowFriendID);
        dic.Add("rolename", nowFriendName);

        MsgDispatch.SendMsg("SoundRecording", dic);

        StopCoroutine("autoStopRecording");
        StartCoroutine("autoStopRecording");
    }

    private bool isRecording;

    public void EndSoundRecording()
    {
        // The timeout is cancelled before the guards, so it stops even when the early returns skip
        // the rest.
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
        mVoice_InputPanel.GetComponent<UISprite>().spriteName = "img_yuyinanjdi";
        BoxColliderExpand.AFAdjustToMatchNGUIWidget(mSoundBtn);

        // The flag makes "EndSoundRecording" go out only once, whether the user, the timeout or
        // OnDestroy ends it.
        if (isRecording)
        {
            isRecording = false;
            MsgDispatch.SendMsg("EndSoundRecording");
        }
    }

    public void DragOut()
    {
        BoxColliderExpand.AFAdjustToMatchNGUIWidget(mSoundBtn);
        MsgDispatch.SendMsg("VoiceController_DragOut");
    }

    /// <summary>
    /// Emote codes have the form "#&lt;1-4 digits&gt;$"; with five already in the input, such as
    /// "#1$#2$#3$#4$#5$", another is refused with an alert.
    /// </summary>
    void GetBiaoQingName(object param)
    {
        var coll = new Regex("#\\d{1,4}\\$").Matches(mInput.value);
        if (coll != null && coll.Count >= 5)
        {
            Global.Alert(Global.GetTip("ALERT_CHAT_EMOJI_NUM_LIMITED"));
            return;
        }

        string nmae = param.ToString();

        mInput.value += nmae;
    }

    /// <summary>
    /// Expects [kind, name, id, quality, position]; kind 0 sets the bag-item link fields and kind 1
    /// the other set, and any other kind does nothing.
    /// </summary>
    public void GetBagOrZhanChongName(object param)
    {
        List<object> receiveList = (List<object>)param;

        if (receiveList.Count < 4)
            return;

        if (AFUtil.ParseInt(receiveList[0].ToString(), 0) == 0) // 背包
        {
            //删除上次替换的内容
            if (!string.IsNullOrEmpty(mSelectItemName) && mInput.value.Contains(mSelectItemName))
            {
                // Removes the previously inserted name first, so only one link of each kind is
                // pending in the input.
                mInput.value = mInput.value.Replace(mSelectItemName, "");
            }

            //显示[iconname]名称
            mSelectItemName = "[" + receiveList[1].ToString() + "]";

            mSelectItemId = receiveList[2].ToString();

            mSelectItemQuality = AFUtil.ParseInt(receiveList[3].ToString(), 0);

            mSelectItemPos = AFUtil.ParseInt(receiveList[4].ToString(), 0);

            mInput.value += mSelectItemName;

        }
        else if (1 == AFUtil.ParseInt(receiveList[0].ToString(), 0))  // 斩虫
        {
            //删除上次替换的内容
            if (!string.IsNullOrEmpty(mSelectSlaveName) && mInput.value.Contains(mSelectSlaveName))
            {
                mInput.value = mInput.value.Replace(mSelectSlaveName, "");
            }

            //显示[iconname]名称
            mSelectSlaveName = "[" + receiveList[1].ToString() + "]";

            mSelectSlaveId = receiveList[2].ToString();

            mSelectSlaveQuality = AFUtil.ParseInt(receiveList[3].ToString(), 0);

            mSelectSlaveIndex = AFUtil.ParseInt(receiveList[4].ToString(), 0);

            mInput.value += mSelectSlaveName;
        }
    }

    public GameObject mSmilepanel;
    public UIGrid mBiaoQingItemParent;
    public GameObject mBiaoQingItem;
    public List<UISprite> Smile_Button_Effect;
    public UIGrid mBagParent;
    public GameObject mBagItem;

    public GameObject mBeiBaoBg;

    public UIGrid mSlaveParent;
    public GameObject mSlaveItem;
    public UILabel mNoSlaveTitle;

    /// <summary>
    /// Opening resets the picker to the emote tab and shows the panel 0.05 seconds later through
    /// Invoke.
    /// </summary>
    public void OpenSmilePanel()
    {
        if (mSmilepanel.activeSelf)
        {
            GameObjectExpand.AFHide(mSmilepanel);
        }
        else
        {
            ChangeSmalieType("0");
            Invoke("DelayShowSmilePanel", 0.05f);
        }
    }

    void DelayShowSmilePanel()
    {
        GameObjectExpand.AFShow(mSmilepanel);
    }

    /// <summary>
    /// "0" shows emotes, "1" shows bag page 0 with its background, "2" shows the kind-2 grid; the
    /// same string, parsed, chooses the highlighted tab.
    /// </summary>
    public void ChangeSmalieType(string type)
    {
        switch (type)
        {
            case "0":
                GameObjectExpand.AFHide(mBagParent.gameObject);
                GameObjectExpand.AFHide(mSlaveParent.gameObject);
                GameObjectExpand.AFHide(mBeiBaoBg);
                GameObjectExpand.AFHide(mNoSlaveTitle.gameObject);
                GameObjectExpand.AFShow(mBiaoQingItemParent.gameObject);
                CreateBiaoQingItem();
                break;

            case "1":
                GameObjectExpand.AFHide(mBiaoQingItemParent.gameObject);
                GameObjectExpand.AFHide(mSlaveParent.gameObject);
                GameObjectExpand.AFHide(mNoSlaveTitle.gameObject);
                GameObjectExpand.AFShow(mBagParent.gameObject);
                GameObjectExpand.AFShow(mBeiBaoBg);
                mNowBagPage = 0;
                CreateBag();
                break;

            case "2":
                GameObjectExpand.AFHide(mBiaoQingItemParent.gameObject);
                GameObjectExpand.AFHide(mBagParent.gameObject);
                GameObjectExpand.AFShow(mSlaveParent.gameObject);
                GameObjectExpand.AFHide(mBeiBaoBg);
                CreateSlave();
                break;
        }

        ChangeSmalieTypeButtonEffect(AFUtil.ParseInt(type, 0));
    }

    void ChangeSmalieTypeButtonEffect(int buttonType)
    {
        for (int i = 0; i < Smile_Button_Effect.Count; i++)
        {
            if (i == buttonType)
            {
                GameObjectExpand.AFShow(Smile_Button_Effect[i].gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(Smile_Button_Effect[i].gameObject);
            }
        }
    }

    /// <summary>
    /// The 48 emote buttons are built once; later calls only reposition the existing grid.
    /// </summary>
    void CreateBiaoQingItem()
    {
        if (mBiaoQingItemParent.transform.childCount > 0)
        {
            mBiaoQingItemParent.Reposition();
            return;
        }

        for (int i = 0; i < 48; i++)
        {
            GameObject go = Instantiate(mBiaoQingItem) as GameObject;

            go.transform.parent = mBiaoQingItemParent.transform;
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;

            ChatBiaoQingItemData data = go.GetComponent<ChatBiaoQingItemData>();
            // Button n uses sprite "n" and code "#n$", the pattern that GetBiaoQingName counts in
            // the input.
            data.mBiaoQing.spriteName = (i + 1).ToString();
            data.IDName = "#" + (i + 1).ToString() + "$";
            data.InitType(2);
        }
        mBiaoQingItemParent.Reposition();
    }

    IEnumerator BiaoQingReposition()
    {
        yield return null;

        mBiaoQingItemParent.Reposition();
    }

    /// <summary>
    /// Snapshots the bag and rounds the page count up at 24 per page: 50 items give 2 full pages
    /// plus 1, so 3; an empty bag gives 0 pages.
    /// </summary>
    void CreateBag()
    {
        InterItemList.Clear();

        InterItemList.AddRange(Global.mInterClient.BagItemDic.Values);

        BagSumPage = InterItemList.Count / 24;

        if (InterItemList.Count % 24 > 0)
        {
            BagSumPage = BagSumPage + 1;
        }

        deleteBagItem();

        CreateBagItem(0);
    }

    List<InterMsg.InterItem> InterItemList = new List<InterMsg.InterItem>();

    /// <summary>
    /// Builds slots page*24 to page*24+23 and stops at the end of the list; items with no entry in
    /// mItemDesp2 are skipped but still use a slot.
    /// </summary>
    void CreateBagItem(int page)
    {
        for (int i = page * 24; i < (page + 1) * 24; i++)
        {
            if (InterItemList.Count <= i)
            {
                return;
            }

            if (InterClient.mItemDesp2.ContainsKey(InterItemList[i].mTypeID))
            {
                GameObject go = Instantiate(mBagItem) as GameObject;
                go.transform.parent = mBagParent.transform;

                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;


                ChatBagItemData data = go.GetComponent<ChatBagItemData>();

                data.InitType(1);

                var IDesp = InterClient.mItemDesp2[InterItemList[i].mTypeID];
            
                data.mName = IDesp._DB._name;
                data.Id = IDesp._DB._item_id;
                data.mQuality = IDesp._DB._quality;
                data.Pos = InterItemList[i].mPosition;

                UITextureParam param = new UITextureParam(data.mIcon.gameObject);
                param.texturePath = AssetsManager.data_GoodIconPath + IDesp._DB._icon_id.ToString();
                param.texture = data.mIcon;

                UITextureManager.Instance.LoadTexture(param);

                // Qualities 1 to 5 get their own frame; any other value falls back to the frame
                // for quality 0.
                switch (IDesp._DB._quality)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                        data.mIconBg.spriteName = EquipUtil.GetQualityBgSprName(IDesp._DB._quality);
                        break;
                    default:
                        data.mIconBg.spriteName = EquipUtil.GetQualityBgSprName(0);
                        break;
                }
            }

            mBagParent.Reposition();

            if (mCreateBgCor != null)
            {
                StopCoroutine(mCreateBgCor);
            }

            // Restarted on every slot, so only the last started CreateBagBgItem is left running.
            mCreateBgCor = StartCoroutine(CreateBagBgItem(page + 1));
        }
    }

    /// <summary>
    /// Destroy takes effect at the end of the frame, so the grid reposition is deferred a frame.
    /// </summary>
    void deleteBagItem()
    {
        foreach (Transform child in mBagParent.transform)
        {
            Destroy(child.gameObject);
        }

        StartCoroutine(BagReposition());
    }

    IEnumerator BagReposition()
    {
        yield return null;

        mBagParent.Reposition();
    }

    int BagSumPage;

    int mNowBagPage = 0;

    /// <summary>
    /// Bounded at page 0; the tween target x is -page * PageDistance - 15, so page 1 tweens to
    /// -1081.
    /// </summary>
    void PageUp(object param)
    {
        if (mNowBagPage > 0)
        {
            mNowBagPage--;

            Vector3 from = new Vector3(mBeiBaoBg.transform.localPosition.x, mBeiBaoBg.transform.localPosition.y);
            Vector3 to = new Vector3(-mNowBagPage * PageDistance - 15, mBeiBaoBg.transform.localPosition.y);

            PlayAnim(mBeiBaoBg.gameObject, from, to, 0.1f, 0);
        }
    }

    /// <summary>
    /// Bounded at BagSumPage - 1, so with 0 or 1 pages the bag never advances.
    /// </summary>
    void PageDown(object param)
    {
        if (mNowBagPage < BagSumPage - 1)
        {
            mNowBagPage++;

            Vector3 from = new Vector3(mBeiBaoBg.transform.localPosition.x, mBeiBaoBg.transform.localPosition.y);
            Vector3 to = new Vector3(-mNowBagPage * PageDistance - 15, mBeiBaoBg.transform.localPosition.y);

            PlayAnim(mBeiBaoBg.transform.gameObject, from, to, 0.1f, 0);
        }
    }

    /// <summary>
    /// Horizontal step per bag page used by PageUp and PageDown.
    /// </summary>
    private float PageDistance = 1066;

    /// <summary>
    /// The parameter is ignored; the red point shows whenever any friend requests are pending.
    /// </summary>
    void RefreshRP(object param)
    {
        mReqFriendRP.SetActive(UIMsgReceive.instance.mAllReqFriendInfoDic.Count > 0);
    }

    /// <summary>
    /// Clears the current bag slots, tweens obj from its current position, and rebuilds page
    /// mNowBagPage when the tween finishes.
    /// </summary>
    void PlayAnim(GameObject obj, Vector3 from, Vector3 to, float time, float delay = 0, UITweener.Style style = UITweener.Style.Once)
    {
        StopAnim(obj);

        deleteBagItem();

        TweenPosition tp = TweenPosition.Begin(obj, time, to);
        tp.from = from;
        tp.to = to;
        tp.delay = delay;
        tp.style = style;
        tp.AddOnFinished(RefeshBagItem);
    }

    void RefeshBagItem()
    {
        CreateBagItem(mNowBagPage);
    }

    /// <summary>
    /// Disables any running position tween so the new one does not fight it.
    /// </summary>
    void StopAnim(GameObject obj)
    {
        TweenPosition tp = obj.GetComponent<TweenPosition>();
        if (tp != null)
        {
            tp.enabled = false;
        }
    }

    void CreateSlave()
    {
    }

    IEnumerator SlaveRePosition()
    {
        yield return null;

        mSlaveParent.Reposition();
    }

    public void OpenFriendApply()
    {
        UIManager.GetInstance().Open("friendapplypanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private Transform addFriendButtonTrans;
    private Coroutine createFriendItemCor;

    /// <summary>
    /// When the social guide is active or its last step opened panel 1055, registers the
    /// AddFriend_Button under id 105502 with AddFriend as its action and advances the guide; if the
    /// button is missing the guide is ended instead.
    /// </summary>
    private void InitGuide()
    {
        GuideManagerLogic guideManagerLogic = ModelManager.Instance.Get<GuideManagerLogic>();

        if (guideManagerLogic.CheckIsGuideInPanel(GuideManagerLogic.GuideIdentify.GuideSociality) || guideManagerLogic.CheckLastStepIsOpenPanel(1055))
        {
            addFriendButtonTrans = mButtons.transform.Find("AddFriend_Button");

            if (addFriendButtonTrans == null)
            {
                guideManagerLogic.EndGuide(1);
            }
            else
            {
                guideManagerLogic.AddGuideAllBtnDic(105502, addFriendButtonTrans, AddFriend, true);

                guideManagerLogic.DoNextGuideStep();
            }
        }
    }

    /// <summary>
    /// Sets mBeiBaoBg to local position (-452, 70) on each run and adds the background widget only
    /// when it has no children.
    /// </summary>
    IEnumerator CreateBagBgItem(int page)
    {
        mBeiBaoBg.transform.localPosition = new Vector3(-452, 70);

        if (mBeiBaoBg.transform.childCount == 0)
        {
            GameObject bg = Global.AddWidget<Transform>(mBeiBaoBg.transform, mChatBgItemBg).gameObject;
            bg.transform.localPosition = Vector3.zero;
            yield return null;
        }
    }
}
