/*
 * Lets the player set up and send a red packet. Init reads a dictionary that holds the packet
 * record under "Data" and a count under "MianJin", then fills the title, the reduction tip, the
 * guild counts (for type 1 only), the starting money and count, and the reward icons. The count
 * changes through the jian and add buttons within the record's min and max, or through a shared
 * number keyboard. inputType tells CompleteEnter which field a keyboard result belongs to. The
 * PackNum and TotalMoney setters redraw their labels. SendClick sends message 102 through
 * SendRedPacketPanelLogic when the player has enough money and shows an alert otherwise, and the
 * panel closes in both cases.
 */
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

public class SendRedPacketPanelView : CustomBehavior {
    public GameObject jiangLi_go;
    public GameObject mianDan_go;

    public GameObject renShuInfo_go;

    public GameObject redPacketInput_go;        //红包数量输入
    public GameObject goldInput_go;                 //红包金额输入
    public GameObject close_go;
    public UILabel title_lbl;
    public UISprite mianDanGold_spr;
    public UILabel mianDan_lbl;
    public GameObject send_go;
    public UIGrid winItem_grid;
    public UILabel zhuFuYu_lbl;

    public UISprite yongYouIcon_spr;
    public UILabel yongYouNum_lbl;
    public UISprite goldIcon_spr;
    public UILabel goldNum_lbl;

    public UILabel renShuL_lbl;
    public UILabel renShuR_lbl;

    public GameObject jian_go;
    public UILabel redPacketNum_lbl;
    public GameObject add_go;

    public UIInput redPacketDesc;           //红包的祝福语

    /// <summary>
    /// Parsed from "MianJin" in Init; a value above zero shows mianDan_go.
    /// </summary>
    public int nReduceTimes;

    public const string panelName = "sendredpacketpanel";
    public const int mWindowid = 48;             //发红包界面窗口(与数据挂钩)

    public const string systemName = "red_packet";

    private SendRedPacketPanelLogic panelLogic;
    private player_red_packetDB curPlayerRedPacketDb;
    private int limitChar = 10;//备注文本限制字符长度
    private int limitNum = 99999999;//发送红包个数限制
    private int mType;//1公会红包，2世界红包
    private int gangNumber;//公会在线人数
    private int onlineNumber;//世界在线人数
    /// <summary>
    /// Refreshed by GameMoneyChange; it caps keyboard money input and decides whether SendClick can
    /// send.
    /// </summary>
    private int mDiamond;   //本地钱
    /// <summary>
    /// maxInput and minInput are loaded from the record each time inputType is set; they bound the
    /// jian and add buttons and the keyboard maximum for the count.
    /// </summary>
    private int maxInput;
    private int minInput;

    /// <summary>
    /// Each assignment runs InputTypeChange, which reads curPlayerRedPacketDb, so the record must
    /// be stored by Init before this is set.
    /// </summary>
    private int inputType {
        get { return _inputType; }
        set {
            _inputType = value;
            InputTypeChange();
        }
    }
    private int _inputType;
    /// <summary>
    /// The setter writes redPacketNum_lbl; the starting value of 1 is not shown until the first
    /// assignment.
    /// </summary>
    private int PackNum {
        get { return _packNum; }
        set {
            _packNum = value;
            NumChange();
        }
    }
    int _packNum = 1;
    private int TotalMoney {
        get { return _totalMoney; }
        set {
            _totalMoney = value;
            TotalMoneyChange();
        }
    }
    int _totalMoney = 1;

    [XLua.BlackList]
    private void AddUIListeners() {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(send_go).onClick = SendClick;
        UIEventListener.Get(jian_go).onClick = JianClick;
        UIEventListener.Get(add_go).onClick = AddClick;
        UIEventListener.Get(goldInput_go).onClick = GoldInputClick;
        UIEventListener.Get(redPacketInput_go).onClick = RedPacketInputClick;
    }

    [XLua.BlackList]
    private void AddListeners() {
        // Keyboard completion is broadcast by name, so any completion while this panel exists
        // reaches CompleteEnter and is routed by inputType.
        MsgDispatch.AddListener("Numkeyboard_CompleteEnter", CompleteEnter);
        MsgDispatch.AddListener(1073, ClosePanel);
        MsgDispatch.AddListener(17, ClosePanel);
        MsgDispatch.AddListener(1000001, DisConnect);
        MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, ClosePanel);
        MsgDispatch.AddListener(LocalMsgType.BACKSELECTCHAR, ClosePanel);

