/*
 * Holds the chat panel's UI references and turns its UI events into calls on public DataCallLogic
 * delegates, passing null or a single string, float or GameObject argument. Init creates a logic
 * object by name, puts this component into a dictionary under "data" and broadcasts it with
 * "ChatPanel_AFUIInit", after rebuilding the message list. Scrolling to new messages runs
 * separately: the "AutoMoveDown" message picks a scrollbar target, a short Invoke arms the
 * animation and Update eases the new scrollbar toward it. Only a few actions are handled here
 * directly: opening panels, bag grid resets and the voice-input gate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using UnityEngine.UI;
using DG.Tweening;
using DG.Tweening.Core;

public class ChatPanelData : CustomBehavior
{
    #region 添加删除监听
    private void AddUIListeners()
    {
        UIEventListener.Get(gift_go).onClick = GiftClick;
    }

    
    private void AddListeners()
    {
        // Registered in Awake and removed only in OnDestroy, so the scroll message keeps reaching
        // this component while it is disabled.
        MsgDispatch.AddListener(autoMoveDown, ChatListScrollViewAutoMoveDown);
    }

    
    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(autoMoveDown, ChatListScrollViewAutoMoveDown);

        // co is a public field and is stopped here only if a coroutine has been stored in it.
        if (co != null)
        {
            StopCoroutine(co);
        }
    }
    #endregion

    #region Unity回调
    private void Awake()
    {
        AddUIListeners();
        AddListeners();

        // The emoji panel starts hidden, and MaskClose uses its active state to decide whether a
        // tap closes it or the whole panel.
        GameObjectExpand.AFHide(mSmilepanel);
    }

    private void Start()
    {

    }

    private void Update()
    {
        // Runs every frame but does nothing until startAutoMove is set by the delayed Invoke.
        ChatListScrollViewAutoMoveAnim();
    }

    private void OnDisable()
    {
        // Unlike the other delegates this one is null-checked, so disabling the panel works before
        // it is assigned.
        if (LogicOnDestroy != null)
            LogicOnDestroy(null);
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }
    #endregion

    #region 初始化聊天UI
    /// <summary>
    /// Static, so one value is shared by every instance and outlives the panel; it starts at
    /// downValue1 (148).
    /// </summary>
    public static int curDownValue = downValue1;
    public override void Init(System.Object param)
    {
        HotInterface.InitObject("LogicLibrary.ChatPanelLogic");
        // A Dictionary<object, object> param is reused and gets a "data" entry pointing at this
        // component, while any other type or null is replaced by a new dictionary. Dictionary.Add
        // throws if the caller's dictionary already holds "data".
        var dic = param as Dictionary<System.Object, System.Object>;
        if (dic != null)
        {
            dic.Add("data", this);
        }
        else
        {
            dic = new Dictionary<System.Object, System.Object>();
            dic.Add("data", this);
        }
        // The list is rebuilt before the broadcast, so receivers find mMsgItemListNew,
        // mMsgItemParent and mScrollBarNew already pointing at the new copy.
        ResetChatList();

        MsgDispatch.SendMsg("ChatPanel_AFUIInit",dic);
    }
    #endregion

    #region 聊天信息滚动列表
    public void ResetChatList()
    {
        // Stops the Update easing so it no longer drives a scrollbar from the list being
        // discarded.
        startAutoMove = false;
        foreach (Transform child in parentTf.transform)
        {
            // Destroy is deferred to the end of the frame, so old children still exist briefly
            // beside the new copy.
            Destroy(child.gameObject);
        }
        var item = UnityEngine.Object.Instantiate(chatItemList);
        // Keeps the prefab's name instead of Unity's "(Clone)" suffix.
        item.name = chatItemList.name;
        // false keeps the prefab's local position, rotation and scale under parentTf.
        item.transform.SetParent(parentTf, false);
        mMsgItemListNew = item.transform.GetComponent<UIScrollView>();
        mMsgItemListNew.ResetPosition();
        // One depth above this panel, so the list draws on top of it.
        item.transform.GetComponent<UIPanel>().depth = transform.GetComponent<UIPanel>().depth + 1;
        // The prefab layout is fixed: child 0 holds the message items and child 1 carries the
        // scrollbar, and reordering the prefab breaks both lookups.
        mMsgItemParent = item.transform.GetChild(0);
        // The existing drag area is re-pointed at the new scroll view because the old one is being
        // destroyed.
        mMsgItemDragSv.scrollView = mMsgItemListNew;
        mScrollBarNew = item.transform.GetChild(1).GetComponent<UIScrollBar>();
    }

    
    private void ChatListScrollViewAutoMoveDown(System.Object param = null)
    {
        // With "2" and sliding enabled the target is 1; with sliding off only resetIs is flagged.
        // Any other value aims at 0 and resets the view at once.
        if (param.ToString() == "2")
        {
            if (mOpenSlide)
            {
                resetIs = false;
                targetPos = 1;
            }
            else
            {
                resetIs = true;
            }
        }
        else
        {
            if (mOpenSlide)
            {
                targetPos = 0;
            }
            mMsgItemListNew.ResetPosition();
        }

        if (mOpenSlide)
        {
            Invoke("SettingChatListScrollBarValue", 0.02f); //上一条信息初始化完成后赋值 不然滚动条高度有延迟
        }
        else
        {
            // With sliding off the view just snaps via ResetPosition and no animation starts.
            mMsgItemListNew.ResetPosition();
        }
    }
    #endregion

    #region 方法体
    private bool startAutoMove;
    /// <summary>
    /// Either 0 or 1, set from the AutoMoveDown message.
    /// </summary>
    private float targetPos;
    private void SettingChatListScrollBarValue()
    {
        startAutoMove = true;
    }

    private void ChatListScrollViewAutoMoveAnim()
    {
        if (mScrollBarNew != null && startAutoMove)
        {
            // Closes a fixed share of the remaining gap each frame. For example, from 0.5 toward 1
            // with deltaTime 0.02 the factor is 0.4, giving 0.7, then 0.82, then 0.892. Lerp
            // clamps the factor at 1, so any frame slower than 0.05 s jumps straight to the
            // target.
            var t = Mathf.Lerp(mScrollBarNew.value, targetPos, Time.deltaTime * 20);
            if (mScrollBarNew != null)
            {
                mScrollBarNew.value = t;
                // Each of these three checks clamps the value and ends the animation: on reaching
                // either end of the bar, or on coming within 0.03 of the target, where it snaps
                // exactly to targetPos.
                if (mScrollBarNew.value <= 0)
                {
                    mScrollBarNew.value = 0;
                    startAutoMove = false;
                }

                if (mScrollBarNew.value >= 1)
                {
                    mScrollBarNew.value = 1;
                    startAutoMove = false;
                }

                if (Mathf.Abs(mScrollBarNew.value - targetPos) <= 0.03f)
                {
                    mScrollBarNew.value = targetPos;
                    startAutoMove = false;
                }
            }

        }
    }

    /// <summary>
    /// Every Logic* delegate below is called without a null check, so it must be assigned before
    /// its UI event fires or the call throws NullReferenceException.
    /// </summary>
    public DataCallLogic LogicMoveDone;
    public void MoveDone()
    {
        LogicMoveDone(null);
    }

    public DataCallLogic LogicClosePanel;
    public void ClosePanel()
    {
        LogicClosePanel(null);
    }

    public DataCallLogic LogicSendGPSPos;
    public void SendGPSPos()
    {
        LogicSendGPSPos(null);
    }

    public DataCallLogic LogicSendMsgButton;
    public void SendMsgButton()
    {
        LogicSendMsgButton(null);
    }

    public DataCallLogic LogicClick_NumMsg;
    public void Click_NumMsg()
    {
        LogicClick_NumMsg(null);
    }

    public DataCallLogic LogicButton_Click;
    /// <summary>
    /// num is passed through unchanged as the delegate's argument.
    /// </summary>
    public void Button_Click(string num)
    {
        LogicButton_Click(num);
    }

    public DataCallLogic LogicChangeInputType;
    public void ChangeInputType()
    {
        // Voice input is gated: when it is not open the delegate is skipped and a tip is shown
        // instead.
        if (Global.ChatYuYinIsOpen())
        {
            LogicChangeInputType(null);
        }
        else
        {
            Global.Alert(Global.GetTip("Function_OpenTip"), false);
        }
    }

    public DataCallLogic LogicCloseInputType;
    public void CloseInputType()
    {
        LogicCloseInputType(null);
    }

    public DataCallLogic LogicOpenInputType;
    public void OpenInputType()
    {
        LogicOpenInputType(null);
    }

    public DataCallLogic LogicGou_Click;
    public void Gou_Click()
    {
        LogicGou_Click(null);
    }

    public DataCallLogic LogicSoundRecording;
    public void SoundRecording()
    {
        LogicSoundRecording(null);
    }

    public DataCallLogic LogicEndSoundRecording;
    public void EndSoundRecording()
    {
        LogicEndSoundRecording(null);
    }

    public void MaskClose()
    {
        // A tap on the mask first closes the emoji panel if it is open and closes the whole chat
        // panel only otherwise. The sound plays in both cases.
        if (mSmilepanel.activeSelf)
        {
            LogicCloseSmilePanel(null);
        }
        else
        {
            LogicClosePanel(null);
        }
        LogicPlaySound(null);
    }

    public DataCallLogic LogicCloseSmilePanel;
    public void CloseSmilePanel()
    {
        LogicCloseSmilePanel(null);
    }

    public DataCallLogic LogicChangeSmalieType;
    public void ChangeSmalieType(string type)
    {
        LogicChangeSmalieType(type);
    }

    public DataCallLogic LogicShowRedControllerUI;
    public void ShowRedControllerUI()
    {
        LogicShowRedControllerUI(null);
    }

    public DataCallLogic LogicShowRedPacketPanel;
    public void ShowRedPacketPanel(GameObject go)
    {
        LogicShowRedPacketPanel(go);
    }

    public DataCallLogic LogicPlaySound;
    public void PlaySound()
    {
        LogicPlaySound(null);
    }

    public DataCallLogic LogicChangePanelPosition;
    public void ChangePanelPosition(float offset)
    {
        LogicChangePanelPosition(offset);
    }

    public DataCallLogic LogicSmilePanel;
    public void SmilePanel()
    {
        LogicSmilePanel(null);
    }

    public DataCallLogic LogicSlide_Button;
    public void Slide_Button()
    {
        LogicSlide_Button(null);
    }

    public DataCallLogic LogicDragOut;
    public void DragOut()
    {
        LogicDragOut(null);
    }

    public DataCallLogic LogicDragEnd;
    public void DragEnd()
    {

        LogicDragEnd(null);
    }

    public DataCallLogic LogicInputValueChange;
    public void InputValueChange()
    {
        LogicInputValueChange(null);
    }

    /// <summary>
    /// Named outside the Logic* pattern but used the same way, with the string passed as the
    /// argument.
    /// </summary>
    public DataCallLogic ChangeBagItemShowType;
    public void ChangeBagItemType(string msg)
    {
        ChangeBagItemShowType(msg);
    }

    public void ResetWuPinScrollBarValue()
    {
        // repositionNow makes the grid lay out again on its next update. The grid's parent must
        // carry the UIScrollView, or GetComponent returns null and ResetPosition throws.
        mBagParent.repositionNow = true;
        mBagParent.transform.parent.GetComponent<UIScrollView>().ResetPosition();
    }

    /// <summary>
    /// 对物品界面的ScrollBar复位
    /// </summary>
    /// <returns></returns>
    IEnumerator ResetWuPinScrollBar()
    {
        // Runs only when started as a coroutine; after 0.2 s it puts the bag scrollbar at 0 and
        // lays the grid out immediately.
        yield return new WaitForSeconds(0.2f);
        wuPinScrollBar.value = 0;
        mBagParent.Reposition();
    }

    public void ClickLabaBtn()
    {
        UIManager.GetInstance().Open("labapanel");
    }

    public void ClickFriendBtn()
    {
        // Opens one of two system panel ids depending on whether emailObj is currently active.
        if(emailObj.activeSelf)
            SystemOpenUtil.OpenPanel(1056);
        else
            SystemOpenUtil.OpenPanel(1055);
        Global.OpenCloseSound();
    }

    public void ClickForbidBtn()
    {
        UIManager.GetInstance().Open("chatselectpanel", null, 1000);
    }

    public void ClickZhuBoRankBtn()
    {
        SystemOpenUtil.OpenPanel(105902);
    }

    public IEnumerator WaitTime(float waitTime = 0)
    {
        // Only waits, so a caller can yield on it to pause for waitTime seconds, 0 by default.
        yield return new WaitForSeconds(waitTime);
    }
    #endregion

    #region 特效处理
    public GameObject gift_go;
    public void GiftClick(GameObject go)
    {
        PlaySound();
        UIManager.GetInstance().Open("sendgiftspanel");
    }
    #endregion

    /// <summary>
    /// ////////////////////////////标题相关
    /// </summary>


    public UISprite bQkuang_spr;
    public UISprite wPkuang_spr;
    public UISprite hBkuang_spr;
    public UISprite zDkuang_spr;
    public UIGrid zuiJinBiaoQing_grid;
    public Transform SliderIcon;
    public UILabel SliderButton_Label;
    public UILabel mMsgNum;
    public List<UISprite> Button_Effect;
    public List<UILabel> ButtonLab_Effect;
    public List<GameObject> Button_gos;
    public UIGrid Buttons_grid;
    public Coroutine co;
    public Color buttonLabColor_1, buttonLabColor_2;
    public GameObject mDownPanel;
    public GameObject mKeyBoardType;
    public UIInput mInputMsg;
    public GameObject mYuYinType;
    public UISprite mIconType;
    public GameObject mNoSpeak;
    public GameObject bgAndContent;
    public GameObject mTitleParent;
    public GameObject mTitleObj1;
    public UILabel mTitleCostGoldLab;
    public UISprite mTitleCostGoldIcon;
    public GameObject mTitleObj2;
    public UILabel giftNumLab;
    public UILabel zhuBoNameLab;

    public Transform parentTf;
    [HideInInspector]
    public UIScrollView mMsgItemListNew;
    public GameObject chatItemList;
    public UIDragScrollView mMsgItemDragSv;
    [HideInInspector]
    public Transform mMsgItemParent;
    public GameObject mMsgItem;
    public UIScrollBar mScrollBar;
    [HideInInspector]
    public UIScrollBar mScrollBarNew;
    public GameObject mSmilepanel;
    public List<GameObject> Smile_Button_Effect;
    public List<UISprite> Bag_Button_Effect;
    public List<UILabel> Bag_Button_Lable;
    public GameObject biaoQingPanelObj;
    public GameObject mBeiBaoBg;
    public UIScrollBar wuPinScrollBar;
    public UIGrid mBagParent;
    public GameObject mBagItem;
    public BoxCollider mSoundButtonBgCol;
    public GameObject emailObj;
    #region 标题
    [HideInInspector]
    public bool mOpenSlide = true;
    [HideInInspector]
    public bool resetIs = false;
    [HideInInspector]
    public int newMsgNum = 0;
    [HideInInspector]
    public bool startNewMsgNum = false;

    #endregion

    #region 表情
    public UIGrid mBiaoQingItemParent;
    public GameObject mBiaoQingItem;
    [HideInInspector]
    public bool mFirstItem = true;
    #endregion

    #region 底背包相关
    [HideInInspector]
    public float mNowItemPositionY;
    [HideInInspector]
    public float mNowTopItemPositionY;

    public DataCallLogic LogicOnDestroy;


    public GameObject chatBagItemBg_pref;

    #endregion

    #region 主持标题点击移动
    public bool mTitleParentState = true;
    #endregion
    /// <summary>
    /// The same message name registers and removes the scroll listener, so both calls and any
    /// sender must use this exact string.
    /// </summary>
    public const string autoMoveDown = "AutoMoveDown";
    public const string chatPanelClose = "ChatPanelClose";
    /// <summary>
    /// downValue1 is the initial value of the static curDownValue.
    /// </summary>
    public const int downValue1 = 148;
    public const int downValue2 = 85;
}
