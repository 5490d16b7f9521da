/*
 * Runs a weekly sign-in panel from two messages. "QianDaoPanelView_ShowView" brings the week info
 * and a day-to-state dictionary; the panel builds a row for each day plus one bonus row, and
 * redraws later only the days whose state changed. "QianDaoPanelView_SetOneDay" redraws a single
 * day. A click on a day's button reads the day from the row's name, fetches states from
 * QianDaoPanelViewDataLogic, and then sends a sign request, shows an alert, or opens a diamond
 * confirmation. Each redraw recomputes the day and bonus red dots and sends the combined flag on.
 */
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using WeekSignSpace;
using XLua;
using AllaNor;

[Hotfix]
public class QianDaoPanelView : MonoBehaviour
{
    /// <summary>
    /// Maps a day index to its row transform; the bonus row maps to the shared week_go object
    /// instead of a new instance.
    /// </summary>
    private Dictionary<int, Transform> mObjs = new Dictionary<int, Transform>();
    /// <summary>
    /// Week number used to build the config key in ShowView (nChoiceWeek * 10 + day).
    /// </summary>
    private int nChoiceWeek;
    /// <summary>
    /// Only the row whose index equals this value shows its "qdjr" sprite.
    /// </summary>
    private int nSignWeek;
    private bool isInitBool = false;//是否初始化
    /// <summary>
    /// Holds the clicked day between the click and the confirm window's callback; SureSendMsg
    /// resets it to 0.
    /// </summary>
    private int ClickDay = 0;       //点击的天
    public GameObject item_go;
    public GameObject week_go;
    public UIGrid grid_grid;
    public UIGrid weekGrid_grid;
    public GameObject RedPoint_spr;
    /// <summary>
    /// Day red-dot objects in creation order, so day N is expected at element N - 1.
    /// </summary>
    public List<GameObject> redpoints_list = new List<GameObject>();
    /// <summary>
    /// Binds AllButtonClick to a button; built in Awake and applied in ShowView on the first fill.
    /// </summary>
    private Action<GameObject> BtnAction;
    public FuliPanelView panelData;
    /// <summary>
    /// Selects how UpdataView applies its data string; UI applies nothing and only toggles
    /// visibility.
    /// </summary>
    public enum TypeName
    {
        UISprite,
        UILable,
        UI,
    }

    /// <param name="str">组件名</param>
    private T UpdataView <T>(Transform parent, string str,TypeName id ,string data = null, bool isActive = true) where T : UnityEngine.Component
    {
        // Finds the named child component, writes the sprite name or label text only when data is
        // non-null, then always sets the active state.
        T t = Global.GetComponentInChild<T>(parent, str);
        if (data != null)
        {
            switch (id)
            {
                case TypeName.UISprite:
                    (t as UISprite).spriteName = data;
                    break;
                case TypeName.UILable:
                    (t as UILabel).text = data;
                    break;
            }
        }
        (t as MonoBehaviour).gameObject.SetActive(isActive);
        return t;
    }
    /// <summary>
    /// 绑定监听
    /// </summary>
    private void SpListeners(Transform parent, string strName, GameObject btn, Action<GameObject> action)
    {
        // Looks up the named child when no button is passed, then hands it to the action (for
        // example BtnAction).
        if (btn == null)
        {
            btn = Global.GetComponentInChild<Transform>(parent, strName).gameObject;
        }
        action(btn);
    }
    /// <summary>
    /// 更改颜色数值
    /// </summary>
    /// <param name="sprite"></param>
    /// <param name="r"></param>
    /// <param name="g"></param>
    /// <param name="b"></param>
    private void UpdataColor<T>(T sprite,int r, int g, int b) where T:UIBasicSprite
    {
        sprite.color = AFUtil.BuildColor(r, g, b, 255);
    }
    /// <summary>
    /// 事件绑定
    /// </summary>
    private void AddUIListeners()
    {
        // Assigning onClick replaces any handler already on the button rather than adding one.
        BtnAction = (GameObject go) => UIEventListener.Get(go).onClick = AllButtonClick;
    }
    private void AddListeners()
    {
        MsgDispatch.AddListener("QianDaoPanelView_SetOneDay", SetOneDay);           //设置签到月某天
        MsgDispatch.AddListener("QianDaoPanelView_ShowView", ShowView);             //显示面板
    }

