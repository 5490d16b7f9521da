/*
 * Shows a list of items read from a task config string, keeps one selected item, and lets the
 * player set a quantity with minus, plus and max buttons or a numeric keyboard before sending a
 * use request through SyntheticPanelLogic. Awake registers message listeners, which OnDestroy
 * removes, and Start wires the button clicks. Init resets the selection, stores the optional
 * otherUId and requests fusion config. Server data arrives through the RefreshShowInfo message,
 * which sets remainNum and rebuilds the list, and the rebuild picks the selection and resets the
 * quantity. Every quantity change is checked against remainNum and against the bag count, which
 * GetCurItemMaxNum re-reads on each access.
 */
using UnityEngine;
using System.Collections.Generic;
using LogicLibrary;
using InterMsg;
using AllaNor;
using TaskQdtf;
/// <summary>
/// 界面的showInfo可以是otherUId 用于特殊的行为
/// </summary>
public class SelectCrusadeItemPanelView : CustomBehavior
{
    public UIScrollView listItem_sv;
    public UIGrid listItem_grid;
    public GameObject jian_go;
    public GameObject inputNumKuang_go;
    /// <summary>
    /// Upper bound for the quantity: AddClick, MaxClick and CompleteEnter refuse to go above it,
    /// and UseItem refuses to send anything when it is 0 or less.
    /// </summary>
    public int remainNum=0;//剩余可使用数量，从服务器协议刷新
    public UILabel num_lbl;
    public GameObject add_go;
    public GameObject max_go;
    public GameObject use_go;
    public GameObject syntheticUp_go;
    public GameObject maskClose_go;

    public const string panelName = "selectcrusadeitempanel";
    public const string UpdateSelectItemId_Str = "UpdateSelectItemId";
    public const string refreshShowInfo = "RefreshShowInfo";
    public const string SyntheticRefresh = "SyntheticRefresh";

    /// <summary>
    /// -1 means nothing selected. It is static, so it outlives a panel instance, which is why Init
    /// resets it. RefreshItemListShow and the UpdateSelectItemId message both overwrite it.
    /// </summary>
    public static int selectItemId = -1;
    //是输入框中的资源总量maxNum   背包中的资源数量MaxItemNum
    private int curInputNum = 0;
    private int curItemMaxNum = 0;

    /// <summary>
    /// Only ever passed to the numeric keyboard as its max, so the keyboard does not cap the value;
    /// CompleteEnter and InputPanelClose apply the real limits afterwards.
    /// </summary>
    private int maxInputNum = int.MaxValue;

    public const string systemName = "TaskQdtf";
    public const int msgId_1 = 100;
    public const int msgId_2 = 200;
    public const int msgId_3 = 300;

    public GameObject ItemPrefab;

    private string otherUId = "";

    /// <summary>
    /// The setter redraws num_lbl, so every assignment, including ++ and --, updates the label at
    /// once.
    /// </summary>
    public int GetInputNum //输入框中的资源总量maxNum
    {
        set
        {
            curInputNum = value;
            RefreshInputNumShow();
        }
        get 
        {
            return curInputNum;
        }
    }

    /// <summary>
    /// Queries the bag on every read, so the limit follows bag changes without any refresh; while
    /// selectItemId is -1 it queries with -1.
    /// </summary>
    public int GetCurItemMaxNum //背包中的资源数量MaxItemNum
    {
        get 
        {
            curItemMaxNum = InterItemDef.GetItemNumInBag(selectItemId);
            return curItemMaxNum;
        }
    }

    private void RefreshPanelInfoShow()
    {
        RefreshItemListShow();

        RefreshInputNumShow();
    }

