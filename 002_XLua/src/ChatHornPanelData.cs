/*
 * Drives the horn-message input panel. Awake loads the horn cost from config entry 1 and builds
 * the emoji grid, whose items are typed to send ChatHornPanel_GetBiaoQingName back to
 * GetBiaoQingName here. Button clicks play a sound, then toggle the emoji tray, close the panel,
 * or close it and send the input text. Emoji tokens (# plus 1 to 4 digits plus $) are limited to
 * five both when picking and when sending.
 */
using UnityEngine;
using AllaNor;
using System.Text.RegularExpressions;

public class ChatHornPanelData : MonoBehaviour {
    public GameObject maskClose_go;
    public GameObject biaoQing_go;
    public UISprite goldIcon_spr;
    public UILabel costNum_lbl;
    public GameObject send_go;
    public GameObject cancle_go;
    public UIGrid biaoQingItem_grid;
    public UIInput mInput;

    public TweenPosition mBiaoQingTP;
    public UISprite G_BiaoQingBg;
    public GameObject G_BiaoQingItem;
    public GameObject G_BiaoQingPanel;

    public const string panelName = "labapanel";

    private bool mIsDestroyed = false;
    private bool mIsBiaoQingShow = false;

    private void AddUIListeners() {
        UIEventListener.Get(cancle_go).onClick = CancleClick;
        UIEventListener.Get(send_go).onClick = SendClick;
        UIEventListener.Get(biaoQing_go).onClick = BiaoQingClick;
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }

    private void AddListeners() {
        MsgDispatch.AddListener("ChatHornPanel_GetBiaoQingName", GetBiaoQingName);
    }

    private void RemoveListeners() {
        MsgDispatch.RemoveListener("ChatHornPanel_GetBiaoQingName", GetBiaoQingName);
    }

    // Use this for initialization
    void Awake() {
        AddListeners();

        //初始化喇叭参数
        server_hornDB hornDB = JsonDB.Get_server_hornDB(1);
        // When config entry 1 is missing, neither the cost nor the emoji grid is set up.
        if(hornDB != null) {
            int moneyType = hornDB._money_type;
            int moneyNum = hornDB._need_num;

            costNum_lbl.text = moneyNum.ToString();
            goldIcon_spr.spriteName = Global.GetMoneyTypeSpriteName(moneyType);

            //初始化表情界面
            InitBiaoQing();
        }
    }

    void Start() {
        AddUIListeners();
    }

    private void OnDestroy() {
        RemoveListeners();
    }

    private void InitBiaoQing() {
        // Creates 48 items with sprite names 1 to 48; type 1 routes their clicks to this panel.
        for (int i = 1; i < 49; i++) {
            var item = GameObject.Instantiate(G_BiaoQingItem);
            item.transform.parent = biaoQingItem_grid.transform;
            item.transform.localPosition = Vector3.zero;
            item.transform.localScale = Vector3.one;

            ChatBiaoQingItemData data = item.GetComponent<ChatBiaoQingItemData>();
            data.mBiaoQing.spriteName = "" + i;
            data.IDName = "#" + i + "$";
            data.mBiaoQing.SetDimensions(50, 50);
            data.InitType(1);
        }
        biaoQingItem_grid.repositionNow = true;
    }

    public void ClosePanel() {
        // With the emoji tray open, the first close only slides the tray away, and a second close
        // shuts the panel.
        if (mIsBiaoQingShow) {
            ShowBiaoQing();
            return;
        }
        UIManager.GetInstance().Close(panelName);
    }

    public void ClickSendMsg() {
        if (mIsBiaoQingShow) {
            ShowBiaoQing();
        }
        // The panel closes before the text is checked, so an empty or over-limit message still
        // closes it before the alert.
        UIManager.GetInstance().Close(panelName);
        SendMsg(mInput.value);
    }

    public void ShowBiaoQing() {
        // Tweening from the current position lets a toggle during a running tween continue from
        // where it is; -12 is the shown position and -260 the hidden one.
        mBiaoQingTP.from = G_BiaoQingPanel.transform.localPosition;
        if (mIsBiaoQingShow) {
            mIsBiaoQingShow = false;
            mBiaoQingTP.to = new Vector3(0, -260f);
        } else {
            mIsBiaoQingShow = true;
            mBiaoQingTP.to = new Vector3(0, -12f);
        }
        mBiaoQingTP.ResetToBeginning();
        mBiaoQingTP.PlayForward();
    }

    private void SendMsg(string msg) {
        if (string.IsNullOrEmpty(msg)) {
            Global.Alert(Global.GetTip("ALERT_CHAT_EMPTY"));
            return;
        }

        //判断聊天内容是否是表情文字
        if (Regex.Matches(msg, @"(#)\d{1,4}(\$)").Count > 5) {
            Global.Alert(Global.GetTip("ALERT_CHAT_EMOJI_NUM_LIMITED"));
            return;
        }

        GameHttpReportedManager._instance.ChatLog("7", msg, "", "");
        Global.mInterClient.SendHornChat(msg);
    }

    private void GetBiaoQingName(object param) {
        if (mIsDestroyed) {
            return;
        }

        // Blocks a sixth token once five are present, which matches the send limit; tokens typed
        // by hand are still checked in SendMsg.
        if (CheckIsMaxEmo(mInput.value)) {
            Global.Alert(Global.GetTip("ALERT_CHAT_EMOJI_NUM_LIMITED"));
            return;
        }

        mInput.value += (string)param;
    }

    private bool CheckIsMaxEmo(string value) {
        Regex regShow = new Regex(@"(#)\d{1,4}(\$)");
        MatchCollection collection = regShow.Matches(value);
        if (collection != null && collection.Count >= 5) {
            return true;
        }
        return false;
    }

    public void MaskCloseClick(GameObject go) {
        ClosePanel();
    }

    public void BiaoQingClick(GameObject go) {
        PlaySound();
        ShowBiaoQing();
    }

    public void SendClick(GameObject go) {
        PlaySound();
        ClickSendMsg();
    }

    public void CancleClick(GameObject go) {
        PlaySound();
        ClosePanel();
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
