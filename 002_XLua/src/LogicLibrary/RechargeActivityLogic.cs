/*
 * Drives a recharge-activity panel through string-keyed MsgDispatch events that the constructor
 * subscribes to. Most handlers first check that the event's payload is the same
 * RechargeActivityData instance that Awake stored, so events from another panel are ignored.
 * OnEnable and OnDisable add and remove a listener for message 704, through which NPC talk events
 * for the recharge window arrive and are forwarded to Init. Init unpacks a talk id and text: talk
 * id 0 builds the left-hand button list, and talk id 1 clears and rebuilds the right-hand rows.
 * The text is split on '?', then '$', then '#' to reach the label and the individual entries.
 */
using UnityEngine;
using System.Collections.Generic;
using AllaNor;
using ProtoBuf;
using MessageLibrary;

namespace LogicLibrary {
    class RechargeActivityLogic {

        /// <summary>
        /// Set by the first Awake and compared by reference in later handlers; until it is set,
        /// those handlers return early unless their payload is also null.
        /// </summary>
        private RechargeActivityData rechargeActivity;

        /// <summary>
        /// Filled by HandleLeftContent and read by OnButtonClick; entries are only ever added in
        /// this class.
        /// </summary>
        private List<RechargeActivityButton> buttonList;

        /// <summary>
        /// Subscriptions are made on construction, before any panel is bound; the panel itself
        /// arrives later through the Awake event.
        /// </summary>
        public RechargeActivityLogic()
        {
            buttonList = new List<RechargeActivityButton>();
            MsgDispatch.AddListener("rechargeActivity_Awake", Awake);
            MsgDispatch.AddListener("rechargeActivity_OnDestroy", OnDestroy);
            MsgDispatch.AddListener("rechargeActivity_OnEnable", OnEnable);
            MsgDispatch.AddListener("rechargeActivity_OnDisable", OnDisable);
            MsgDispatch.AddListener("rechargeActivity_Start", Start);
            MsgDispatch.AddListener("rechargeActivity_OnButtonClick", OnButtonClick);
            MsgDispatch.AddListener("rechargeActivity_OnRechargeClick", OnRechargeClick);
            MsgDispatch.AddListener("rechargeActivity_OnMallClick", OnMallClick);
            MsgDispatch.AddListener("rechargeActivity_Init", Init);
        }

        /// <summary>
        /// Binds the first panel that sends Awake; a later Awake from a different panel leaves the
        /// binding unchanged.
        /// </summary>
        private void Awake(object param) {
            if (rechargeActivity == null) {
                rechargeActivity = ((RechargeActivityData)param);
            } else if (rechargeActivity != ((RechargeActivityData)param)) {
                return;
            }
        }

        /// <summary>
        /// Only the bound panel's destroy unsubscribes, removing the same nine handlers the
        /// constructor added; the 704 listener is removed by OnDisable instead.
        /// </summary>
        private void OnDestroy(object param) {
            if (rechargeActivity != ((RechargeActivityData)param)) {
                return;
            }

            MsgDispatch.RemoveListener("rechargeActivity_Awake", Awake);
            MsgDispatch.RemoveListener("rechargeActivity_OnDestroy", OnDestroy);
            MsgDispatch.RemoveListener("rechargeActivity_OnEnable", OnEnable);
            MsgDispatch.RemoveListener("rechargeActivity_OnDisable", OnDisable);
            MsgDispatch.RemoveListener("rechargeActivity_Start", Start);
            MsgDispatch.RemoveListener("rechargeActivity_OnButtonClick", OnButtonClick);
            MsgDispatch.RemoveListener("rechargeActivity_OnRechargeClick", OnRechargeClick);
            MsgDispatch.RemoveListener("rechargeActivity_OnMallClick", OnMallClick);
            MsgDispatch.RemoveListener("rechargeActivity_Init", Init);
        }