    /// <summary>
    /// A payload that is not S_C_PanelData makes info null; the exception from reading nNum is
    /// swallowed by the catch and the panel stays unchanged.
    /// </summary>
    private void RefreshShowInfo(object param)
    {
        if (param == null)
            return;
        try
        {
            S_C_PanelData info = param as S_C_PanelData;
            remainNum = info.nNum;
            RefreshPanelInfoShow();
        }
        catch (System.Exception ex)
        { 
        }
    }
    /// <summary>
    /// 刷新合成相关的信息
    /// </summary>
    /// <param name="param"></param>
    private void ItemSyntheticRefresh(object param)
    {
        RefreshPanelInfoShow();
    }
    /// <summary>
    /// 是否因为日常的原因才通知本界面刷新的 ，如果是则刷新相关数据
    /// </summary>
    /// <param name="param"></param>
    private void NotifyItemChange(object param)
    {
        // Expects a dictionary that has both a "position" and a "typeID" key; only typeID is used
        // below.
        if (param == null)
            return;
        Dictionary<string, int> paramDic = param as Dictionary<string, int>;
        int position = paramDic["position"];
        int typeID = paramDic["typeID"];

        bool isTaskItem = false;
        // Only positive typeIDs are compared against the listed ids.
        if (typeID > 0)
        {
            taskpublicdefDB db = JsonDB.Get_taskpublicdefDB(1);
            if (db != null)
            {
                // Entries are separated by '|' and split on ';', with the numeric id at index 1.
                // For example, "x;101|y;102" yields the ids 101 and 102. Entries whose index 1 is
                // not a number are skipped.
                string[] taskQdItemIds = db._taskTaoFaStarToId.Split('|');
                for (int i = 0; i < taskQdItemIds.Length; i++)
                {
                    string starIdStr = taskQdItemIds[i];
                    string[] starIdInfo = starIdStr.Split(';');
                    int id = 0;
                    if (int.TryParse(starIdInfo[1], out id))
                    {
                        if (typeID == id)
                        {
                            isTaskItem = true;
                            break;
                        }
                    }
                }
            }
        }

        // The list is rebuilt only when the changed item is one this panel shows.
        if (isTaskItem == true)
        {
            RefreshItemListShow();
        }
    }

    private void RefreshItemListShow(object param = null)
    {
        // All existing rows are hidden and collected first so they can be reused by index; rows
        // not reused stay hidden.
        List<GameObject> oldItemList = new List<GameObject>();
        for (int i = 0; i < listItem_grid.transform.childCount; i++)
        {
            GameObject child = listItem_grid.transform.GetChild(i).gameObject;
            child.AFHide();
            oldItemList.Add(child);
        }

        taskpublicdefDB db = JsonDB.Get_taskpublicdefDB(1);
        if (db != null)
        {
            int haveIsSelectItemId = -1;
            string[] taskQdItemIds = db._taskTaoFaStarToId.Split('|');
            for (int i = 0; i < taskQdItemIds.Length; i++)
            {
                string starIdStr = taskQdItemIds[i];
                string[] starIdInfo = starIdStr.Split(';');
                int id = 0;
                if (int.TryParse(starIdInfo[1], out id))
                {
                    GameObject go = null;
                    // Row i maps to config entry i. If entry i is skipped because its id is not
                    // numeric, row i stays hidden and the next entry uses row i+1.
                    if (i<oldItemList.Count)
                    {
                        go = oldItemList[i];
                        go.AFShow();
                    }
                    else
                    {
                        go = GameObject.Instantiate(ItemPrefab);
                        go.name = ItemPrefab.name;
                        go.transform.SetParent(listItem_grid.transform, false);
                    }
                    InterItemDef item = InterClient.mItemDesp2[id];
                    // Later entries overwrite earlier ones, so the last listed id with a positive
                    // bag count becomes the selection. For example, ids 101, 102 and 103 with
                    // counts 2, 0 and 5 select 103. If no listed item is in the bag, the selection
                    // is -1.
                    if (InterItemDef.GetItemNumInBag(id) > 0)
                    {
                        haveIsSelectItemId = id;
                    }
                    go.transform.GetComponent<SelectCrusadeItemView>().InitInfoShow(listItem_sv, id);
                }
            }
            // The grid and the scroll view are laid out again only after every row has been shown
            // or created.
            listItem_grid.Reposition();
            listItem_sv.ResetPosition();

            bool isUpdateSelectItemId = false;
            // The comparison is made before selectItemId is overwritten, so BgClick_Crusade is
            // sent only when the selection actually changes.
            if (selectItemId != haveIsSelectItemId)
            {
                isUpdateSelectItemId = true;
            }
            selectItemId = haveIsSelectItemId;

            // Every rebuild discards the player's previous quantity: it becomes 1 if the selected
            // item is in the bag and 0 otherwise.
            if (GetCurItemMaxNum >= 1)
            {
                GetInputNum = 1;
            }
            else
            {
                GetInputNum = 0;
            }
            if (isUpdateSelectItemId == true)
            {
                MsgDispatch.SendMsg("BgClick_Crusade", selectItemId);
            }
        }
    }

