/*
 * Runs the full chat panel: it switches channels, shows each channel's message history, sends text
 * and voice messages, and handles the smile panel with its BiaoQing and bag tabs. The constructor
 * registers message-dispatch listeners, and AFUIInit is the entry point that calls Awake to set
 * mData. Awake plugs this class's handlers into ChatPanelData delegate slots, and most handlers
 * return early while mData is still null. Button_Click rebuilds the message list for the chosen
 * channel into up to three pages of mOneMaxItemNum items in mChatListDic, and AddMsg appends live
 * messages by rotating those pages. Sending runs SendMsgButton, then DelaySendMsg, then SendMsg;
 * the last one routes by channel and saves recently used BiaoQing names in PlayerPrefs. The draft
 * text and the selected bag item or slave are copied into UIMsgReceive.instance, so they survive
 * closing and reopening the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DataLibrary;
using System.Text;
using System.Text.RegularExpressions;
using DG.Tweening;
using Object = UnityEngine.Object;
using YIMEngine;
using InterMsg;
namespace LogicLibrary
{
    class ChatPanelLogic
    {
        public static readonly string COMMENT = "Encoded with if-speex";
        public static readonly string PHP_URL = "http://203.0.113.10:6600/voice2.php";
        public static readonly string PHP_SECRET_KEY = "YOUR_SECRET_KEY";

        /// <summary>
        /// Set only by Awake, which AFUIInit calls when its dictionary has a "data" key; until then
        /// it is null and every guarded handler does nothing.
        /// </summary>
        private ChatPanelData mData;
        /// <summary>
        /// Seconds left before ResetAnchorScore refreshes the anchor name and score; it goes back
        /// to 60 after each refresh and whenever Button_Click selects type 5.
        /// </summary>
        private int resetAnchorTime = 60;
        /// <summary>
        /// Current channel as an int that is cast to NewChatType; it starts at -1, so the first
        /// Button_Click never matches it and always builds the list.
        /// </summary>
        private int mNowType = -1;
        /// <summary>
        /// Tracks whether the smile panel is showing; ClosePanel reads it to decide between hiding
        /// only the smile panel and closing the whole chat panel.
        /// </summary>
        private bool isShowSmilePanel;
        /// <summary>
        /// Selected bag item: bracketed name as inserted into the input, item id, quality and bag
        /// position; int.MaxValue in mSelectItemPos means no position is selected.
        /// </summary>
        private string mSelectItemName;
        private string mSelectItemId;
        private int mSelectItemQuality;
        private int mSelectItemPos;
        /// <summary>
        /// Selected slave, stored the same way as the item fields; mSelectSlaveIndex overrides
        /// mSelectItemPos in DelaySendMsg whenever it is not int.MaxValue.
        /// </summary>
        private string mSelectSlaveName;
        private string mSelectSlaveId;
        private int mSelectSlaveQuality;
        private int mSelectSlaveIndex;
        /// <summary>
        /// The chat item last reported as playing voice; SetNowPlayingSoundChat stops it when a
        /// different item starts, so only one plays at a time.
        /// </summary>
        private ChatItemData mNowPlaySoundChatItem;
        private bool mUpdateItem;
        private float PageDistance = 1140f;
        /// <summary>
        /// Bag items for the current bag tab; CreateBag refills it from BagItemDic and then
        /// replaces it with the filtered list.
        /// </summary>
        private List<InterItem> InterItemList = new List<InterItem>();
        /// <summary>
        /// Number of bag pages, rounded up; 50 items at 24 per page gives 50 / 24 = 2, plus 1 for
        /// the remainder, so 3.
        /// </summary>
        private int BagSumPage;
        private int mNowPage;
        /// <summary>
        /// True between a successful SoundRecording call and EndSoundRecording; closing paths read
        /// it to send "EndSoundRecording" before the panel goes away.
        /// </summary>
        private bool mIsRecording;
        /// <summary>
        /// Running index used as the GameObject name of each message item; CreateChatItems starts
        /// it at the channel list position of the first shown message, and AddMsg increments it
        /// after each append.
        /// </summary>
        private int mIndex;
        /// <summary>
        /// Message pages keyed 1, 2 and 3, each holding up to mOneMaxItemNum items, oldest first
        /// starting at page 1 index 0; together they never hold more than 36 items.
        /// </summary>
        private Dictionary<int, List<GameObject>> mChatListDic = new Dictionary<int, List<GameObject>>();
        private List<Vector3> mPanelWorldConners = new List<Vector3>();
        private List<ChatItemParam> mCurChannelChatList;
        private float mBeforeDragY;
        private bool mIsResetPos;
        /// <summary>
        /// Items per page; with three pages, at most 12 * 3 = 36 messages exist as GameObjects at
        /// once.
        /// </summary>
        private int mOneMaxItemNum = 12;
        public const string smileSelected = "btn_gbx1";
        public const string smileUnselected = "btn_gbx2";
        /// <summary>
        /// Sprite names that ChangeButtonEffet puts on channel buttons: channelBtnSelect on the
        /// active one and channelBtnUnSelect on all others.
        /// </summary>
        public const string channelBtnSelect = "btn_lt_anxz";
        public const string channelBtnUnSelect = "btn_lt_anwxz";
        /// <summary>
        /// ChangeInputType sets mIconType_1 when the voice input is showing and mIconType_2 when
        /// the keyboard input is showing.
        /// </summary>
        public const string mIconType_1 = "btn_wenzi";
        public const string mIconType_2 = "btn_yuyin";
        /// <summary>
        /// Bag items per page, used only for the BagSumPage count.
        /// </summary>
        private int bagItemOnePageCount = 24;
        /// <summary>
        /// Names of BiaoQing picked since the last send, joined with "|" without the '#' and '$'
        /// marks; SendMsg merges them into the recently used list and then clears this field.
        /// </summary>
        private string selectBiaoQingName = "";
        /// <summary>
        /// Handle of the running autoStopRecording coroutine, so a new recording or
        /// EndSoundRecording can stop the previous timer.
        /// </summary>
        private Coroutine autoStopRecordingCor;

        /// <summary>
        /// Listeners are registered here, before Awake has set mData, so handlers can run while
        /// mData is null; OnDestroy removes the same ten listeners.
        /// </summary>
        public ChatPanelLogic()
        {
            AllaNor.MsgDispatch.AddListener("ChatPanel_AFUIInit", AFUIInit);
            AllaNor.MsgDispatch.AddListener("ChatPanel_Update", Update);
            AllaNor.MsgDispatch.AddListener("ChatPanel_SendMsg", AddMsg);
            AllaNor.MsgDispatch.AddListener("ChatPanel_GetIconName", GetBagOrZhanChongName);
            AllaNor.MsgDispatch.AddListener("ChatPanel_GetBiaoQingName", GetBiaoQingName);
            AllaNor.MsgDispatch.AddListener("ChatPanel_SetNowPlayingSoundChat", SetNowPlayingSoundChat);
            AllaNor.MsgDispatch.AddListener("ChatPanel_ChangeRedPacketState", ChangeRedPacketState);
            AllaNor.MsgDispatch.AddListener("ChatPanel_ChangeEmailState", ChangeEmailState);
            AllaNor.MsgDispatch.AddListener("ChatPanelClose", MoveDone);

            AllaNor.MsgDispatch.AddListener(AnchorSystemViewData.Anchor_InfoChange, Update_AnchoorInfo);
        }

        void Awake(object param)
        {
            // The direct cast throws if param is not a ChatPanelData; everything after this line
            // relies on mData being set.
            mData = (ChatPanelData)param;
            mData.LogicOnDestroy = OnDestroy;
            mData.LogicMoveDone = MoveDone;
            mData.LogicClosePanel = ClosePanel;
            mData.LogicSendGPSPos = SendGPSPos;
            mData.LogicSendMsgButton = SendMsgButton;
            mData.LogicClick_NumMsg = Click_NumMsg;
            mData.LogicButton_Click = Button_Click;
            mData.LogicChangeInputType = ChangeInputType;
            mData.LogicCloseInputType = CloseInputType;
            mData.LogicOpenInputType = OpenInputType;
            mData.LogicGou_Click = Gou_Click;
            mData.LogicSoundRecording = SoundRecording;
            mData.LogicEndSoundRecording = EndSoundRecording;
            mData.LogicCloseSmilePanel = CloseSmilePanel;
            mData.LogicChangeSmalieType = ChangeSmalieType;
            mData.LogicShowRedControllerUI = ShowRedControllerUI;
            mData.LogicShowRedPacketPanel = ShowRedPacketPanel;
            mData.LogicPlaySound = PlaySound;
            mData.LogicChangePanelPosition = ChangePanelPosition;
            mData.LogicSmilePanel = SmilePanel;
            mData.LogicSlide_Button = Slide_Button;
            mData.LogicDragOut = DragOut;
            mData.LogicDragEnd = DragEnd;
            mData.LogicInputValueChange = InputValueChange;
            mData.ChangeBagItemShowType = ChangeBagItemShowType;

            // Scales bgAndContent against a 1280x720 reference and returns the ratio that the
            // offsets below use.
            float Ratio = Global.ComputeAndSetUIScale(mData.bgAndContent.transform, true, 1280, 720);
            // Half of the extra design-space width once the screen is scaled to a height of 720;
            // at 2400x1080 it is (2400 * 0.6667 - 1280) / 2 = 160, and at 1920x1080 it is 0.
            float panelChangeX = (Screen.width * (720f / (float)Screen.height) - 1280f) / 2;
            // Screens narrower than 16:9 give a negative offset, which is then scaled by Ratio; at
            // 1024x768 the offset is (960 - 1280) / 2 = -160 before scaling.
            if ((float)Screen.width / (float)Screen.height < 1.7777778f)
                panelChangeX *= Ratio;

            ChangeButtonType();
            // The panel starts 832 * Ratio units to the left of its final x of -panelChangeX and
            // slides in over 0.4 s; ClosePanel later slides it back out to a fixed -832.
            mData.bgAndContent.transform.localPosition = new Vector3(-832 * Ratio - panelChangeX, 0, 0);
            mData.bgAndContent.transform.DOLocalMove(new Vector3(-panelChangeX, 0, 0), 0.4f).SetEase(Ease.Linear);

            // A saved draft is restored only when it is not empty; the item and slave selections
            // come back with it so DelaySendMsg can still turn the bracketed names into links.
            if (!string.IsNullOrEmpty(UIMsgReceive.instance.mChatInputContent))
            {
                mData.mInputMsg.value = UIMsgReceive.instance.mChatInputContent;

                mSelectItemName = UIMsgReceive.instance.mSelectItemName;
                mSelectItemId = UIMsgReceive.instance.mSelectItemId;
                mSelectItemQuality = UIMsgReceive.instance.mSelectItemQuality;
                mSelectItemPos = UIMsgReceive.instance.mSelectItemPos;

                mSelectSlaveName = UIMsgReceive.instance.mSelectSlaveName;
                mSelectSlaveId = UIMsgReceive.instance.mSelectSlaveId;
                mSelectSlaveQuality = UIMsgReceive.instance.mSelectSlaveQuality;
                mSelectSlaveIndex = UIMsgReceive.instance.mSelectSlaveIndex;
            }

            if (Screen.width / Screen.height < 1.7777778f)
            {
                float changeScale = (Screen.width / Screen.height) / (1);
                mData.mSmilepanel.transform.localScale = new Vector3(changeScale, changeScale, changeScale);

                float panelChangeX1 = (Screen.width * 720 / Screen.height - 1280) / 2;
                mData.mSmilepanel.transform.localPosition = new Vector3(panelChangeX1, 0, 0);

            }
        }

        void StartDrag()
        {
        }

        /// <summary>
        /// If mData was never set, the method returns before removing any listener.
        /// </summary>
        void OnDestroy(object param)
        {
            if (null == mData)
            { return; }

            AllaNor.MsgDispatch.RemoveListener("ChatPanel_AFUIInit", AFUIInit);
            AllaNor.MsgDispatch.RemoveListener("ChatPanel_Update", Update);
            AllaNor.MsgDispatch.RemoveListener("ChatPanel_SendMsg", AddMsg);
            AllaNor.MsgDispatch.RemoveListener("ChatPanel_GetIconName", GetBagOrZhanChongName);
            AllaNor.MsgDispatch.RemoveListener("ChatPanel_GetBiaoQingName", GetBiaoQingName);
            AllaNor.MsgDispatch.RemoveListener("ChatPanel_SetNowPlayingSoundChat", SetNowPlayingSoundChat);
            AllaNor.MsgDispatch.RemoveListener("ChatPanel_ChangeRedPacketState", ChangeRedPacketState);
            AllaNor.MsgDispatch.RemoveListener("ChatPanel_ChangeEmailState", ChangeEmailState);
            AllaNor.MsgDispatch.RemoveListener("ChatPanelClose", MoveDone);

            // Clears the auto-play channel and tells the voice player to stop before the small
            // chat panel comes back.
            Global.mAutoChatSoundType = NewChatType.None;
            AllaNor.MsgDispatch.SendMsg("ChatMessage_StopAutoPlaySoundChat", null, true);

            // The small chat panel is shown again only when it exists and is currently inactive.
            if (null != LittleChatPanelData.Instance && null != LittleChatPanelData.Instance.gameObject && !LittleChatPanelData.Instance.gameObject.activeSelf)
            { LittleChatPanelData.Instance.gameObject.AFShow(); }

            AllaNor.MsgDispatch.RemoveListener(AnchorSystemViewData.Anchor_InfoChange, Update_AnchoorInfo);
        }

        /// <summary>
        /// Button index i is shown or hidden by Global.ChatPanelTypeIsShow(i); Reposition then
        /// closes the gaps left by hidden buttons in the grid.
        /// </summary>
        void ChangeButtonType()
        {
            for (int i = 0; i < mData.Button_gos.Count; i++)
            {
                mData.Button_gos[i].SetActive(Global.ChatPanelTypeIsShow(i));
            }
            mData.Buttons_grid.Reposition();
        }

        /// <summary>
        /// The param must be a Dictionary&lt;object, object&gt;; without one, the panel alerts,
        /// closes itself, shows the small chat panel again and ends any recording.
        /// </summary>
        void AFUIInit(object param)
        {
            Dictionary<object, object> dic = param as Dictionary<object, object>;
            if (dic==null)
            {
                Global.Alert(Global.GetTip("C_P_L_10583"));
                UIManager.GetInstance().Close("chatpanel");
                if (null!=LittleChatPanelData.Instance && null!=LittleChatPanelData.Instance.gameObject)
                {
                    LittleChatPanelData.Instance.gameObject.AFShow();
                }
                if (mIsRecording)
                {
                    AllaNor.MsgDispatch.SendMsg("EndSoundRecording", null, false);
                }
                return;
            }
            else
            {
                // The small chat panel stays hidden while this panel is open; MoveDone, OnDestroy
                // and ShowRedPacketPanel show it again.
                LittleChatPanelData.Instance.gameObject.AFHide();
            }
            if (dic.ContainsKey("data"))
            {
                Awake(dic["data"]);
            }
            // Reached with mData still null when the dictionary had no "data" key and Awake never
            // ran; nothing else is set up in that case.
            if (null==mData)
            {
                return;
            }
            if (dic.ContainsKey("text"))
            {
                mData.mInputMsg.value = dic["text"].ToString();
            }
            // "way" values "1" to "6" select that channel, and any other value, such as "9",
            // selects "0".
            if (dic.ContainsKey("way"))
            {
                string text = dic["way"].ToString();
                switch (text)
                {
                    case "1":
                        Button_Click("1");
                        break;
                    case "2":
                        Button_Click("2");
                        break;
                    case "3":
                        Button_Click("3");
                        break;
                    case "4":
                        Button_Click("4");
                        break;
                    case "5":
                        Button_Click("5");
                        break;
                    case "6":
                        Button_Click("6");
                        break;
                    default:
                        Button_Click("0");
                        break;
                }
            }
            else
            {
                string valueString = "0";
                // The last channel is stored per SDK channel and character name; channel "abc" and
                // name "Hero" give the key "abcHerochatPanelOpenChanel", which ClosePanel writes.
                string sPKeyStr = GameSdkManager._instance.GetChannel() + Global.mInterClient.mMainCharacter.mName + "chatPanelOpenChanel";
                if (PlayerPrefs.HasKey(sPKeyStr))
                {
                    valueString = PlayerPrefs.GetString(sPKeyStr);
                }
                Button_Click(valueString);
            }
        }

        void Update(object param)
        {
            if (null == mData)
            { return; }

            Ray ray = CameraManager.NguiCamera.ScreenPointToRay(Input.mousePosition);
        }

        /// <summary>
        /// Runs on Anchor_InfoChange; an empty anchorName clears the gift count, shows the
        /// P&amp;C_P&amp;11 tip and hides the gift object.
        /// </summary>
        void Update_AnchoorInfo(object param)
        {
            if (string.IsNullOrEmpty(AnchorSystemViewData.anchorName))
            {
                mData.giftNumLab.text = "";
                mData.zhuBoNameLab.text = Global.GetTip("P&C_P&11");
                mData.gift_go.AFHide();
            }
            else
            {
                // The label is rewritten only when it differs from anchorName;
                // SetAnchorNameAndScore writes a prefixed form, which this check sees as different
                // and replaces with the bare name.
                if (AnchorSystemViewData.anchorName != mData.zhuBoNameLab.text)
                {
                    mData.zhuBoNameLab.text = AnchorSystemViewData.anchorName;
                }
                mData.giftNumLab.text = AnchorSystemViewData.AnchorGiftScore.ToString();
                mData.gift_go.AFShow();
            }
        }

        /// <summary>
        /// Counts down one second per step and refreshes at zero; because the counter goes back to
        /// 60 inside the loop, the coroutine never ends on its own and stops only when stopped or
        /// when its host component is disabled or destroyed.
        /// </summary>
        IEnumerator ResetAnchorScore()
        {
            while (resetAnchorTime > 0)
            {
                yield return WaitForSecondsCache.WaitForSeconds_1;
                resetAnchorTime--;
                if (resetAnchorTime <= 0)
                {
                    if (mData != null)
                    {
                        SetAnchorNameAndScore();
                    }
                    resetAnchorTime = 60;
                }
            }
        }
        /// <summary>
        /// Three chained callbacks: GetAnchor gives the ids, GetAnchorInfo gives the nickname for
        /// the label, and GetAnchorScoreInfo gives the gift score; each step runs only after the
        /// previous callback fires.
        /// </summary>
        void SetAnchorNameAndScore()
        {
            GameYTalkManager._instance.GetAnchor(data =>
            {
                if (data != null)
                {
                    AnchorSystemViewData.anchorId = data.GameID;
                    GameYTalkManager._instance.GetAnchorInfo(data.GameID, data.AnchorID, info =>
                    {
                        AnchorSystemViewData.anchorName = info.Nickname;
                        // The label is the P&C_P&19 tip, a full-width colon, then the nickname.
                        mData.zhuBoNameLab.text = Global.GetTip("P&C_P&19") + "：" + info.Nickname;
                        mData.gift_go.SetActive(true);
                        GameYTalkManager._instance.GetAnchorScoreInfo(data.AnchorID, ScoreInfo =>
                        {
                            // A null score result leaves the previous gift count on screen.
                            if (ScoreInfo != null)
                            {
                                mData.giftNumLab.text = ScoreInfo.GiftScore.ToString();
                                AnchorSystemViewData.AnchorGiftScore = ScoreInfo.GiftScore;
                            }
                        });
                    });
                }
                else
                {
                    //主播空
                    mData.zhuBoNameLab.text = Global.GetTip("P&C_P&11");
                    // Clearing anchorName makes Update_AnchoorInfo show the empty-anchor state on
                    // its next call.
                    AnchorSystemViewData.anchorName = "";
                }
            }
                 );
        }


        //關閉動畫
        void MoveDone(object param)
        {
            // Also registered for "ChatPanelClose"; the order is: show the small chat panel, end
            // any recording, then close "chatpanel".
            if (null == mData)
            { return; }

            if (null != LittleChatPanelData.Instance && null != LittleChatPanelData.Instance.gameObject)
            { LittleChatPanelData.Instance.gameObject.AFShow(); }

            // Recording is ended by message so the recorder stops before the panel that owns
            // mIsRecording is closed.
            if (mIsRecording)
            {
                AllaNor.MsgDispatch.SendMsg("EndSoundRecording", null, false);
            }
            UIManager.GetInstance().Close("chatpanel");
        }

        void ClosePanel(object param)
        {
            if (null == mData)
            { return; }

            // The channel is remembered only on a real close, not when this call only hides the
            // smile panel; AFUIInit reads it back when no "way" is given.
            if (!isShowSmilePanel)
            { PlayerPrefs.SetString(GameSdkManager._instance.GetChannel() + Global.mInterClient.mMainCharacter.mName + "chatPanelOpenChanel", mNowType.ToString()); }

            if (isShowSmilePanel)
            {
                SmilePanel(null);
            }
            else
            {
                // Slides out to x = -832 over 0.4 s without the Ratio or panelChangeX used on
                // entry; MoveDone runs when the tween completes.
                mData.bgAndContent.transform.DOLocalMove(new Vector3(-832, 0, 0), 0.4f).SetEase(Ease.Linear).OnComplete(() =>
                {
                    MoveDone(mData.gameObject);
                });
            }
        }

        //AddMessage
        void AddMsg(object param)
        {
            // A null param casts to null and returns; any other type makes the direct cast throw.
            if (null == mData)
            { return; }

            ChatItemParam chatParam = (ChatItemParam)param;
            if (null == chatParam)
            { return; }

            // Messages whose showTypes do not include the current channel are dropped before
            // anything changes.
            if (!chatParam.showTypes.Contains(mNowType))
            { return; }

            if (chatParam.isRight)
            { mData.mInputMsg.value = ""; }

            // Every displayed message clears the item and slave selection, both here and in
            // UIMsgReceive, and ends with the saved draft cleared as well.
            UIMsgReceive.instance.mSelectItemName = mSelectItemName = "";
            UIMsgReceive.instance.mSelectItemId = mSelectItemId = "";
            UIMsgReceive.instance.mSelectItemQuality = mSelectItemQuality = 0;
            UIMsgReceive.instance.mSelectItemPos = mSelectItemPos = int.MaxValue;

            UIMsgReceive.instance.mSelectSlaveName = mSelectSlaveName = "";
            UIMsgReceive.instance.mSelectSlaveId = mSelectSlaveId = "";
            UIMsgReceive.instance.mSelectSlaveQuality = mSelectSlaveQuality = 0;
            UIMsgReceive.instance.mSelectSlaveIndex = mSelectSlaveIndex = int.MaxValue;

            UIMsgReceive.instance.mChatInputContent = "";

            ClearSelectPos();

            AddMsgToList(chatParam);
            mIndex++;
        }

        /// <summary>
        /// Resets only the two positions to int.MaxValue; names, ids and qualities stay, so
        /// DelaySendMsg can still build link text while sending position int.MaxValue.
        /// </summary>
        void ClearSelectPos()
        {
            mSelectItemPos = int.MaxValue;
            mSelectSlaveIndex = int.MaxValue;
        }

        void AddMsgToList(ChatItemParam param)
        {
            if (null == mData)
            { return; }

            // The unread counter grows only while mOpenSlide is false; 1000 unread messages show
            // as "999".
            if (!mData.mOpenSlide)
            {
                mData.newMsgNum++;
                mData.mMsgNum.transform.parent.gameObject.AFShow();
                if (mData.newMsgNum > 999)
                { mData.mMsgNum.text = "999"; }
                else
                { mData.mMsgNum.text = mData.newMsgNum.ToString(); }
            }

            int i = mChatListDic.Keys.Count;
            var debugA = i.ToString() ?? "";
            MyDebugLog(debugA);
            MyDebugLog("实例化信息Item");
            // With page 3 full and pages 1 and 2 present, the oldest item is destroyed and the
            // first item of each later page moves down one page, so the total stays at 36 and
            // order is kept.
            if (mChatListDic.ContainsKey(3))
            {
                if (mChatListDic[3].Count < mOneMaxItemNum)
                {
                    mChatListDic[3].Add(CreateMsgItem(param, mIndex, false));
                }
                else if (mChatListDic.ContainsKey(1) && mChatListDic.ContainsKey(2))
                {
                    Object.Destroy(mChatListDic[1][0]);
                    mChatListDic[1].RemoveAt(0);

                    mChatListDic[1].Add(mChatListDic[2][0]);
                    mChatListDic[2].RemoveAt(0);

                    mChatListDic[2].Add(mChatListDic[3][0]);
                    mChatListDic[3].RemoveAt(0);

                    mChatListDic[3].Add(CreateMsgItem(param, mIndex, false));
                }
            }
            else if (mChatListDic.ContainsKey(2))
            {
                if (mChatListDic[2].Count < mOneMaxItemNum)
                {
                    mChatListDic[2].Add(CreateMsgItem(param, mIndex, false));
                }
                else
                {
                    var t = new List<GameObject>();
                    mChatListDic.Add(3, t);
                    mChatListDic[3].Add(CreateMsgItem(param, mIndex, false));
                }
            }
            else if (mChatListDic.ContainsKey(1))
            {
                if (mChatListDic[1].Count < mOneMaxItemNum)
                {
                    mChatListDic[1].Add(CreateMsgItem(param, mIndex, false));
                }
                else
                {
                    var t = new List<GameObject>();
                    mChatListDic.Add(2, t);
                    mChatListDic[2].Add(CreateMsgItem(param, mIndex, false));
                }
            }
            else
            {
                var t = new List<GameObject>();
                mChatListDic.Add(1, t);
                mChatListDic[1].Add(CreateMsgItem(param, mIndex, false));
            }

            // Records the y position of the oldest live item, which is always page 1 index 0 after
            // any append above.
            mData.mNowTopItemPositionY = mChatListDic[1][0].transform.localPosition.y;
        }

        void SendGPSPos(object param)
        {
            if (null == mData)
            { return; }

            // pd is the channel that the permission check uses; type 0 is switched to channel "1"
            // first, so pd follows that switch.
            int pd = mNowType;
            if (mNowType == 0)
            {
                Button_Click("1");
                pd = 1;
            }

            // The country name is looked up from the current map's _county; if either lookup fails
            // it stays empty and no hyphen is added.
            string mapName = "";//地图所属国家
            mapinfoDB mapBase = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            if (mapBase != null)
            {
                var CountryInfo = JsonDB.Get_country_baseDB(mapBase._county);
                if (CountryInfo != null)
                {
                    mapName = CountryInfo._name;
                }
            }

            string mh = "";//国家和地图之间的连接符号
            if (!string.IsNullOrEmpty(mapName))
            {
                mh = "-";
            }

            // The link carries the raw float coordinates, while the visible text shows them
            // truncated; map 12 at x 35.7, z 80.2 with country "A" and map "B" reads "A-B【35.80】".
            string str = "[url=event:local_goto_" + Global.mInterClient.mMap.mMap_ID + "_"
                + DisplayMap.mTarget.GetTransformX() + "_" + DisplayMap.mTarget.GetTransformZ() + "_1_103"
                + "][06a611] " + mapName + mh + Global.mInterClient.mMap.mName + "【" + (int)DisplayMap.mTarget.GetTransformX()
                + "." + (int)DisplayMap.mTarget.GetTransformZ() + "】[-][/url]";

            // The position is sent only if the map allows it for channel pd; otherwise the
            // MainChat_SendPosTip alert is shown.
            if (Global.CurrentMapChatTypeIsCanSendPos(pd))
            { SendMsg(str); }
            else
            { Global.Alert(Global.GetTip("MainChat_SendPosTip")); }

        }


        void SendMsgButton(object param)
        {
            if (null == mData)
            { return; }

            int chatche = Global.GetMainChatChannelType((NewChatType)mNowType);
            Global.ChannelSendMsgCondition(chatche);

            float time = 0;
            // Type 0 has no send branch in SendMsg, so it is switched to channel "1" and the send
            // waits 0.2 s; other channels wait 0.
            if (mNowType == 0)
            {
                Button_Click("1");
                time = 0.2f;
            }
            // Runs on mData's component, so the delayed send stops if that component is disabled
            // or destroyed.
            mData.StartCoroutine(DelaySendMsg(time));
        }

        IEnumerator DelaySendMsg(float time)
        {
            // Uses real time, so the wait is not affected by Time.timeScale.
            yield return new WaitForSecondsRealtime(time);

            // An empty input shows the C_P_L_10585 alert instead of sending, but the smile panel
            // and slide state are still reset below.
            if (mData.mInputMsg.value != null && mData.mInputMsg.value != "")
            {
                string sendMsg = mData.mInputMsg.value;


                // Only the first occurrence of the bracketed name is replaced; with input "look
                // [Sword]!" and id "501" it becomes "look
                // [url=event:local_goodsTips_501_%d]<color>[Sword][-][/url]!".
                if (!string.IsNullOrEmpty(mSelectItemName) && sendMsg.Contains(mSelectItemName))
                {
                    int index = sendMsg.IndexOf(mSelectItemName);
                    sendMsg = sendMsg.Remove(index, mSelectItemName.Length);
                    string strcolor = ColorFormatHelper.GetHexColorByQuality(mSelectItemQuality);
                    string end = "[url=event:local_goodsTips_" + mSelectItemId + "_%d]" + strcolor + mSelectItemName + "[-][/url]";
                    sendMsg = sendMsg.Insert(index, end);
                }
                if (!string.IsNullOrEmpty(mSelectSlaveName) && sendMsg.Contains(mSelectSlaveName))
                {
                    int index = sendMsg.IndexOf(mSelectSlaveName);
                    sendMsg = sendMsg.Remove(index, mSelectSlaveName.Length);
                    string strcolor = ColorFormatHelper.GetHexColorByQuality(mSelectSlaveQuality);
                    string end = "[url=event:local_goodsTips_" + mSelectSlaveId + "_%d]" + strcolor + mSelectSlaveName + "[-][/url]";
                    sendMsg = sendMsg.Insert(index, end);
                }

                // A selected slave index wins over the item position; with neither set, pos stays
                // int.MaxValue.
                int pos = mSelectItemPos;
                if (mSelectSlaveIndex != int.MaxValue)
                {
                    pos = mSelectSlaveIndex;
                }

                if (GameConfigManager.IS_AF_DEMO())
                { LoggerHelper.Debug("消息发送数据==Content==" + sendMsg + "==Pos==" + pos); }
                SendMsg(sendMsg, pos);
            }
            else
            {
                Global.Alert(Global.GetTip("C_P_L_10585"));
            }

            if (isShowSmilePanel)
            {
                SmilePanel(null);
            }
            // Slide_Button toggles, so setting false first ensures it ends open: the unread
            // counter is hidden, and AutoMoveDown is sent if resetIs is set.
            mData.mOpenSlide = false;
            Slide_Button(null);
        }

        //实际发送消息
        void SendMsg(string msg, int pos = int.MaxValue)
        {
            StringBuilder sb = new StringBuilder();
            // url, vrl, URL and VRL are each replaced with *** in that order; the match is
            // case-sensitive, so forms such as "Url" pass unchanged.
            sb.Append(msg).Replace("url", "***").Replace("vrl", "***").Replace("URL", "***").Replace("VRL", "***").Replace("[url=", "[vrl=").Replace("[/url]", "[/vrl]");
            msg = sb.ToString();

            if (msg == null)
            {
                Global.Alert(Global.GetTip("C_P_L_10586"));
                return;
            }

            switch ((NewChatType)mNowType)
            {
                // Types None and Normal send nothing, but the chat log report and the BiaoQing
                // bookkeeping below still run.
                case NewChatType.None:
                case NewChatType.Normal:
                    break;
                case NewChatType.WORLD:
                    {
                        Global.mInterClient.WorldChat(msg, pos);
                    }
                    break;
                // Guild and team sends need guild membership or a group id above 0; otherwise an
                // alert is shown and nothing is sent.
                case NewChatType.GUILD:
                    {
                        if (GuildUtil.IsInGuild())
                        {
                            Global.mInterClient.GuildChat(msg, pos);
                        }
                        else
                        {
                            Global.Alert(Global.GetTip("UIM_R_10514"));
                        }
                    }
                    break;
                case NewChatType.TEAM:
                    {
                        if (Global.mInterClient.mMainCharacter.mGroupID > 0)
                        {
                            Global.mInterClient.GroupChat(msg, pos);
                        }
                        else
                        {
                            Global.Alert(Global.GetTip("UIM_R_10515"));
                        }
                    }
                    break;
                case NewChatType.FUJIN:
                    {
                        Global.mInterClient.NormalChat(msg, pos);
                    }
                    break;
                case NewChatType.ZHUBO:
                    {
                        MyDebugLog("发送消息==主播频道==" + pos);
                        //字符串中应该包含自身外形数据，心戴外形，背饰外形，坐骑外形，专属游戏ID
                        //获取外观数据
                        int headId = Global.mInterClient.mMainCharacter.GetAppearanceID(2000);
                        int clothId = Global.mInterClient.mMainCharacter.GetAppearanceID(2100);
                        int weaponId = Global.mInterClient.mMainCharacter.GetAppearanceID(2200);
 
                        // Builds one attach string from the character's data; the server copy ends
                        // in "|0" and the local copy ends in "|1", and nothing else differs.
                        string s_attachInfo = Global.GetSendAnchorMsg(3, Global.mInterClient.mMainCharacter.roleID, Global.mInterClient.mMainCharacter.mName,
                             Global.mInterClient.mMainCharacter.mGender, Global.mInterClient.mMainCharacter.mJob, headId, clothId, weaponId,
                             Global.mInterClient.mMainCharacter.mFromServerID);
                        string s_attach = s_attachInfo + "|" + 0;
                        // Sent as a RoomChat through AnchorSystemViewData.
                        ModelManager.Instance.Get<AnchorSystemViewData>().Send_Msg(msg, s_attach, YIMEngine.ChatType.RoomChat);

                        string t_attach = s_attachInfo + "|" + 1;
                        // A local TextMessage to the IM channel id is dispatched as
                        // RECV_YM_MESSAGE only when CheckMessagesCanBeSent(false) allows it.
                        YIMEngine.TextMessage t_msg = new YIMEngine.TextMessage();
                        t_msg.RecvID = GameYoumesdkConfig.mIMChannelID;
                        t_msg.Content = msg;
                        t_msg.AttachParam = t_attach;
                        if (UtilGameHelper.CheckMessagesCanBeSent(false))
                        {
                            AllaNor.MsgDispatch.SendMsg(LocalMsgType.RECV_YM_MESSAGE, t_msg, false);
                        }

                        // Only this channel clears the input here; other channels clear it in
                        // AddMsg when the echoed message has isRight set.
                        mData.mInputMsg.value = "";
                    }
                    break;
                case NewChatType.CountryAlly:
                    {
                        MyDebugLog("发送消息==盟国频道==" + pos);
                        Global.mInterClient.CountryAllyChat(msg, pos);
                    }
                    break;
                case NewChatType.Country:
                    {
                        MyDebugLog("发送消息==国家频道==" + pos);
                        Global.mInterClient.CountryChat(msg, pos);
                    }
                    break;

            }

            //聊天频道统计
            GameHttpReportedManager._instance.ChatLog(mNowType.ToString(), msg);

            //清除本地选择
            ClearSelectPos();

            //存储常用表情数据
            if (!string.IsNullOrEmpty(selectBiaoQingName))
            {
                // Merges this send's picks into the stored list: the new picks go first,
                // deduplicated, followed by older entries not just picked; stored "3|5|3|9" with
                // picks "5|2|5" is saved as "5|2|3|9".
                string listString = PlayerPrefs.GetString("RU_BiaoQing");
                string saveListStr = "";
                string selectStr = listString;
                string dataStr = selectBiaoQingName;
                List<string> tList = new List<string>();
                // With a single pick, dataStr and tList hold the whole selectBiaoQingName.
                tList.Add(dataStr);
                //单张表情判断
                if (selectBiaoQingName.Contains("|"))
                {
                    //发送的是两种以上表情 对字符串进行处理
                    dataStr = "";
                    tList = new List<string>();
                    // Keeps the first copy of each pick in order; "5|2|5" gives dataStr "5|2" and
                    // tList {5, 2}.
                    var smilesArr = selectBiaoQingName.Split('|');
                    for (int i = 0; i < smilesArr.Length; i++)
                    {
                        if (i == 0)
                        {
                            dataStr += smilesArr[i];
                            tList.Add(smilesArr[i]);
                        }
                        else
                        {
                            if (!tList.Contains(smilesArr[i]))
                            {
                                dataStr += "|" + smilesArr[i];
                                tList.Add(smilesArr[i]);
                            }
                        }
                    }
                }

                //字段已经创建
                if (!string.IsNullOrEmpty(listString))
                {
                    // The stored list is deduplicated into tList2, and entries that are also in
                    // this send's picks are left out of selectStr.
                    if (listString.Contains("|"))
                    {
                        //同上面
                        var smilesArr = listString.Split('|');
                        List<string> tList2 = new List<string>();
                        //清除重复字段
                        for (int i = 0; i < smilesArr.Length; i++)
                        {
                            if (!tList2.Contains(smilesArr[i]))
                            {
                                tList2.Add(smilesArr[i]);
                            }
                        }
                        selectStr = "";
                        for (int i = 0; i < tList2.Count; i++)
                        {
                            if (!tList.Contains(tList2[i]))
                            {
                                if (string.IsNullOrEmpty(selectStr))
                                {
                                    selectStr += tList2[i];
                                }
                                else
                                {
                                    selectStr += "|" + tList2[i];
                                }

                            }
                        }
                    }
                    else
                    {
                        if (!tList.Contains(listString))
                        {
                            selectStr = listString;
                        }
                    }

                }
                // selectStr is empty when nothing was stored or every stored entry was picked
                // again, so only the new picks are saved.
                if (string.IsNullOrEmpty(selectStr))
                {
                    PlayerPrefs.SetString("RU_BiaoQing", dataStr);
                    saveListStr = dataStr;
                }
                else
                {
                    PlayerPrefs.SetString("RU_BiaoQing", dataStr + "|" + selectStr);
                    saveListStr = dataStr + "|" + selectStr;
                }

                //保存数据 如果多余7个数据 则进行过滤多余数据
                if (saveListStr.Contains("|"))
                {
                    var smilesArr = saveListStr.Split('|');
                    string saveD = "";
                    int index = 0;
                    for (int i = 0; i < smilesArr.Length; i++)
                    {
                        if (string.IsNullOrEmpty(saveD))
                        {
                            saveD = smilesArr[i];
                        }
                        else
                        {
                            saveD += "|" + smilesArr[i];
                        }
                        index++;
                        if (index >= 7) break;
                    }
                    PlayerPrefs.SetString("RU_BiaoQing", saveD);
                }

                //因为更新了表情名称所以应重新创建常用表情按钮
                CreatRecentlyUsedBiaoQing();

                //发送完消息把该变量制空
                selectBiaoQingName = "";
            }
        }

        //实例化信息Item--生成时自动从IteDic取相应数据
        GameObject CreateMsgItem(ChatItemParam param, int index, bool up = false)
        {
            // Instantiates the mMsgItem template under mMsgItemParent and names it after index;
            // GetData fills the item from mData and the message.
            GameObject item = Object.Instantiate(mData.mMsgItem) as GameObject;
            item.transform.parent = mData.mMsgItemParent;
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;
            var vitem = item.GetComponent<ChatItemData>();
            item.name = index.ToString();
            vitem.GetData(mData, param, up);
            return item;
        }



        //移动面板位置--弃用
        void ChangePanelPosition(object param)
        {
            if (null == mData)
            { return; }

            float v = (float)param;
            if (mData.mOpenSlide)
            {
            }
        }

        //弃用
        void mScrollBarValue()
        {
            if (mData.mScrollBar.value > 0.97f)
            {
                if (mIndex >= mCurChannelChatList.Count && !mData.mOpenSlide)
                {
                    Slide_Button(null);
                }
            }
            else
            {
                if (mData.mOpenSlide)
                {
                    Slide_Button(null);
                }
            }
        }

        /// <summary>
        /// Toggles the lock state: false means new messages are counted as unread, and true hides
        /// the counter and, if resetIs is set, sends AutoMoveDown with "2".
        /// </summary>
        void Slide_Button(object param)
        {
            if (mData.mOpenSlide)
            {
                mData.mOpenSlide = false;
                mData.SliderButton_Label.text = Global.GetTip("C_P_L_10587");
                // The icon and label swap sides: icon at x 24 and label at -12 when locked,
                // mirrored when unlocked.
                mData.SliderIcon.AFSetX(24);
                mData.SliderButton_Label.transform.AFSetX(-12);

                mData.newMsgNum = 0;
                mData.startNewMsgNum = false;
                mData.resetIs = false;

                MyDebugLog("主界面聊天==锁屏==锁屏");
            }
            else
            {
                mData.mOpenSlide = true;
                mData.SliderButton_Label.text = Global.GetTip("C_P_L_10588");
                mData.SliderIcon.AFSetX(-24);
                mData.SliderButton_Label.transform.AFSetX(12);
                mData.mMsgNum.transform.parent.gameObject.AFHide();
                MyDebugLog("锁屏==不锁屏");

                if (mData.resetIs)
                {
                    AllaNor.MsgDispatch.SendMsg("AutoMoveDown", "2", false);
                }
            }
        }

        /// <summary>
        /// Forces the unlocked state with its own fixed positions, then sets mIsResetPos so
        /// Button_Click rebuilds the current channel even though the type has not changed.
        /// </summary>
        void Click_NumMsg(object param)
        {
            mData.mOpenSlide = true;
            mData.SliderButton_Label.text = Global.GetTip("C_P_L_10588");
            mData.SliderIcon.localPosition = new Vector3(-21f, -1.5f);
            mData.SliderButton_Label.transform.localPosition = new Vector3(-5f, -1f, 0);
            mData.mMsgNum.transform.parent.gameObject.AFHide();
            mIsResetPos = true;
            Button_Click(mNowType.ToString());
        }

        /// <summary>
        /// Called with the type as a string; ClearSelectPos runs even when the click is ignored.
        /// </summary>
        void Button_Click(object param)
        {
            if (null == mData)
            { return; }

            //清除本地选择
            ClearSelectPos();

            int clickType = AFUtil.ParseInt(param.ToString());
            // Clicking the current channel does nothing unless Click_NumMsg has asked for a
            // rebuild.
            if (mNowType == clickType && !mIsResetPos)
            {
                return;
            }

            //以下刷新触发
            mData.ResetChatList();
            mIsResetPos = false;

            // Forced to false and then toggled, so every channel switch ends with the slide open.
            mData.mOpenSlide = false;
            Slide_Button(null);

            mNowType = clickType;

            mData.newMsgNum = 0;
            mData.resetIs = false;
            mData.startNewMsgNum = false;

            // Object.Destroy takes effect at the end of the frame, so the old items are removed
            // after the new ones are created below.
            foreach (Transform item in mData.mMsgItemParent)
            {
                Object.Destroy(item.gameObject);
            }
            mData.mFirstItem = true;

            NewChatType chatType = (NewChatType)mNowType;


            // Each case sets the title layout, input visibility and source list; a type with no
            // case leaves the layout and mChatListDic as they were.
            switch (chatType)
            {
                case NewChatType.Normal:      //综合
                    {
                        mData.mTitleParent.AFHide();
                        SettingTitleParentOtherInfo(false, false, false);
                        CloseInputType(null);
                        CreateChatItems(Global.ZongHeChatList);
                    }
                    break;
                case NewChatType.WORLD:       //世界
                    {
                        mData.mTitleParent.AFShow();
                        SettingTitleParentOtherInfo(true, true, false);
                        OpenInputType(null);
                        CreateChatItems(Global.ShiJieChatList);

                    }
                    break;
                case NewChatType.GUILD:      //公会
                    {
                        mData.mTitleParent.AFHide();
                        SettingTitleParentOtherInfo(false, false, false);
                        OpenInputType(null);
                        CreateChatItems(Global.GongHuiChatList);
                    }
                    break;
                case NewChatType.TEAM:       //队伍
                    {
                        mData.mTitleParent.AFHide();
                        SettingTitleParentOtherInfo(false, false, false);
                        OpenInputType(null);
                        CreateChatItems(Global.DuiWuChatList);
                    }
                    break;
                case NewChatType.FUJIN:      //附近
                    {
                        mData.mTitleParent.AFHide();
                        SettingTitleParentOtherInfo(false, false, false);
                        OpenInputType(null);
                        CreateChatItems(Global.FuJinChatList);
                    }
                    break;
                case NewChatType.ZHUBO:      //主播
                    {

                        // The gift object stays hidden until the anchor info callback returns,
                        // which is the same lookup chain as SetAnchorNameAndScore.
                        mData.gift_go.SetActive(false);
                        GameYTalkManager._instance.GetAnchor(data =>
                        {
                            if (data != null)
                            {
                                AnchorSystemViewData.anchorId = data.GameID;
                                GameYTalkManager._instance.GetAnchorInfo(data.GameID, data.AnchorID, info =>
                                {
                                    AnchorSystemViewData.anchorName = info.Nickname;
                                    mData.zhuBoNameLab.text = Global.GetTip("P&C_P&19") + "：" + info.Nickname;
                                    mData.gift_go.SetActive(true);
                                    GameYTalkManager._instance.GetAnchorScoreInfo(data.AnchorID, ScoreInfo =>
                                    {
                                        if (ScoreInfo != null)
                                        {
                                            mData.giftNumLab.text = ScoreInfo.GiftScore.ToString();
                                            AnchorSystemViewData.AnchorGiftScore = ScoreInfo.GiftScore;
                                        }
                                    });
                                });
                            }
                            else
                            {
                                //主播空
                                mData.zhuBoNameLab.text = Global.GetTip("P&C_P&11");
                                AnchorSystemViewData.anchorName = "";
                            }
                        }
                         );


                        mData.mTitleParent.AFShow();
                        SettingTitleParentOtherInfo(true, false, true);
                        OpenInputType(null);
                        CreateChatItems(Global.ZhuBoChatList);
                    }
                    break;
                case NewChatType.SYSTEM:      //系统
                    {
                        mData.mTitleParent.AFHide();
                        SettingTitleParentOtherInfo(false, false, false);
                        CloseInputType(null);
                        CreateChatItems(Global.XiTongChatList);
                    }
                    break;
                case NewChatType.CountryAlly:      //盟国
                    {
                        //导入频道信息
                        mData.mTitleParent.AFHide();
                        SettingTitleParentOtherInfo(false, false, false);
                        OpenInputType(null);
                        CreateChatItems(Global.CountryAllyChatList);

                        MyDebugLog("切换到==盟国");
                    }
                    break;
                case NewChatType.Country:       //国家
                    {
                        mData.mTitleParent.AFShow();
                        SettingTitleParentOtherInfo(true, true, false);
                        OpenInputType(null);
                        CreateChatItems(Global.CountryChatList);

                        MyDebugLog("切换到==国家");
                    }
                    break;
            }

            //恢复主播分数
            if (mNowType == 5)
            {
                resetAnchorTime = 60;
                if (null != mData.co)
                {
                    mData.StopCoroutine(mData.co);
                }
                mData.co = mData.StartCoroutine(ResetAnchorScore());
            }

            // Button highlight index: type 9 highlights button 8, type 10 highlights button 7, and
            // any other type highlights the button with its own index.
            if (mNowType == 9)
            {
                ChangeButtonEffet(mNowType - 1);
            }
            else if (mNowType == 10)
            {
                ChangeButtonEffet(mNowType - 3);
            }
            else
            {
                ChangeButtonEffet(mNowType);
            }

            // Re-applies the email icon from the global notify flag after each switch.
            ChangeEmailState(Global.uiMsgReceive.mainPanelIconNotify.showEmail);
        }

        /// <summary>
        /// Reads the per-channel int preference: a missing key or 0 gives false, any other value
        /// gives true, and channels without a case give false.
        /// </summary>
        bool AutoIsPlaySoundChat()
        {
            bool playSound = false;
            NewChatType chatType = (NewChatType)mNowType;
            switch (chatType)
            {
                case NewChatType.WORLD:       //世界
                    {
                        if (!PlayerPrefs.HasKey("little_chat_worldYunYin"))
                        {
                            playSound = false;
                        }
                        else if (PlayerPrefs.GetInt("little_chat_worldYunYin") == 0)
                        {
                            playSound = false;
                        }
                        else
                        {
                            playSound = true;
                        }

                    }
                    break;
                case NewChatType.CountryAlly:       //盟国
                    {
                        if (!PlayerPrefs.HasKey("little_chat_mengguoYunYin"))
                        {
                            playSound = false;
                        }
                        else if (PlayerPrefs.GetInt("little_chat_mengguoYunYin") == 0)
                        {
                            playSound = false;
                        }
                        else
                        {
                            playSound = true;
                        }

                    }
                    break;
                case NewChatType.Country:       //国家
                    {
                        if (!PlayerPrefs.HasKey("little_chat_guojiaYunYin"))
                        {
                            playSound = false;
                        }
                        else if (PlayerPrefs.GetInt("little_chat_guojiaYunYin") == 0)
                        {
                            playSound = false;
                        }
                        else
                        {
                            playSound = true;
                        }

                    }
                    break;
                case NewChatType.GUILD:      //公会
                    {
                        if (!PlayerPrefs.HasKey("little_chat_bangpaiYunYin"))
                        {
                            playSound = false;
                        }
                        else if (PlayerPrefs.GetInt("little_chat_bangpaiYunYin") == 0)
                        {
                            playSound = false;
                        }
                        else
                        {
                            playSound = true;
                        }

                    }
                    break;
                case NewChatType.TEAM:       //队伍
                    {
                        if (!PlayerPrefs.HasKey("little_chat_duiwuYunYin"))
                        {
                            playSound = false;
                        }
                        else if (PlayerPrefs.GetInt("little_chat_duiwuYunYin") == 0)
                        {
                            playSound = false;
                        }
                        else
                        {
                            playSound = true;
                        }
                    }
                    break;
                case NewChatType.FUJIN:      //附近
                    {
                        if (!PlayerPrefs.HasKey("little_chat_fujinYunYin"))
                        {
                            playSound = false;
                        }
                        else if (PlayerPrefs.GetInt("little_chat_fujinYunYin") == 0)
                        {
                            playSound = false;
                        }
                        else
                        {
                            playSound = true;
                        }

                    }
                    break;
            }

            return playSound;
        }

        /// <summary>
        /// With the title shown, the list is 510x560 at y 22 and curDownValue is 90 + 50 + 8 = 148;
        /// without it, the list is 510x620 at y 42 and curDownValue is 85, so the title takes 60
        /// units of height.
        /// </summary>
        void SettingTitleParentOtherInfo(bool openIs, bool openTitleIs1 = false, bool openTitleIs2 = false)
        {


            if (openIs)
            {
                ChatPanelData.curDownValue = 90 + 50 + 8;

                UIPanel newPanel = mData.mMsgItemListNew.GetComponent<UIPanel>();
                newPanel.clipOffset = Vector2.zero;
                newPanel.SetRect(0, 0, 510, 560);
                mData.mMsgItemListNew.transform.localPosition = new Vector3(-281f, 22, 0);
                // The drag collider matches the clip height; it is centered at y 0 with the title
                // and at y 40 without it.
                if (mData.mMsgItemDragSv != null)
                {
                    var boxC = mData.mMsgItemDragSv.transform.GetComponent<BoxCollider>();
                    boxC.size = new Vector3(500, 560);
                    boxC.center = new Vector3(42f, 0, 0);
                }
                mData.mMsgItemParent.transform.localPosition = new Vector3(-25f, -300 - 46, 0);
            }
            else
            {
                ChatPanelData.curDownValue = 85;

                UIPanel newPanel = mData.mMsgItemListNew.GetComponent<UIPanel>();
                newPanel.clipOffset = Vector2.zero;
                newPanel.SetRect(0, 0, 510, 620);
                mData.mMsgItemListNew.transform.localPosition = new Vector3(-281f, 42, 0);
                if (mData.mMsgItemDragSv != null)
                {
                    var boxC = mData.mMsgItemDragSv.transform.GetComponent<BoxCollider>();
                    boxC.size = new Vector3(500, 620);
                    boxC.center = new Vector3(42f, 40, 0);
                }
                mData.mMsgItemParent.transform.localPosition = new Vector3(-25f, -300 - 57, 0);
            }

            mData.mTitleParentState = openIs;

            // If both title flags are set, mTitleObj1 wins.
            if (openTitleIs1)
            {
                mData.mTitleObj1.AFShow();
                mData.mTitleObj2.AFHide();
            }
            else if (openTitleIs2)
            {
                mData.mTitleObj2.AFShow();
                mData.mTitleObj1.AFHide();
            }
            else
            {
                mData.mTitleObj1.AFHide();
                mData.mTitleObj2.AFHide();
            }
            RefreshChannelTitleInfo();
        }

        /// <summary>
        /// Maps the channel to a chatLimitInfos key: types 1 to 4 use the same key, 5 uses 8, 10
        /// uses 7 and 9 uses 6; any other type leaves the cost display unchanged.
        /// </summary>
        void RefreshChannelTitleInfo()
        {
            string[] info = null;
            if (mNowType == 1)
            {
                if (Global.chatLimitInfos.ContainsKey(1))
                {
                    info = Global.chatLimitInfos[1];
                }
            }
            else if (mNowType == 2)
            {
                if (Global.chatLimitInfos.ContainsKey(2))
                {
                    info = Global.chatLimitInfos[2];
                }
            }
            else if (mNowType == 3)
            {
                if (Global.chatLimitInfos.ContainsKey(3))
                {
                    info = Global.chatLimitInfos[3];
                }
            }
            else if (mNowType == 4)
            {
                if (Global.chatLimitInfos.ContainsKey(4))
                {
                    info = Global.chatLimitInfos[4];
                }
            }
            else if (mNowType == 5)
            {
                if (Global.chatLimitInfos.ContainsKey(8))
                {
                    info = Global.chatLimitInfos[8];
                }
            }
            else if (mNowType == 10)
            {
                if (Global.chatLimitInfos.ContainsKey(7))
                {
                    info = Global.chatLimitInfos[7];
                }
            }
            else if (mNowType == 9)
            {
                if (Global.chatLimitInfos.ContainsKey(6))
                {
                    info = Global.chatLimitInfos[6];
                }
            }

            if (info != null)
            {
                // Entries 3 and 4 are the sprite name and the text for the cost icon; an entry
                // that is too short throws, which is caught, so the previous values stay.
                try
                {
                    string title2Type = info[3];
                    string title2Value = info[4];
                    mData.mTitleCostGoldIcon.spriteName = title2Type;
                    mData.mTitleCostGoldLab.text = title2Value;
                }
                catch
                {

                }
            }

            ChangeZhuBO();
        }


        /// <summary>
        /// Type 5 hides the input-mode icon and, if the keyboard input is hidden, flips to it, so
        /// that channel always uses keyboard input; other types show the icon again.
        /// </summary>
        void ChangeZhuBO()
        {
            if (mNowType == 5)
            {
                mData.mIconType.gameObject.AFHide();
                if (!mData.mKeyBoardType.activeSelf)
                {
                    ChangeInputType("zhubo");
                }
            }
            else
            {
                mData.mIconType.gameObject.AFShow();
            }
        }

        /// <summary>
        /// Exactly the button at buttonType is highlighted; an index outside the list, such as -1,
        /// leaves every button unselected. MakePixelPerfect resizes each button to its new sprite.
        /// </summary>
        void ChangeButtonEffet(int buttonType)
        {
            for (int i = 0; i < mData.Button_Effect.Count; i++)
            {
                if (i == buttonType)
                {
                    mData.Button_Effect[i].spriteName = channelBtnSelect;
                    mData.ButtonLab_Effect[i].color = mData.buttonLabColor_1;
                }
                else
                {
                    mData.Button_Effect[i].spriteName = channelBtnUnSelect;
                    mData.ButtonLab_Effect[i].color = mData.buttonLabColor_2;
                }
                mData.Button_Effect[i].MakePixelPerfect();
            }
        }

        /// <summary>
        /// Shows the last min(count, 36) messages; with 50 messages, sum is 36, mIndex starts at
        /// 14, and items "14" to "49" fill three pages of 12.
        /// </summary>
        void CreateChatItems(List<ChatItemParam> chatList)
        {
            mChatListDic.Clear();
            mCurChannelChatList = chatList;
            // With 20 messages, sum is 20, items "0" to "19" go 12 to page 1 and 8 to page 2; an
            // empty list creates no page, and AddMsgToList creates page 1 later.
            int sum = chatList.Count > mOneMaxItemNum * 3 ? mOneMaxItemNum * 3 : chatList.Count;
            mIndex = chatList.Count - sum;
            for (int i = sum; i > 0; i--)
            {
                if (!mChatListDic.ContainsKey(1))
                {
                    var t = new List<GameObject>();
                    mChatListDic.Add(1, t);
                    mChatListDic[1].Add(CreateMsgItem(chatList[chatList.Count - i], mIndex, false));
                }
                else
                {
                    if (mChatListDic[1].Count < mOneMaxItemNum)
                    {
                        mChatListDic[1].Add(CreateMsgItem(chatList[chatList.Count - i], mIndex, false));
                    }
                    else
                    {
                        if (!mChatListDic.ContainsKey(2))
                        {
                            var t = new List<GameObject>();
                            mChatListDic.Add(2, t);
                            mChatListDic[2].Add(CreateMsgItem(chatList[chatList.Count - i], mIndex, false));
                        }
                        else
                        {
                            if (mChatListDic[2].Count < mOneMaxItemNum)
                            {
                                mChatListDic[2].Add(CreateMsgItem(chatList[chatList.Count - i], mIndex, false));
                            }
                            else
                            {
                                if (!mChatListDic.ContainsKey(3))
                                {
                                    var t = new List<GameObject>();
                                    mChatListDic.Add(3, t);
                                    mChatListDic[3].Add(CreateMsgItem(chatList[chatList.Count - i], mIndex, false));
                                }
                                else
                                {
                                    // The page-3 limit is never exceeded here, because sum is
                                    // capped at 36.
                                    if (mChatListDic[3].Count < mOneMaxItemNum)
                                    {
                                        mChatListDic[3].Add(CreateMsgItem(chatList[chatList.Count - i], mIndex, false));
                                    }
                                }
                            }
                        }
                    }
                }

                mIndex++;
            }
        }

        /// <summary>
        /// Flips between the voice input (mYuYinType) and the keyboard input (mKeyBoardType);
        /// MakePixelPerfect resizes the icon to its new sprite.
        /// </summary>
        void ChangeInputType(object param)
        {
            if (null == mData)
            { return; }

            if (mData.mKeyBoardType.activeSelf)
            {
                mData.mYuYinType.AFShow();
                mData.mKeyBoardType.AFHide();
                mData.mIconType.spriteName = mIconType_1;
            }
            else
            {
                mData.mYuYinType.AFHide();
                mData.mKeyBoardType.AFShow();
                mData.mIconType.spriteName = mIconType_2;
            }
            mData.mIconType.MakePixelPerfect();
        }

        /// <summary>
        /// Used for channels without sending: the input area is hidden and mNoSpeak is shown in its
        /// place.
        /// </summary>
        void CloseInputType(object param)
        {
            if (null == mData)
            { return; }

            mData.mDownPanel.AFHide();
            mData.mNoSpeak.AFShow();
        }

        void OpenInputType(object param)
        {
            if (null == mData)
            { return; }

            mData.mDownPanel.AFShow();
            mData.mNoSpeak.AFHide();
        }

        void Gou_Click(object param)
        {
            if (null == mData)
            { return; }
        }

        /// <summary>
        /// Waits on the cached WaitForSeconds_30 delay, then ends the recording only if it is still
        /// running.
        /// </summary>
        IEnumerator autoStopRecording()
        {
            yield return WaitForSecondsCache.WaitForSeconds_30;
            if (mIsRecording)
            {
                LoggerHelper.Debug("autoStopRecording------->5");
                EndSoundRecording(null);
            }
        }

        void SoundRecording(object param)
        {
            //语音聊天权限

            int chatche = Global.GetMainChatChannelType((NewChatType)mNowType);
            // The Normal and WORLD channels are both recorded as type "1"; Normal is switched to
            // channel "1" first.
            Global.ChannelSendMsgCondition(chatche);

            Dictionary<string, object> dic = new Dictionary<string, object>();   //普通
                                                                                 //暂时按每个按钮的范围
            mData.mSoundButtonBgCol.size *= 2;
            NewChatType chatType = (NewChatType)mNowType;
            switch (chatType)
            {
                case NewChatType.Normal:      //综合
                case NewChatType.WORLD:       //世界
                    {
                        if (mNowType == 0)
                        {
                            Button_Click("1");
                        }
                        mIsRecording = true;
                        dic.Add("type", "1");       //普通
                        dic.Add("posIndex", 1);
                        AllaNor.MsgDispatch.SendMsg("SoundRecording", dic, true);
                    }
                    break;
                case NewChatType.GUILD:      //公会
                    {
                        // Guild and team recordings need membership, as in SendMsg; a refusal
                        // shows an alert and leaves mIsRecording unchanged.
                        if (GuildUtil.IsInGuild())
                        {
                            mIsRecording = true;
                            dic.Add("type", "2");       //公会
                            dic.Add("posIndex", 1);
                            AllaNor.MsgDispatch.SendMsg("SoundRecording", dic, true);
                        }
                        else
                        {
                            Global.Alert(Global.GetTip("C_P_L_10596"));
                        }

                    }
                    break;
                case NewChatType.TEAM:       //队伍
                    {
                        if (Global.mInterClient.mMainCharacter.mGroupID > 0)
                        {
                            mIsRecording = true;
                            dic.Add("type", "3");       //队伍
                            dic.Add("posIndex", 1);
                            AllaNor.MsgDispatch.SendMsg("SoundRecording", dic, true);
                        }
                        else
                        {
                            Global.Alert(Global.GetTip("C_P_L_10597"));
                        }
                    }
                    break;
                case NewChatType.FUJIN:      //附近
                    {
                        mIsRecording = true;
                        dic.Add("type", "4");       //附近
                        dic.Add("posIndex", 1);
                        AllaNor.MsgDispatch.SendMsg("SoundRecording", dic, true);
                    }
                    break;
                case NewChatType.ZHUBO:      //主播
                    {
                        mIsRecording = true;
                        dic.Add("type", "5");       //主播
                        dic.Add("posIndex", 1);
                        AllaNor.MsgDispatch.SendMsg("SoundRecording", dic, true);
                    }
                    break;
                case NewChatType.CountryAlly:      //盟国
                    {
                        mIsRecording = true;
                        dic.Add("type", "10");       //盟国
                        dic.Add("posIndex", 1);
                        AllaNor.MsgDispatch.SendMsg("SoundRecording", dic, true);
                    }
                    break;
                case NewChatType.Country:       //国家
                    {
                        mIsRecording = true;
                        dic.Add("type", "9");       //国家
                        dic.Add("posIndex", 1);
                        AllaNor.MsgDispatch.SendMsg("SoundRecording", dic, true);
                    }
                    break;
            }
            // The auto-stop timer starts only when a recording began; an older timer is stopped
            // first so only one is pending.
            if (mIsRecording)
            {
                if (null != autoStopRecordingCor)
                {
                    mData.StopCoroutine(autoStopRecordingCor);
                }
                autoStopRecordingCor = mData.StartCoroutine(autoStopRecording());
            }
        }

        void EndSoundRecording(object param)
        {
            if (null == mData)
            { return; }

            // Stops the auto-stop timer before anything else, so a manual end is not followed by a
            // second end.
            if (null != autoStopRecordingCor)
            {
                mData.StopCoroutine(autoStopRecordingCor);
            }
            mData.mSoundButtonBgCol.AFAdjustToMatchNGUIWidget();
            // "EndSoundRecording" is sent only when a recording is running, so releasing the
            // button after a refused start sends nothing.
            if (mIsRecording)
            {
                AllaNor.MsgDispatch.SendMsg("EndSoundRecording", null, true);
                mIsRecording = false;
            }
        }

        void DragOut(object param)
        {
            if (null == mData)
            { return; }

            // Checks after 0.05 s; if EndSoundRecording runs first, mIsRecording is false and no
            // drag-out message is sent.
            mData.StartCoroutine(CheckDragOut());
        }

        IEnumerator CheckDragOut()
        {
            yield return new WaitForSeconds(0.05f);
            if (mIsRecording)
            {
                AllaNor.MsgDispatch.SendMsg("VoiceController_DragOut", null, true);
            }
        }

        void DragEnd(object param)
        {
            if (null == mData)
            { return; }

            MyDebugLog("主界面聊天==拖拽结束");
            // After a drag with resetIs set, the slide is forced open, and Slide_Button then sends
            // AutoMoveDown.
            if (mData.resetIs)
            {
                mData.mOpenSlide = false;
                Slide_Button(null);
            }
        }

        /// <summary>
        /// Opening always starts on tab "0", which rebuilds the BiaoQing grid and the recently used
        /// row.
        /// </summary>
        void SmilePanel(object param)
        {
            if (null == mData)
            { return; }

            if (!isShowSmilePanel)
            {
                mData.mSmilepanel.AFShow();
                ChangeSmalieType("0");
            }
            else
            {
                mData.mSmilepanel.AFHide();
            }
            isShowSmilePanel = !isShowSmilePanel;
        }

        void CloseSmilePanel(object param)
        {
            if (null == mData)
            { return; }

            isShowSmilePanel = !isShowSmilePanel;
            mData.mSmilepanel.AFHide();
        }

        /// <summary>
        /// Tab "0" shows the BiaoQing grid and tab "1" shows the bag on its "0" filter; tabs "2"
        /// and "3" open a system panel or show an alert and leave the tab highlight unchanged.
        /// </summary>
        void ChangeSmalieType(object param)
        {
            if (null == mData)
            { return; }

            string closeSmliType = param.ToString();
            switch (closeSmliType)
            {
                case "0":         //聊天
                    {
                        mData.mBagParent.gameObject.AFHide();
                        mData.mBeiBaoBg.AFHide();
                        mData.biaoQingPanelObj.AFShow();
                        mData.mBiaoQingItemParent.gameObject.AFShow();
                        CreateBiaoQingItem();
                        ChangeSmalieTypeButtonEffect(AFUtil.ParseInt(closeSmliType));
                    }
                    break;
                case "1":        //背包
                    {
                        mData.mBeiBaoBg.AFShow();
                        mData.mBagParent.gameObject.AFShow();
                        mData.mBiaoQingItemParent.gameObject.AFHide();
                        mData.biaoQingPanelObj.AFHide();

                        InterItemList.Clear();
                        InterItemList.AddRange(Global.mInterClient.BagItemDic.Values);
                        // Old bag items are removed before ChangeBagItemType builds the new ones.
                        NGUITools.DestroyChildren(mData.mBagParent.transform);

                        mData.mBagParent.gameObject.AFShow();
                        ChangeBagItemType("0");
                        ChangeSmalieTypeButtonEffect(AFUtil.ParseInt(closeSmliType));
                    }
                    break;
                case "2":     //战宠
                    {
                        SystemOpenUtil.OpenPanel(132501);
                    }
                    break;
                case "3":     //队伍
                    {
                        Global.Alert(Global.GetTip("Function_OpenTip"));
                        if (Global.mInterClient != null)
                            MyDebugLog("组队");
                    }
                    break;
            }
        }

        void ChangeBagItemShowType(object param)
        {
            ChangeBagItemType(param.ToString());
        }

        /// <summary>
        /// Also reachable through mData.ChangeBagItemShowType; types "0" to "3" rebuild the bag,
        /// and the highlight and scroll reset run for any type.
        /// </summary>
        public void ChangeBagItemType(string type)
        {
            switch (type)
            {
                case "0":    //全部
                    {
                        MyDebugLog("切换背包物品类型==全部");
                        CreateBag(0);
                    }
                    break;
                case "1":    //装备
                    {
                        MyDebugLog("切换背包物品类型==装备");
                        CreateBag(1);
                    }
                    break;
                case "2":     //宝石
                    {
                        MyDebugLog("切换背包物品类型==宝石");
                        CreateBag(2);
                    }
                    break;
                case "3":     //其它
                    {
                        MyDebugLog("切换背包物品类型==其他");
                        CreateBag(3);
                    }
                    break;
            }
            ChangeBagTypeButtonEffect(AFUtil.ParseInt(type));
            mData.ResetWuPinScrollBarValue();
        }

        /// <summary>
        /// The selected tab shows its effect with a white label; the others hide it and use the
        /// brown_dark_11 panel color.
        /// </summary>
        void ChangeBagTypeButtonEffect(int buttonType)
        {
            for (int i = 0; i < mData.Bag_Button_Effect.Count; i++)
            {
                if (i == buttonType)
                {
                    mData.Bag_Button_Effect[i].gameObject.AFShow();
                    mData.Bag_Button_Lable[i].color = Color.white;
                }
                else
                {
                    mData.Bag_Button_Effect[i].gameObject.AFHide();
                    mData.Bag_Button_Lable[i].color = ColorFormatHelper.NewGetPanelColor(NewPanelColor.brown_dark_11);
                }
            }
        }

        /// <summary>
        /// Type 0 keeps every item, 1 keeps equipment, 2 keeps gemstones, and any other value keeps
        /// items that are neither.
        /// </summary>
        void CreateBag(int wuPinType = 0)
        {
            InterItemList.Clear();
            InterItemList.AddRange(Global.mInterClient.BagItemDic.Values);

            var newItemList = new List<InterItem>();
            if (wuPinType == 0)
            {
                newItemList = InterItemList;
            }
            else if (wuPinType == 1)
            {
                //新装备类型
                for (int i = 0; i < InterItemList.Count; i++)
                {
                    var item = InterItemList[i];
                    if (InterItemDef.IsEquip(item.mTypeID))
                    {
                        newItemList.Add(item);
                    }
                }

            }
            else if (wuPinType == 2)
            {
                //新宝石类型
                for (int i = 0; i < InterItemList.Count; i++)
                {
                    var item = InterItemList[i];
                    if (InterItemDef.IsGemStone(item.mTypeID))
                    {
                        newItemList.Add(item);
                    }
                }
            }
            else
            {
                for (int i = 0; i < InterItemList.Count; i++)
                {
                    var item = InterItemList[i];
                    var isEquip = InterItemDef.IsEquip(item.mTypeID);
                    var isGem = InterItemDef.IsGemStone(item.mTypeID);
                    if (!isEquip && !isGem)
                    {
                        newItemList.Add(item);
                    }
                }
            }
            InterItemList = newItemList;

            // 25 items give 25 / 24 = 1, plus 1 for the remainder, so 2 pages.
            BagSumPage = InterItemList.Count / bagItemOnePageCount;
            if (InterItemList.Count % bagItemOnePageCount > 0)
            {
                BagSumPage++;
            }
            // The old children are destroyed, then every item in the filtered list is
            // instantiated.
            deleteBagItem();
            CreateBagItemDelay();
        }

        void CreateBagItemDelay()
        {
            var bagSV = mData.mBagParent.transform.parent.GetComponent<UIScrollView>();

            for (int i = 0; i < InterItemList.Count; i++)
            {
                // Items whose type id has no mItemDesp2 entry are skipped and get no slot.
                if (InterClient.mItemDesp2.ContainsKey(InterItemList[i].mTypeID))
                {
                    GameObject item = Object.Instantiate(mData.mBagItem) as GameObject;
                    item.transform.localScale = Vector3.one;
                    item.transform.localPosition = Vector3.zero;
                    // worldPositionStays is false, so the local position and scale set above stay
                    // as they are under the new parent.
                    item.transform.SetParent(mData.mBagParent.transform, false);
                    ChatBagItemData io = item.GetComponent<ChatBagItemData>();


                    InterItemDef itemInfo = InterClient.mItemDesp2[InterItemList[i].mTypeID];
                    io.mName = itemInfo._DB._name;
                    io.Id = itemInfo._DB._item_id;
                    io.mQuality = itemInfo._DB._quality;
                    // The slot position from the bag is what GetBagOrZhanChongName later receives
                    // as list[4] and what is sent as pos.
                    io.Pos = InterItemList[i].mPosition;
                    string path = AssetsManager.data_GoodIconPath + itemInfo._DB._icon_id;

                    UITextureParam param = new UITextureParam(io.mIcon.gameObject);
                    param.texturePath = path;
                    param.texture = io.mIcon;
                    param.isMakePixelPerfect = false;

                    // The icon path is data_GoodIconPath followed by the item's icon id, loaded
                    // through UITextureManager.
                    UITextureManager.Instance.LoadTexture(param, true);

                    int colorId = itemInfo._DB._quality;
                    EquipUtil.SetItemQua(io.mIconBg, colorId, 68);
                    // The count is the bag total for this item id from GetItemNumInBag, not the
                    // size of this single slot.
                    var count = InterItemDef.GetItemNumInBag(itemInfo._DB._item_id);
                    io.InitType(2, count, bagSV);
                }
            }
            mData.ResetWuPinScrollBarValue();
        }

        /// <summary>
        /// Each child is cast to Transform and destroyed; Object.Destroy takes effect at the end of
        /// the frame.
        /// </summary>
        void deleteBagItem()
        {
            foreach (object item in mData.mBagParent.transform)
            {
                Object.Destroy(((Transform)item).gameObject);
            }
            mData.ResetWuPinScrollBarValue();
        }

        /// <summary>
        /// Expects a list of at least 5: kind (0 for bag, 1 for slave), name, id, quality, then
        /// position or index; shorter lists are ignored before anything is cleared.
        /// </summary>
        void GetBagOrZhanChongName(object param)
        {
            if (null == mData)
            { return; }

            List<object> list = (List<object>)param;
            if (list.Count < 5)
            { return; }

            //清除本地选择
            ClearSelectPos();

            if (AFUtil.ParseInt(list[0].ToString()) == 0)    //背包
            {
                // The previous item's bracketed name is removed everywhere in the input before the
                // new one is appended, so only one item link stays in the draft.
                if (!string.IsNullOrEmpty(mSelectItemName) && mData.mInputMsg.value.Contains(mSelectItemName))
                {
                    mData.mInputMsg.value = mData.mInputMsg.value.Replace(mSelectItemName, "");
                }
                UIMsgReceive.instance.mSelectItemName = mSelectItemName = "[" + list[1].ToString() + "]";
                UIMsgReceive.instance.mSelectItemId = mSelectItemId = list[2].ToString();
                UIMsgReceive.instance.mSelectItemQuality = mSelectItemQuality = AFUtil.ParseInt(list[3].ToString());
                UIMsgReceive.instance.mSelectItemPos = mSelectItemPos = AFUtil.ParseInt(list[4].ToString());
                mData.mInputMsg.value += mSelectItemName;
            }
            else if (1 == AFUtil.ParseInt(list[0].ToString()))      //战宠
            {
                if (!string.IsNullOrEmpty(mSelectSlaveName) && mData.mInputMsg.value.Contains(mSelectSlaveName))
                {
                    mData.mInputMsg.value = mData.mInputMsg.value.Replace(mSelectSlaveName, "");
                }
                UIMsgReceive.instance.mSelectSlaveName = mSelectSlaveName = "[" + list[1].ToString() + "]";
                UIMsgReceive.instance.mSelectSlaveId = mSelectSlaveId = list[2].ToString();
                UIMsgReceive.instance.mSelectSlaveQuality = mSelectSlaveQuality = AFUtil.ParseInt(list[3].ToString());
                UIMsgReceive.instance.mSelectSlaveIndex = mSelectSlaveIndex = AFUtil.ParseInt(list[4].ToString());
                mData.mInputMsg.value += mSelectSlaveName;
            }
        }

        void ChangeSmalieTypeButtonEffect(int buttonType)
        {
            for (int i = 0; i < mData.Smile_Button_Effect.Count; i++)
            {
                mData.Smile_Button_Effect[i].SetActive(i == buttonType);
            }
        }

        /// <summary>
        /// Builds 48 BiaoQing items with sprite names "1" to "48" and tokens such as "#7$" for item
        /// 7.
        /// </summary>
        void CreateBiaoQingItem()
        {
            NGUITools.DestroyChildren(mData.mBiaoQingItemParent.transform);
            for (int i = 0; i < 48; i++)
            {
                GameObject biaoqing = Object.Instantiate(mData.mBiaoQingItem) as GameObject;
                biaoqing.transform.parent = mData.mBiaoQingItemParent.transform;
                biaoqing.transform.localPosition = Vector3.zero;
                biaoqing.transform.localScale = Vector3.one;
                ChatBiaoQingItemData io = biaoqing.GetComponent<ChatBiaoQingItemData>();
                io.mBiaoQing.spriteName = (i + 1).ToString();
                io.IDName = "#" + (i + 1).ToString() + "$";
                io.InitType(0);
            }
            // The grid is repositioned after a short cached wait instead of at once, and then the
            // recently used row is rebuilt.
            mData.StartCoroutine(DelayReposition());
            CreatRecentlyUsedBiaoQing();
        }

        IEnumerator DelayReposition()
        {
            yield return WaitForSecondsCache.WaitForSeconds_001;
            mData.mBiaoQingItemParent.Reposition();
        }

        void GetBiaoQingName(object param)
        {
            if (null == mData)
            { return; }

            // Counts '#', one to four digits and '$' already in the input; at 5 or more the new
            // one is refused with an alert, so a draft holds at most 5 tokens.
            var regex = new Regex(@"#\d{1,4}\$");
            var matches = regex.Matches(mData.mInputMsg.value);
            if (matches != null && matches.Count >= 5)
            {
                Global.Alert(Global.GetTip("ALERT_CHAT_EMOJI_NUM_LIMITED"));
                return;
            }

            string name = param.ToString();
            mData.mInputMsg.value += name;

            //判断选中了那个表情
            if (string.IsNullOrEmpty(selectBiaoQingName))
            {
                // Strips the first and last characters, so "#12$" is recorded as "12".
                selectBiaoQingName = name.Substring(1, name.Length - 2);
            }
            else
            {
                selectBiaoQingName += "|" + name.Substring(1, name.Length - 2);
            }
        }

        void SetNowPlayingSoundChat(object param)
        {
            if (null == mData)
            { return; }

            // The direct cast throws if param is not a ChatItemData; the same item sent twice is
            // not stopped.
            ChatItemData currentData = (ChatItemData)param;
            if (null != mNowPlaySoundChatItem && currentData != mNowPlaySoundChatItem)
            {
                mNowPlaySoundChatItem.StopPlaySound();
            }
            mNowPlaySoundChatItem = currentData;
        }

        void ChangeRedPacketState(object param)
        {
            LoggerHelper.Debug("主界面聊天红包==刷新状态");
            int redId = (int)param;
            // Updates only the first item whose redPacketId matches, then returns; entries that
            // Unity reports as destroyed compare equal to null and are skipped.
            foreach (List<GameObject> items in mChatListDic.Values)
            {
                int count = items.Count;
                for (int i = 0; i < count; i++)
                {
                    if (null != items[i])
                    {
                        ChatItemData item = items[i].GetComponent<ChatItemData>();
                        if (null != item && redId == item.redPacketId)
                        {
                            item.ChangeRedPacketState();
                            return;
                        }
                    }
                }
            }
        }

        void CreatRecentlyUsedBiaoQing()
        {
            string listString = PlayerPrefs.GetString("RU_BiaoQing");

            string[] smiles;
            // A stored string without "|", including one with nothing stored, gives seven slots
            // holding that value first and null after, so seven items are created in that case.
            if (listString.Contains("|"))
            {
                //字段不为空且存在多个字符--直接分割字符串--应为进行处理去除重复字符串 所以进行判断字符是否相等
                smiles = listString.Split('|');
            }
            else
            {
                smiles = new string[7];
                smiles[0] = listString;
            }

            // Children are collected first and destroyed afterwards, so the loop above reads a
            // stable childCount.
            var destryChildList = new List<GameObject>();
            for (int i = 0; i < mData.zuiJinBiaoQing_grid.transform.childCount; i++)
            {
                var child = mData.zuiJinBiaoQing_grid.transform.GetChild(i).gameObject;
                destryChildList.Add(child);
            }
            for (int i = 0; i < destryChildList.Count; i++)
            {
                Object.Destroy(destryChildList[i]);
            }

            for (int i = 0; i < smiles.Length; i++)
            {
                GameObject biaoqing = Object.Instantiate(mData.mBiaoQingItem) as GameObject;
                biaoqing.transform.parent = mData.zuiJinBiaoQing_grid.transform;
                biaoqing.transform.localPosition = Vector3.zero;
                biaoqing.transform.localScale = Vector3.one;
                ChatBiaoQingItemData io = biaoqing.GetComponent<ChatBiaoQingItemData>();
                //重取表情数据
                string name = smiles[i];
                io.mBiaoQing.spriteName = name;
                io.IDName = "#" + name + "$";
                MyDebugLog("最近表情图标名称==" + io.IDName);
                io.InitType(0);
            }
            // The grid is enabled after the children change so it lays them out again.
            mData.zuiJinBiaoQing_grid.enabled = true;
        }

        //弃用
        void CreateSlave()
        {
        }

        IEnumerator SlaveRePosition()
        {
            yield return null;
        }

        void ShowRedControllerUI(object param)
        {
            if (null == mData)
            { return; }
        }

        /// <summary>
        /// Closes the chat panel the same way MoveDone does, then opens "redpacketpanel" if the
        /// clicked object is named "Qiang" and "sendredpacketpanel" for anything else, including
        /// null.
        /// </summary>
        void ShowRedPacketPanel(object param)
        {
            if (null == mData)
            { return; }

            GameObject obj = (GameObject)param;
            if (null != LittleChatPanelData.Instance && null != LittleChatPanelData.Instance.gameObject)
            { LittleChatPanelData.Instance.gameObject.AFShow(); }

            if (mIsRecording)
            {
                AllaNor.MsgDispatch.SendMsg("EndSoundRecording", null, false);
            }
            UIManager.GetInstance().Close("chatpanel");
            if (null != obj && obj.name.Equals("Qiang"))
            {
                UIManager.GetInstance().Open("redpacketpanel", null, 0);
            }
            else
            {
                UIManager.GetInstance().Open("sendredpacketpanel", null, 1000);
            }
        }

        void PlaySound(object param)
        {
            if (null == mData)
            { return; }

            // The sound toggle is handled entirely by Global.OpenCloseSound.
            Global.OpenCloseSound();
        }
        //拖动事件--弃用
        void OnDraging()
        {
            if (this.mUpdateItem)
                return;

            this.mUpdateItem = true;

            try
            {
                if (mCurChannelChatList == null || mCurChannelChatList.Count < mOneMaxItemNum * 3)
                {
                    mUpdateItem = false;
                    return;
                }
            }
            catch
            {
            }

            mUpdateItem = false;
        }

        /// <summary>
        /// Copies each edit into UIMsgReceive so Awake can restore the draft the next time the
        /// panel opens.
        /// </summary>
        void InputValueChange(object param)
        {
            UIMsgReceive.instance.mChatInputContent = mData.mInputMsg.value;
        }

        void ChangeEmailState(object param)
        {
            // The param must box a bool or the cast throws; the icon's visibility follows the
            // global showEmail flag.
            var isShow = (bool)param;
            if (Global.uiMsgReceive.mainPanelIconNotify.showEmail)
            {
                mData.emailObj.AFShow();
            }
            else
            {
                mData.emailObj.AFHide();
            }
        }

        //调试消息输出
        public const string debugLogTitle = "主界面聊天==";
        /// <summary>
        /// Each debug and error line is prefixed with debugLogTitle so this panel's log output can
        /// be found together.
        /// </summary>
        public void MyDebugLog(string content = "")
        {
            LoggerHelper.Debug(debugLogTitle + content);
        }

        public void MyDebugError(string content = "")
        {
            LoggerHelper.Error(debugLogTitle + content);
        }
    }
}