    /// <summary>
    /// 事件监听
    /// </summary>
    /// <param name="go"></param>
    private void AllButtonClick(GameObject go)
    {
        PlaySound();
        // Row objects are named after their day index, so the button's parent name gives the day;
        // a non-numeric name is ignored.
        if (int.TryParse(go.transform.parent.name, out int id))
        {
            QianDaoBtnCall(id);
        }
    }
    private void Awake()
    {
        AddListeners();
        AddUIListeners();
        // The first display relies on this reset; OnEnable refreshes only after the panel has been
        // disabled once.
        ModelManager.Instance.Get<QianDaoPanelViewDataLogic>().InitReset();//初始化
    }
    private void OnEnable()
    {
        // isInitBool turns true on the first OnDisable, so every later re-enable requests fresh
        // data.
        if (isInitBool)
        {
            ModelManager.Instance.Get<QianDaoPanelViewDataLogic>().UpdataMsg();
        }
    }
    /// <summary>
    /// 界面关闭，初始化，一遍更新界面
    /// </summary>
    private void OnDisable()
    {
        isInitBool = true;
    }
    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("QianDaoPanelView_SetOneDay", SetOneDay);           //设置签到月某天
        MsgDispatch.RemoveListener("QianDaoPanelView_ShowView", ShowView);             //显示面板
    }
    /// <summary>
    /// 显示整个面板
    /// </summary>
    /// <param name="param"></param>
    internal void ShowView (object param)
    {
        // The dictionary must carry both keys; otherwise an error is logged and nothing is drawn.
        var dict = param as Dictionary<string, object>;
        if (!(dict.ContainsKey("WeekSignInfo") && dict.ContainsKey("StateInfo")))
        {
            LoggerHelper.Error("字典错误");
            return;
        }
        var list = dict["WeekSignInfo"] as WeekSignInfo;
        var StateInfo = dict["StateInfo"] as Dictionary<int, int>;
        nChoiceWeek = list.nChoiceWeek;
        nSignWeek = list.nSignWeek;

        // An empty state dictionary marks the first fill; only then are button handlers bound and
        // the day grid repositioned.
        bool b = (StateInfo.Count == 0);
        foreach (var item in list.vecWeekInfo)
        {
            // StateInfo is updated in place, so the caller's dictionary carries the drawn states
            // into the next call, and unchanged days are skipped.
            if (StateInfo.ContainsKey(item.nWeekIndex))
            {
                //状态不同时候替换
                if (StateInfo[item.nWeekIndex] != item.nState)
                {
                    SetOneDayPanel(item, StateInfo[item.nWeekIndex]);
                    StateInfo[item.nWeekIndex] = item.nState;
                }
            }
            else
            {
                // A day not yet in StateInfo is built in full and recorded, so it takes the diff
                // path next time.
                StateInfo.Add(item.nWeekIndex, item.nState);//信息配置
                // Example: nChoiceWeek 3 and day 5 give config key 35; a missing config leaves
                // that day undrawn.
                var _week_sign_in = JsonDB.Get_week_sign_inDB(nChoiceWeek * 10 + item.nWeekIndex);//物品信息配置
                if (_week_sign_in != null)
                {
                    Transform obj;
                    if (!mObjs.ContainsKey(item.nWeekIndex))
                    {
                        // Indices below the day count get their own instance; any higher index is
                        // the bonus row and reuses week_go.
                        if (item.nWeekIndex < list.vecWeekInfo.Count)
                        {
                            obj = Instantiate(this.item_go, this.grid_grid.transform).transform;
                            obj.localPosition = Vector3.one;
                            // Child 4 is shown briefly because GetComponentInChildren skips
                            // inactive objects by default; without this the red dot would not be
                            // found.
                            obj.GetChild(4).gameObject.AFShow();
                            redpoints_list.Add(obj.GetComponentInChildren<RedIsShowView>().gameObject);
                            obj.GetChild(4).gameObject.AFHide();
                        }
                        else
                        {
                            // The bonus row is not instantiated, so it needs no entry in
                            // redpoints_list; SetState uses RedPoint_spr for index 7.
                            obj = week_go.transform;
                        }
                        mObjs.Add(item.nWeekIndex, obj);
                        // The name set here is what AllButtonClick parses back into the day index.
                        obj.gameObject.name = item.nWeekIndex.ToString();
                    }
                    else
                    {
                        obj = mObjs[item.nWeekIndex];
                    }
                    if (item.nWeekIndex < list.vecWeekInfo.Count)
                    {
                        SetItemPanel(obj, item);
                        obj.gameObject.AFShow();
                        // Each reward string is "type;count"; for example "1001;5" becomes type
                        // 1001 with mZipNum 5 (see CreatorUtilItem).
                        CreatorUtilItem(obj, _week_sign_in._reward.Split(';'), Vector3.up * -1, Vector3.one * 1.1f); 
                    }
                    else
                    {
                        SetState(obj, item.nWeekIndex, item.nState);
                        var b00 = true;
                        // The VIP badge shows only when the config sets a nonzero VIP requirement
                        // and the player's VIP level reaches it.
                        if (_week_sign_in._vip == 0)
                        {
                            b00 = false;
                        }
                        else
                        {
                            if (Global.mInterClient.mMainCharacter.mVipLevel >= _week_sign_in._vip)
                            {
                                b00 = true;
                            }
                            else
                            {
                                b00 = false;
                            }
                        }
                        UpdataView<UISprite>(obj, "vip", TypeName.UISprite, null, b00);
                        var rewards = _week_sign_in._reward;
                        // Rewards are '|'-separated "type;count" entries, and empty pieces are
                        // skipped; "1;2|3;4" yields two items under weekGrid_grid.
                        if (!rewards.Contains("|"))
                        {
                            rewards += "|";
                        }
                        var rewarditem = rewards.Split('|');
                        for (int i00 = 0; i00 < rewarditem.Length; i00++)
                        {
                            if (!string.IsNullOrEmpty(rewarditem[i00]))
                            {
                                CreatorUtilItem(weekGrid_grid.transform, rewarditem[i00].Split(';'), Vector3.zero, Vector3.one);
                            }
                        }
                        weekGrid_grid.Reposition();
                        weekGrid_grid.enabled = true;
                    }

                    // On later calls the buttons already have their handler from the first fill.
                    if (b)
                    {
                        SpListeners(obj, "qdanbtn", null, BtnAction);
                    }
                    // Today's marker follows nSignWeek, so it is reapplied even for rows that were
                    // only fetched from mObjs.
                    UpdataView<UISprite>(obj, "qdjr", TypeName.UISprite, null, item.nWeekIndex == nSignWeek);
                }
            }
        }
        if (b)
        {
           grid_grid.Reposition();
        }
    }

    /// <summary>
    /// 创建展示奖励
    /// </summary>
    /// <param name="parent"></param>
    /// <param name="idnum"></param>
    /// <param name="mLocalPos"></param>
    /// <param name="mLocalScale"></param>
    private void CreatorUtilItem(Transform parent, string[] idnum, Vector3 mLocalPos, Vector3 mLocalScale)
    {
        UtilItemParam args = new UtilItemParam();
        args.mParent = parent;
        args.mLocalPos = mLocalPos;
        args.mLocalScale = mLocalScale;
        // Needs at least two ';'-separated fields; the first is the item type and the second the
        // count passed on.
        args.mTypeID = AFUtil.ParseInt(idnum[0]);
        args.mZipNum = AFUtil.ParseInt(idnum[1]);
        MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, args, false);
    }

    /// <summary>
    /// 如果是当月，替换某一天 
    /// </summary>
    /// <param name="param"></param>
    public void SetOneDay(object param)
    {
        var dict = param as Dictionary<string, object>;
        if (!(dict.ContainsKey("signState") && dict.ContainsKey("nWeekIndex")))
        {
            LoggerHelper.Error("信息解析错误");
            return;
        }
        var signState = dict["signState"] as SignState;
        var nWeekIndex = (int)dict["nWeekIndex"];

        SetOneDayPanel(signState, nWeekIndex);
    }

    /// <summary>
    /// 按天更新样式
    /// </summary>
    /// <param name="signState"></param>
    /// <param name="id"></param>
    public void SetOneDayPanel(SignState signState, int id)
    {
        // Nothing changes when the new state equals the previous one.
        if (signState.nState == id)
        {
            return;
        }
        // Drawing with the old state and isActiveBool false hides that state's button and label;
        // the next call then shows the new state's widgets.
        SetState(mObjs[signState.nWeekIndex], signState.nWeekIndex, id, false);
        SetState(mObjs[signState.nWeekIndex], signState.nWeekIndex, signState.nState);
        UpdataView<UISprite>(mObjs[signState.nWeekIndex], "qdjr", TypeName.UISprite, null, signState.nWeekIndex == nSignWeek);
    }

    /// <summary>
    /// 设置每一天的签到状态
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="state"></param>
    private void SetItemPanel(Transform trans, SignState state)
    {
        SetState(trans, state.nWeekIndex, state.nState);
    }

    /// <summary>
    /// 按照不同状态显示按钮颜色等样式
    /// </summary>
    /// <param name="trans"></param>
    /// <param name="nWeekIndex"></param>
    /// <param name="nState"></param>
    private void SetState(Transform trans, int nWeekIndex, int nState, bool isActiveBool = true)
    {
        string spriteName = null, spriteData = null;
        TypeName typeName = TypeName.UISprite;

        switch (nState)
        {
            case 1:                 //可以签到
            case 4:                 //可以补签
            case 2:                 //今天签到
                // State 2 shows only the "QianDao" sprite, with no button label; states 1 and 4
                // get the sign or retroactive label text.
                if(nState != 2)
                {
                    spriteName = "qdanbtn";
                    spriteData = nWeekIndex != 7 ? (nState == 1 ? "btn_fl_qdan" : "btn_fl_bqan") : (nState == 1 ? "btn_vipyk_anniu1" : "btn_vipyk_anniu1");
                    UpdataView<UILabel>(trans, "btnName", TypeName.UILable, nState == 1 ? Global.GetTip("Q_D_L_10702") : Global.GetTip("Q_D_retroactive"), isActiveBool);
                }
                else
                {
                    spriteName = "QianDao";
                }
                break;
            case 3:                  //已经签
                spriteName = "qdanbtn";
                spriteData = nWeekIndex != 7 ? "btn_fl_qdan" : (nState == 1 ? "btn_vipyk_anniu1" : "btn_vipyk_anniu1");
                UpdataView<UILabel>(trans, "btnName", TypeName.UILable, Global.GetTip("Q_D_L_10702"), isActiveBool);
                break;
            default:
                break;
        }

        // Only state 1 lights a red dot; every other state clears it, for the bonus row (index 7)
        // as well as the day rows.
        if(nState == 1)
        {
            if (nWeekIndex == 7)
            {
                RedPoint_spr.AFShow();
            }
            else
            {
                // Day 1 maps to element 0; this depends on rows having been created in day order
                // starting at 1.
                redpoints_list[nWeekIndex-1].AFShow();
            }
        }
        else
        {
            if (nWeekIndex == 7)
            {
                RedPoint_spr.AFHide();
            }
            else
            {
                redpoints_list[nWeekIndex - 1].AFHide();
            }
        }

        // Applies the sprite chosen above; for a state outside 1–4, spriteName and spriteData stay
        // null.
        var arg = UpdataView<UISprite>(trans, spriteName, typeName, spriteData, isActiveBool);
        if (isActiveBool)
        {
            if (nState != 2)
            {
                // A signed day (state 3) is greyed and signable states are not; state 2 keeps its
                // current look.
                Global.SetGrey(arg, nState == 3);
            }
        }
        // The day label is always shown, built from a tip template and the character form of the
        // day index.
        UpdataView<UILabel>(trans, "Day", TypeName.UILable, Global.GetTip("H_B_L_10688",Global.NumberToCharacter[nWeekIndex]), true);

        // The panel red dot is recomputed from the bonus dot plus every day's dot.
        if (nWeekIndex < 7)
        {
            // Bonus dot or any day dot active means the flag sent is true; all dots off sends
            // false.
            if (RedPoint_spr.activeSelf || AnyDayRedShown())
            {
                MsgDispatch.SendMsg("FuLiPanelView_ChangeQiaoDaoRed", true, false);
            }
            else
            {
                MsgDispatch.SendMsg("FuLiPanelView_ChangeQiaoDaoRed", false, false);
            }
        }
        else
        {
            if (RedPoint_spr.activeSelf || AnyDayRedShown())
            {
                MsgDispatch.SendMsg("FuLiPanelView_ChangeQiaoDaoRed", true, false);
            }
            else
            {
                MsgDispatch.SendMsg("FuLiPanelView_ChangeQiaoDaoRed", false, false);
            }
        }
    }
    /// <summary>
    /// Destroyed (null) entries are skipped; an empty list returns false.
    /// </summary>
    private bool AnyDayRedShown()
    {
        foreach (var rp in redpoints_list)
        {
            if (rp != null && rp.activeSelf)
            {
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 签到、补签处理
    /// </summary>
    /// <param name="id"></param>
    private void QianDaoBtnCall(int id)
    {
        // Kept for ReqQianDao and the later confirm callback, since the confirm window calls back
        // without arguments.
        ClickDay = id;
        PlaySound();

        // Item1 is the day-to-state map and Item2 the diamond cost shown in the confirm text.
        var tu = ModelManager.Instance.Get<QianDaoPanelViewDataLogic>().GetDayState();
        ReqQianDao(tu.Item1, tu.Item2);
    }
    /// <summary>
    ///  点击按钮所做动作
    /// </summary>
    /// <param name="DayState">天对应的状态</param>
    /// <param name="nNeedDiamond">一共需要钻石数</param>
    private void ReqQianDao(Dictionary<int, int> DayState, int nNeedDiamond)
    {
        // A retroactive-sign day opens a confirm window instead of sending, and the send happens
        // in SureSendMsg on confirm.
        if (DayState[ClickDay] == 4)
        {
            var ttp = new TipParam();
            ttp.Title = Global.GetTip("A_U_G_P_L_10119");//"提示";
            ttp.Text = Global.GetTip("Q_D_L_10703", nNeedDiamond);//是否花费钻石补签
            ttp.LButtonFont = Global.GetTip("C_cancel2");//"取 消";
            ttp.RButtonFont = Global.GetTip("Sure_tip2");//"确 定";
            // Only the right button has a callback, so cancelling leaves ClickDay set until the
            // next click overwrites it.
            ttp.RCallBack = SureSendMsg;
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, ttp, true);
            return;
        }
        if (DayState[ClickDay] == 3)
        {
            Global.Alert(Global.GetTip("QianDaoLogic_ClickSignIn_Tips"));//"不能签到"
            return;
        }
        // A signable day sends 200 straight away; state 2 falls through with no action.
        if(DayState[ClickDay] == 1)
        {
            ModelManager.Instance.Get<QianDaoPanelViewDataLogic>().MakeSendMsg(200, ClickDay.ToString());
        }
    }
    /// <summary>
    /// 发送补签消息
    /// </summary>
    private void SureSendMsg()
    {
        // The ClickDay > 0 guard together with the reset below makes a repeated confirm do
        // nothing.
        if (ClickDay > 0)
        {
            var viewDataLogic = ModelManager.Instance.Get<QianDaoPanelViewDataLogic>();
            // Compares against the data logic's nNeedDiamond field; if diamonds are short it opens
            // another panel instead of sending 300.
            if (Global.mInterClient.mMainCharacter.mDiamond >= viewDataLogic.nNeedDiamond)
            {
                viewDataLogic.MakeSendMsg(300, ClickDay.ToString());
            }
            else
            {
                
                SystemOpenUtil.OpenPanel(1108,2);
            }
            // Cleared whether the request was sent or the player lacked diamonds.
            ClickDay = 0;
        }
    }
    /// <summary>
    /// 播放按钮声音
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