    private void RefreshInputNumShow()
    {
        num_lbl.text = GetInputNum.ToString();
    }
//----------------------------------------------
    void AddUIListeners()
    {
        UIEventListener.Get(jian_go).onClick = JianClick;
        UIEventListener.Get(inputNumKuang_go).onClick = InputNumKuangClick;
        UIEventListener.Get(add_go).onClick = AddClick;
        UIEventListener.Get(max_go).onClick = MaxClick;
        UIEventListener.Get(use_go).onClick = UseClick;
        UIEventListener.Get(syntheticUp_go).onClick = SyntheticUpClick;
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
    }

    void AddListeners()
    {
        // The numeric keyboard opened by InputNumKuangClick reports back through these two
        // messages.
        MsgDispatch.AddListener("Numkeyboard_CompleteEnter", CompleteEnter);
        MsgDispatch.AddListener("Numkeyboard_Close_Click", InputPanelClose);
        MsgDispatch.AddListener(refreshShowInfo, RefreshShowInfo);
        MsgDispatch.AddListener(SyntheticRefresh, ItemSyntheticRefresh);
        MsgDispatch.AddListener(UpdateSelectItemId_Str, UpdateSelectItemId);

        MsgDispatch.AddListener(1000003, NotifyItemChange);
    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Numkeyboard_CompleteEnter", CompleteEnter);
        MsgDispatch.RemoveListener("Numkeyboard_Close_Click", InputPanelClose);
        MsgDispatch.RemoveListener(refreshShowInfo, RefreshShowInfo);
        MsgDispatch.RemoveListener(SyntheticRefresh, ItemSyntheticRefresh);
        MsgDispatch.RemoveListener(UpdateSelectItemId_Str, UpdateSelectItemId);
        MsgDispatch.RemoveListener(1000003, NotifyItemChange);
    }

    /// <summary>
    /// Message listeners are added in Awake, so messages such as RefreshShowInfo are handled even
    /// before Start wires the buttons.
    /// </summary>
    void Awake()
    {
        AddListeners();
    }
    
    void Start()
    {
        AddUIListeners();
    }

    void OnDestroy()
    {
        RemoveListeners();
    }

    public override void Init(object param)
    {
        // The static selection is reset here because it survives from a previous opening of the
        // panel.
        selectItemId = -1;
        otherUId = "";

        if (param != null)
        {
            // Any non-null param is kept as a string; UseItem compares it against "1093".
            otherUId = param.ToString();
        }

        // Sent with msgId_3 and no arguments; no reply to it is handled in this class.
        ModelManager.Instance.Get<SyntheticPanelLogic>().SendMsg(msgId_3,null,null); //发送合成配置
    }