        private void OnEnable(object param) {
            if (rechargeActivity != ((RechargeActivityData)param)) {
                return;
            }
            // Message 704 is listened to only while the panel is enabled; OnNpcTalkWindow then
            // filters it to the recharge window.
            MsgDispatch.AddListener(704, OnNpcTalkWindow);
        }

        private void OnDisable(object param) {
            if (rechargeActivity != ((RechargeActivityData)param)) {
                return;
            }
            MsgDispatch.RemoveListener(704, OnNpcTalkWindow);
        }

        private void Start(object param) {
            if (rechargeActivity != ((RechargeActivityData)param)) {
                return;
            }
            // Sets Velvovan_IsChange on all three scroll bars; only the upper-right bar is also
            // given a fixed size.
            rechargeActivity.mScrollLeft.Velvovan_IsChange = true;
            rechargeActivity.mScrollRightUp.barSize = 0.387f;
            rechargeActivity.mScrollRightUp.Velvovan_IsChange = true;
            rechargeActivity.mScrollRight.Velvovan_IsChange = true;
        }

        public void OnButtonClick(object param) {
            // The payload is a dictionary in which "this" holds the sending panel and "param"
            // holds the clicked id, which must be a boxed int for the cast below.
            if (rechargeActivity != ((RechargeActivityData)((Dictionary<string, object>)param)["this"])) {
                return;
            }

            int id = (int)(((Dictionary<string, object>)param)["param"]);

            Global.OpenCloseSound();

            // The clicked id is passed to IconTalk as text together with the key "czhd".
            Global.mInterClient.IconTalk("czhd", "", id.ToString());

            // With unique ids exactly one button is lit: clicking id 3 lights the button whose
            // GetId returns 3 and dims all the others.
            foreach (var button in buttonList) {
                bool light = (button.GetId() == id);
                button.SetButtonLight(light);
            }
        }

        public void OnRechargeClick(object param) {
            if (rechargeActivity != ((RechargeActivityData)param)) {
                return;
            }
            Global.OpenCloseSound();
        }

        public void OnMallClick(object param) {
            if (rechargeActivity != ((RechargeActivityData)param)) {
                return;
            }
            Global.OpenCloseSound();

            Global.mInterClient.VcoinShopList(0, 0);
        }

        private void OnNpcTalkWindow(object param) {
            // No panel check is made here; any 704 message is accepted, and ones not for
            // RechargeUI return at the window check.
            Dictionary<object, object> paramData = (Dictionary<object, object>)param;
            int window = (int)(paramData["windowid"]);
            int talkid = (int)(paramData["talkid"]);
            if (window != (int)GameElements.UIWindow.RechargeUI) {
                return;
            }
            string msg = ((string)(paramData["msg"])).Split(new char[] { '?' }, System.StringSplitOptions.RemoveEmptyEntries)[0];
            // Only REQUEST_ENTER events reach Init, and the raw payload is wrapped under "param"
            // without a "this" key, so Init skips its panel check.
            if (talkid == (int)ServerElements.NPCTalkEvent.REQUEST_ENTER) {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("param", param);
                Init(dict);
            }
        }


        /// <summary>
        /// Accepts both the MsgDispatch form carrying "this" and the form built by OnNpcTalkWindow;
        /// "param" must be a Dictionary&lt;object, object&gt; with an int "talkid" and a string
        /// "msg".
        /// </summary>
        public void Init(object param) {
            Dictionary<string, object> dictionary = ((Dictionary<string, object>)param);

            if (dictionary.ContainsKey("this")) {
                if (rechargeActivity != ((RechargeActivityData)((Dictionary<string, object>)param)["this"])) {
                    return;
                }
            }

            object data = ((Dictionary<string, object>)param)["param"];

            // rechargeActivity must already be bound by Awake at this point, otherwise this line
            // throws.
            rechargeActivity.uiMsgReceive = UIMsgReceive.instance;

            Dictionary<object, object> paramData = (Dictionary<object, object>)data;
            HandleMsg((int)paramData["talkid"], (string)paramData["msg"]);
        }