        // Two different message ids both trigger a re-read of the player's money.
        MsgDispatch.AddListener(175, GameMoneyChange);
        MsgDispatch.AddListener(1000003, GameMoneyChange);
    }
    [XLua.BlackList]
    private void RemoveListeners() {
        MsgDispatch.RemoveListener("Numkeyboard_CompleteEnter", CompleteEnter);
        MsgDispatch.RemoveListener(1073, ClosePanel);
        MsgDispatch.RemoveListener(17, ClosePanel);
        MsgDispatch.RemoveListener(1000001, DisConnect);
        MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, ClosePanel);
        MsgDispatch.RemoveListener(LocalMsgType.BACKSELECTCHAR, ClosePanel);

        MsgDispatch.RemoveListener(175, GameMoneyChange);
        MsgDispatch.RemoveListener(1000003, GameMoneyChange);
    }


    void Awake() {
        AddListeners();
    }

    void Start() {
        AddUIListeners();
        DefaultInput();
        // Gives mDiamond a value and fills the owned-money label at start, before any later
        // money-change message.
        GameMoneyChange();

    }

    void OnDestroy() {
        RemoveListeners();
    }

    public override void Init(System.Object param) {
        if (param == null)
            return;
        // An exception from a missing key, a failed parse or a null record stops Init at that
        // step; the remaining steps are skipped and nothing is raised.
        try {
            Dictionary<string, object> parameters = param as Dictionary<string, object>;
            curPlayerRedPacketDb = parameters["Data"] as player_red_packetDB;
            nReduceTimes = int.Parse(parameters["MianJin"].ToString());
            mType = curPlayerRedPacketDb._type;
            title_lbl.text = curPlayerRedPacketDb._title;
            mianDan_lbl.text = Global.GetTip("SendRedPacket_MianDanTip", curPlayerRedPacketDb._reductMoney);

            // gangNumber stays 0 when the player's guild name is not a key in mGuildList.
            if (Global.mInterClient.mGuildList.ContainsKey(Global.mInterClient.mMainCharacter.mGuildName))
            {
                gangNumber = Global.mInterClient.mGuildList[Global.mInterClient.mMainCharacter.mGuildName].mMemberNumber;
            }

            if (mType == 1) {       //公会红包
                long lineNum = GetPanelLogic().GetGuildLineNumberNum();
                renShuL_lbl.text = Global.GetTip("SendRedPacket_GuildNum", gangNumber);
                renShuR_lbl.text = Global.GetTip("SendRedPacket_LineNum", lineNum);
                GameObjectExpand.AFShow(renShuInfo_go);
            }
            else {
                GameObjectExpand.AFHide(renShuInfo_go);
            }
            // The money and count setters only update their labels; assigning inputType afterwards
            // loads the min and max bounds through its setter.
            TotalMoney = curPlayerRedPacketDb._money;
            PackNum = curPlayerRedPacketDb._minNum;
            inputType = mType;
            mianDan_go.SetActive(nReduceTimes > 0);

            ShowWinItems();
        }
        catch { }
    }

    [XLua.BlackList]
    void DisConnect(System.Object param) {
        // param is unboxed as an int; zero leaves the panel open and any other value closes it.
        if ((int)param != 0) {
            ClosePanel();
        }
    }

    [XLua.BlackList]
    void ClosePanel(System.Object param = null) {
        UIManager.GetInstance().Close(panelName);
    }

    [XLua.BlackList]
    private void GameMoneyChange(System.Object param = null) {
        int tDiamond;
        // The same id is looked up first in the currency table, and when it is absent there it is
        // counted as an inventory item instead.
        if (Global.mInterClient.CurrencyNumDic.TryGetValue(19008, out tDiamond)) {
            mDiamond = tDiamond;
        }
        else {
            mDiamond = ItemUtil.CountItemNumber(19008);
        }
        yongYouNum_lbl.text = StringHelper.GetMoneyShortNum(mDiamond);
    }

    [XLua.BlackList]
    void InputTypeChange() {
        // Both bounds come from the record whatever the input type, so the buttons and the
        // keyboard use the same range.
        maxInput = curPlayerRedPacketDb._maxNum;
        minInput = curPlayerRedPacketDb._minNum;
    }

    [XLua.BlackList]
    void NumChange() {
        redPacketNum_lbl.text = PackNum.ToString();
    }

    [XLua.BlackList]
    void TotalMoneyChange() {
        goldNum_lbl.text = TotalMoney.ToString();
    }

    [XLua.BlackList]
    int TryGetMemberNum() {
        int numInput;
        // Type 1 returns the guild's member count, or 1 if the lookup throws; every other type
        // returns int.MaxValue.
        if (mType == 1) {
            try {
                numInput = Global.mInterClient.mGuildList[Global.mInterClient.mMainCharacter.mGuildName].mMemberNumber;
            }
            catch {
                numInput = 1;
            }
        }
        else {
            return int.MaxValue;
        }
        return numInput;
    }

    [XLua.BlackList]
    void Num_Click(System.Object param) {
        // Opens the shared keyboard with the current count as the default and maxInput as the
        // maximum; the result returns through CompleteEnter as inputType 1.
        inputType = 1;
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("default", PackNum);
        parameters.Add("max", maxInput);
        parameters.Add("pos", redPacketInput_go.transform.position);
        MsgDispatch.SendMsg(LocalMsgType.NUM_KEY_BOARD, parameters);
    }

    [XLua.BlackList]
    void TotalMoney_Click(System.Object param) {
        inputType = 2;
        Dictionary<string, object> parameters = new Dictionary<string, object>();
        parameters.Add("default", TotalMoney);
        // The keyboard maximum is the money the player holds when the click happens.
        parameters.Add("max", mDiamond);
        parameters.Add("pos", goldInput_go.transform.position);
        MsgDispatch.SendMsg(LocalMsgType.NUM_KEY_BOARD, parameters);
    }

    [XLua.BlackList]
    void CompleteEnter(System.Object param) {
        // The keyboard result arrives as a boxed int.
        int value = (int)param;
        switch (inputType) {
            case 1:
                PackNum = value;
                break;
            case 2:
                // Money is clamped to what the player holds: with mDiamond 500, an entry of 800
                // sets TotalMoney to 500.
                if (value <= mDiamond) {
                    TotalMoney = value;
                }
                else {
                    TotalMoney = mDiamond;
                }
                break;

        }
    }

    void DefaultInput() {
        // The input field is cleared and the label gets the default tip; SendClick sends this
        // label's text as the content.
        redPacketDesc.value = "";
        zhuFuYu_lbl.text = Global.GetTip("s_10");
    }

    [XLua.BlackList]
    void ShowWinItems() {
        if (!string.IsNullOrEmpty(curPlayerRedPacketDb._giveAwards)) {
            GameObjectExpand.AFShow(jiangLi_go);
            // Rewards are '|'-separated entries of the form "id;num", so "1001;5|1002;2" builds
            // two icons; an entry whose id or count does not parse is skipped.
            string[] strs1 = curPlayerRedPacketDb._giveAwards.Split('|');
            for (int i = 0; i < strs1.Length; ++i) {
                string[] strs2 = strs1[i].Split(';');
                int nID, nNum;
                if (int.TryParse(strs2[0], out nID) && int.TryParse(strs2[1], out nNum)) {
                    int itemId = nID;
                    int num = nNum;
                    GetPanelLogic().MyDebugLog("发红包奖励==ID==" + itemId + "==Num==" + num);
                    UtilItemParam param = new UtilItemParam();
                    param.mParent = winItem_grid.transform;
                    param.mTypeID = itemId;
                    param.mZipNum = num;
                    param.mLocalScale = new Vector3(0.85f, 0.85f, 0.85f);
                    // Spirit equipment also gets an item object with purify level 0, passed along
                    // with the build request.
                    if (InterMsg.InterItemDef.IsSpiritEquip(itemId)) {
                        InterMsg.InterItem item = new InterMsg.InterItem();
                        item.mTypeID = itemId;
                        item.mPurifyLevel = 0;
                        param.mItem = item;
                    }
                    // The icon is built under winItem_grid by whichever listener handles
                    // BUILDPUBLICITEM; the grid is repositioned once after the loop.
                    MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, param);
                }
            }
            winItem_grid.Reposition();
        }
        else {
            GameObjectExpand.AFHide(jiangLi_go);
        }
    }

    [XLua.BlackList]
    private SendRedPacketPanelLogic GetPanelLogic() {
        if (panelLogic == null) {
            panelLogic = ModelManager.Instance.Get<SendRedPacketPanelLogic>();
        }

        return panelLogic;
    }

    public void RedPacketInputClick(GameObject go) {
        Num_Click(null);
    }

    public void GoldInputClick(GameObject go) {
        // The money keyboard opens only when the record's _moneyInput is zero or less; otherwise
        // the money stays at the record's value.
        if (curPlayerRedPacketDb._moneyInput <= 0) {
            GetPanelLogic().MyDebugLog("发送红包==金额==222");
            TotalMoney_Click(null);
        }
    }

    public void CloseClick(GameObject go) {
        PlaySound();
        ClosePanel();
    }

    public void SendClick(GameObject go) {
        PlaySound();
        // Money is checked against mDiamond at the moment of the click; the panel closes after
        // either branch.
        if (TotalMoney <= mDiamond) {
            SendRedPacketPanelLogic panel = ModelManager.Instance.Get<SendRedPacketPanelLogic>();
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("RedPacketType", mType);
            param.Add("TotalMoney", TotalMoney);
            param.Add("Count", PackNum);
            param.Add("Content", zhuFuYu_lbl.text);
            param.Add("redPacketId", curPlayerRedPacketDb._id); //红包id
            panel.SendMsg(102, param);
        }
        else {
            Global.Alert(Global.GetTip("SendRedPacket_NotEnough"));
        }
        UIManager.GetInstance().Close(panelName);
    }

    public void JianClick(GameObject go) {
        PlaySound();
        inputType = 1;
        // The count never drops below minInput: with minInput 1 and PackNum 1, pressing jian
        // leaves the count at 1.
        if (PackNum > minInput) {
            PackNum--;
        }
    }

    public void AddClick(GameObject go) {
        PlaySound();
        inputType = 1;
        // The count never rises above maxInput; reaching the limit just leaves the value
        // unchanged.
        if (PackNum < maxInput) {
            PackNum++;
        }
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