    private void ItemSyntheticUpLevel()
    {
        SyntheticPanelLogic synLogic = ModelManager.Instance.Get<SyntheticPanelLogic>();
        FusionSystemDB info = synLogic.GetFusionItemData(selectItemId);
        if (info != null)
        {
            // Index 1 of _consume supplies the material id and count, and index 0 supplies the
            // money id and amount, as read below. Open is called with 1000 as its third argument.
            Dictionary<string, object> showInfo = new Dictionary<string, object>();//__参数1：左边素材ID ,参数2： 右边素材ID .参数3：合成所需数量 
            showInfo.Add("LeftItemID", info._consume[1]._key); //左边消耗
            showInfo.Add("RightItemID", info._mergeID);
            showInfo.Add("CostItemNum", info._consume[1]._value);
            showInfo.Add("MoneyID",info._consume[0]._key);
            showInfo.Add("MoneyNum",info._consume[0]._value);
            UIManager.GetInstance().Open("syntheticpanel", showInfo, 1000);
        }
        else
        {
            Global.Alert(Global.GetTip("SelectCrusadeTip_1"));
        }
    }

    private void UseItem()
    {
        // remainNum is checked first, then the selection. ClosePanel runs after all three
        // branches, so the panel closes even when a tip is shown.
        if (remainNum <= 0)
        {
            //刷新剩余可使用资源数量为0
            Global.Alert(Global.GetTip("SelectCrusadeTip_4"));
        }
        else if (selectItemId <= 0)
        {
            //没有可用的东西
            Global.Alert(Global.GetTip("SelectCrusadeTip_7"));
        }
        else
        {
            SyntheticPanelLogic synLogic = ModelManager.Instance.Get<SyntheticPanelLogic>();
            // Sends msgId_1 with the selected id and the current quantity as its two arguments.
            synLogic.SendMsg(msgId_1, selectItemId, GetInputNum);

            //如果分享物品面板出现 则后台需要通知分享物品面板刷新数据--系统消息中加一条:你的XXX已领取，记得查看~
            if (!string.IsNullOrEmpty(otherUId) && otherUId.Equals("1093"))
            {
                LoggerHelper.Debug("日常页面==通知更新日常页面数据");
                Global.SendLuaMsg<string>("activitywindow", 600, "");
            }
        }
        ClosePanel();
    }

    //----------------------回调处理----------------------
    private void UpdateSelectItemId(object param)
    {
        int id = 0;
        // Using ToString accepts both int and string payloads; text that does not parse leaves the
        // selection unchanged.
        string str = param.ToString();
        if (int.TryParse(str, out id))
        {
            selectItemId = id;
        }
    }

    //点击输入框中的数值的回调
    private void CompleteEnter(object param)
    {
        // The payload must be a boxed int, or the cast throws.
        int inputNum = (int)param;
        // The new value is stored and shown before the checks, so it stays on the label even when
        // a tip fires; InputPanelClose clamps it later.
        if (inputNum != GetInputNum)
        {
            GetInputNum = inputNum;
            // remainNum is checked before the bag count, so only one tip appears.
            if (GetInputNum > remainNum)
            {
                //一次可使用数量>剩余可使用资源数量
                Global.Alert(Global.GetTip("SelectCrusadeTip_8"));
                return;
            }
            else if (GetInputNum > GetCurItemMaxNum)//当前资源数量
            {
                //资源不足
                Global.Alert(Global.GetTip("SelectCrusadeTip_6"));
            }
        }
    }

    /// <summary>
    /// Clamps first to the bag count, then to remainNum, but only if remainNum is at least 1. For
    /// example, input 10 with a bag of 6 and remainNum 4 becomes 6 and then 4. With remainNum 0, 6
    /// stays.
    /// </summary>
    private void InputPanelClose(object param = null)
    {
        if (GetInputNum > GetCurItemMaxNum)
        {
            GetInputNum = GetCurItemMaxNum;
        }

        if (GetInputNum > remainNum && remainNum >= 1)
        {
            GetInputNum = remainNum;
        }
    }

    //----------------------UI交互界面----------------------
    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    public void JianClick(GameObject go)
    {
        PlaySound();
        // The lower bound is 0; at 0, a tip is shown instead of a decrement.
        if (GetInputNum >= 1)
        {
            GetInputNum--;
        }
        else
        {
            Global.Alert(Global.GetTip("SelectCrusadeTip_5"));//已经是最小的数量了
        }
    }