        /// <summary>
        /// Talk id 0 fills the left button list, 1 clears the old rows and then adds new ones, and
        /// any other id is ignored.
        /// </summary>
        private void HandleMsg(int talkid, string msg) {
            switch (talkid) {
                case 0:
                    HandleLeftContent(msg);
                    break;
                case 1:
                    ResetPanel();
                    HandleRightContent(msg);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// The part before the first '?' must be label text, '$', then '#'-separated rows; e.g.
        /// "Top$r1#r2?x" gives the label "Top" and the rows "r1" and "r2". A part without a '$'
        /// makes contentSplit[1] throw.
        /// </summary>
        private void HandleRightContent(string msg) {
            string[] msgSplit = msg.Split(new char[] { '?' }, System.StringSplitOptions.RemoveEmptyEntries);
            string[] contentSplit = msgSplit[0].Split(new char[] { '$' }, System.StringSplitOptions.RemoveEmptyEntries);
            rechargeActivity.labelText.text = contentSplit[0];
            HandleRowContent(contentSplit[1]);
        }

        private void HandleRowContent(string content) {
            string[] rowList = content.Split(new char[] { '#' }, System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < rowList.Length; i++) {
                RechargeRow row = GameObject.Instantiate(rechargeActivity.rowResource);
                // Assigning transform.parent keeps the world scale, so the local scale is reset to
                // one afterwards.
                row.transform.parent = rechargeActivity.rechargeRowTran;
                row.transform.localScale = Vector3.one;
                // Rows step down 135 units from y = 40, so the first three sit at 40, -95 and
                // -230.
                row.transform.localPosition = new Vector3(-100, 40 - i * 135, 0);
                row.Init(rowList[i], rechargeActivity.rechargeRowTran.GetComponent<UIScrollView>());
            }
        }

        private void ResetPanel() {
            // Destroy is deferred to the end of the frame, so these old rows still exist while
            // HandleRightContent adds the new ones straight after.
            RechargeRow[] rows = rechargeActivity.rechargeRowTran.GetComponentsInChildren<RechargeRow>();
            foreach (RechargeRow row in rows) {
                GameObject.Destroy(row.gameObject);
            }
            // Both right-side scroll values go back to 0 so the rebuilt content starts from the
            // same end.
            rechargeActivity.mScrollRightUp.value = 0;
            rechargeActivity.mScrollRight.value = 0;
        }

        private void HandleLeftContent(string msg) {
            string[] msgSplit = msg.Split(new char[] { '?' }, System.StringSplitOptions.RemoveEmptyEntries);
            // A first part that is only "$" carries no button list, so it is logged and dropped.
            if (msgSplit[0].Equals("$")) {
                LoggerHelper.Debug("限时活动的msg不合法：" + msg);
                return;
            }

            string[] msgListSplit = msgSplit[0].Split(new char[] { '$' }, System.StringSplitOptions.RemoveEmptyEntries);
            // The text after the first '$' is the '#'-separated button list; e.g. "x$a#b" creates
            // buttons "a" and "b", and "x" is not used.
            string[] buttonNameListSplit = msgListSplit[1].Split(new char[] { '#' }, System.StringSplitOptions.RemoveEmptyEntries);

            for (int i = 0; i < buttonNameListSplit.Length; i++) {
                RechargeActivityButton button = MonoBehaviour.Instantiate(rechargeActivity.buttonResource);
                button.transform.parent = rechargeActivity.rechargeButtonItemTran;
                button.transform.localScale = Vector3.one;
                // Buttons step down 82 units from y = 247, so the first three sit at 247, 165 and
                // 83.
                button.transform.localPosition = new Vector3(-1, 247 - i * 82, 0);
                button.newInit(buttonNameListSplit[i], rechargeActivity);
                button.SetScrollView(rechargeActivity.rechargeButtonItemTran.GetComponent<UIScrollView>());
                buttonList.Add(button);
            }

            // Clicking the first entry makes a selection as soon as the buttons are built; with an
            // empty list nothing is selected.
            if (buttonList.Count > 0) {
                buttonList[0].OnClick();
            }
        }
    }
}
