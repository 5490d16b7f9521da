/*
 * Shows the record of a red packet that has been grabbed: Init passes the server's history answer
 * to RefreshPanelShowInfo, which fills the sender and message labels and then builds the list.
 * RefreshListShow reuses the grid's existing child rows, instantiates extra rows from ItemPrefab
 * as needed, and gives each row its entry. The remaining count and remaining money are worked out
 * from the message totals minus the list. Clicking the mask or the close button closes the panel
 * by panelName, and only the close button plays a sound.
 */
using LogicLibrary;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;

public class RobRedPacketRecordPanelView : CustomBehavior {
    public GameObject mask_go;
    public GameObject close_go;
    public UILabel sendName_lbl;
    public UILabel redPacketDesc_lbl;
    public UILabel infoR_lbl;
    public UILabel infoL_lbl;
    public UITexture redPacket_tex;
    public UIScrollView list_sv;
    public UIGrid list_grid;
    public UIScrollBar listScrollBar;
    public GameObject ItemPrefab;
    /// <summary>
    /// Totals copied from the server message; they are the base for the remaining-count and
    /// remaining-money labels.
    /// </summary>
    public int nTotalNum;
    public int nTotalMoney;

    private SendRedPacketPanelLogic panelLogic;

    public const string panelName = "robredpacketrecordpanel";

    [XLua.BlackList]
    void RefreshPanelShowInfo(object param = null) {
        // A null parameter leaves every label as it was.
        if (param == null)
            return;

        RedPacket.Msg_S2C_RedPacket_Answer_History answerHis = param as RedPacket.Msg_S2C_RedPacket_Answer_History;

        nTotalNum = answerHis.nTotalNum;
        nTotalMoney = answerHis.nTotalMoney;
        GetPanelLogic().MyDebugLog("红包发送者名字==" + answerHis.strSenderName);
        sendName_lbl.text = StringHelper.GetShortName(answerHis.strSenderName);
        redPacketDesc_lbl.text = answerHis.strContent;
        RefreshListShow(answerHis.subList);
    }
    [XLua.BlackList]
    private void RefreshListShow(List<RedPacket.sRedPacketSubInfo> rankInfos = null) {
        List<GameObject> ItemList = new List<GameObject>();
        // Every existing row is hidden first, so rows past the new list length stay hidden; the
        // first rankInfos.Count rows are shown again and reused below.
        for (int i = 0; i < list_grid.transform.childCount; i++) {
            GameObject itemObj = list_grid.transform.GetChild(i).gameObject;
            GameObjectExpand.AFHide(itemObj);
            ItemList.Add(itemObj);
        }

        // Remaining count is the total minus the number of entries: for example, nTotalNum 10 with
        // 3 entries shows 7 left of 10.
        infoR_lbl.text = Global.GetTip("RedPacketRecord_YuNum", (nTotalNum - rankInfos.Count), nTotalNum);
        int hasMoneyNum = 0;
        for (int i = 0; i < rankInfos.Count; i++) {
            GameObject itemObj;
            if (i < ItemList.Count) {
                itemObj = ItemList[i];
                GameObjectExpand.AFShow(itemObj);
            }
            else {
                itemObj = GameObject.Instantiate<GameObject>(ItemPrefab);
                itemObj.name = ItemPrefab.name;
                // Passing false keeps the prefab's local position, rotation and scale under the
                // grid instead of its world transform.
                itemObj.transform.SetParent(list_grid.transform, false);
            }
            // Adds up the money already handed out: for example, nTotalMoney 100 with entries of
            // 20 and 30 shows 50 left of 100.
            hasMoneyNum += rankInfos[i].nMoney;
            itemObj.transform.GetComponent<RobRedPacketItemView>().InitShowInfo(list_sv, rankInfos[i]);
        }
        infoL_lbl.text = Global.GetTip("RedPacketRecord_YuMoney", (nTotalMoney - hasMoneyNum), nTotalMoney);


        list_grid.Reposition();
        list_sv.ResetPosition();

        // Invoke looks the method up by its name string, so renaming ResetListScrollBar without
        // changing this string stops the scroll bar reset from running.
        Invoke("ResetListScrollBar", 0.02f);
    }

    [XLua.BlackList]
    private void ResetListScrollBar() {
        listScrollBar.value = 0;
        list_sv.ResetPosition();
    }

    [XLua.BlackList]
    private void AddUIListeners() {
        UIEventListener.Get(close_go).onClick = CloseClick;
        UIEventListener.Get(mask_go).onClick = MaskClick;
    }

    [XLua.BlackList]
    private void AddListeners() {


    }

    [XLua.BlackList]
    private void RemoveListeners() {

    }

    public override void Init(object param) {
        RefreshPanelShowInfo(param);
    }

    void Awake() {
        AddListeners();
    }

    void Start() {
        AddUIListeners();
    }

    void OnDestroy() {
        RemoveListeners();
    }

    [XLua.BlackList]
    private SendRedPacketPanelLogic GetPanelLogic() {
        if (panelLogic == null) {
            panelLogic = ModelManager.Instance.Get<SendRedPacketPanelLogic>();
        }

        return panelLogic;
    }

    void ClosePanel() {
        UIManager.GetInstance().Close(panelName);
    }

    public void MaskClick(GameObject go) {
        ClosePanel();
    }

    public void CloseClick(GameObject go) {
        PlaySound();
        ClosePanel();
    }

    public void PlaySound() {
        Global.OpenCloseSound();
    }
}