    public void InputNumKuangClick(GameObject go)
    {
        // The keyboard receives the current value, the max and the screen position; the result
        // comes back through Numkeyboard_CompleteEnter.
        Dictionary<string, object> input_info = new Dictionary<string, object>();
        input_info.Add("default", GetInputNum);
        input_info.Add("max", maxInputNum);
        input_info.Add("pos", inputNumKuang_go.transform.position);

        MsgDispatch.SendMsg(LocalMsgType.NUM_KEY_BOARD, input_info, true);		//打开输数字键盘
    }

    public void AddClick(GameObject go)
    {
        PlaySound();
        // For example, with input 3, a bag of 5 and remainNum 3, the next value 4 exceeds
        // remainNum, so a tip is shown and the value is unchanged.
        if (GetInputNum < GetCurItemMaxNum)
        {
            if (GetInputNum + 1 > remainNum)
            {
                //一次可使用数量>剩余可使用资源数量
                Global.Alert(Global.GetTip("SelectCrusadeTip_8"));
                return;
            }
            GetInputNum++;
        }
        else
        {
            Global.Alert(Global.GetTip("SelectCrusadeTip_6"));//资源不足
        }
    }

    public void MaxClick(GameObject go)
    {
        PlaySound();
        // For example, with input 1, a bag of 10 and remainNum 4, the value becomes 4. With a bag
        // of 2, it is first set to 4 and then clamped to 2. If the input already equals the bag
        // count, only the tip at the end is shown.
        if (GetInputNum != GetCurItemMaxNum)
        {
            if (remainNum <= 0)
            {
                //剩余可使用资源数量不足
                Global.Alert(Global.GetTip("SelectCrusadeTip_8"));
                return;
            }

            if (GetInputNum == remainNum)
            {
                //一次可使用数量>剩余可使用资源数量
                Global.Alert(Global.GetTip("SelectCrusadeTip_8"));
                return;
            }
            GetInputNum = remainNum;
            if (GetInputNum > GetCurItemMaxNum)//资源不足
            {
                GetInputNum = GetCurItemMaxNum;
                return;
            }
        }
        else
        {
            Global.Alert(Global.GetTip("SelectCrusadeTip_6"));
        }
    }

    public void UseClick(GameObject go)
    {
        PlaySound();
        UseItem();
    }

    public void SyntheticUpClick(GameObject go)
    {
        PlaySound();
        // Only -1 is rejected here; an id of 0 goes on to the lookup.
        if (selectItemId < 0)
        {
            Global.Alert(Global.GetTip("SelectCrusadeTip_1"));
            return;
        }

        InterItemDef item = InterClient.mItemDesp2[selectItemId];
        int inBagItemNum = InterItemDef.GetItemNumInBag(selectItemId);
        if (item != null)
        {
            // Items with quality 5 or higher are rejected before any fusion lookup.
            if (item._DB._quality >= 5)
            {
                Global.Alert(Global.GetTip("SelectCrusadeTip_2"));
                return;
            }

            SyntheticPanelLogic synLogic = ModelManager.Instance.Get<SyntheticPanelLogic>();
            FusionSystemDB info = synLogic.GetFusionItemData(selectItemId);
            if (info != null)
            {
                // The bag must hold at least the count stored in _consume[1]; ItemSyntheticUpLevel
                // then repeats the lookup to fill the synthesis panel.
                int leftItemNum = info._consume[1]._value;
                if (inBagItemNum >= leftItemNum)
                {
                    ItemSyntheticUpLevel();
                }
                else
                {
                    Global.Alert(Global.GetTip("SelectCrusadeTip_3"));
                }
            }
            else
            {
                Global.Alert(Global.GetTip("SelectCrusadeTip_1"));
            }
        }
    }

    public void MaskCloseClick(GameObject go)
    {
        ClosePanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
