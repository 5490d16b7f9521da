/*
 * Shows a list of guilds for a player who is not yet in one, and lets them select, search by
 * numeric ID, apply to or withdraw from a guild, apply to many at once, or open guild creation.
 * Awake wires the buttons, registers message handlers and requests the guild list. The reply
 * handler rebuilds unionInfos, sorted by power, and binds it to pooled item views. Selecting an
 * item raises a message that OnClickItem handles: it fills the detail labels and sets the join
 * button to match the pending-application state. Other messages refresh the apply buttons or close
 * the panel, and OnDestroy removes every handler Awake added.
 */
using DataLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using guildpack;
using InterMsg;
using AllaNor;

public class GuildPanelView : MonoBehaviour
{
    /// <summary>
    /// View created or reused under showItem_tf to show the guild found by ID search;
    /// OnNotifyApplyGuildChange refreshes it along with the list views.
    /// </summary>
    guildItemView item;
    /// <summary>
    /// Currently highlighted list item; SetUI reads its DB entry, so it must be assigned before
    /// SetUI runs.
    /// </summary>
    guildItemView selectItem;
    List<InterGuild> unionInfos = new List<InterGuild>();
    /// <summary>
    /// Pooled item views, indexed parallel to unionInfos; surplus views are hidden rather than
    /// destroyed.
    /// </summary>
    List<guildItemView> itemList = new List<guildItemView>();
    /// <summary>
    /// Minimum number of rows; when fewer real guilds exist, placeholder guilds pad the list up to
    /// this count.
    /// </summary>
    int minItemNum;
    public GameObject guildItem_pref;

    UIInput mInput;
    /// <summary>
    /// Parsed from the digits typed into the input; OnClickFind matches it against mGuildId.
    /// </summary>
    long guildID;

    // 未开放 
    GameObject none_go;
    UISprite join_spr;


    // 公会未开启
    public UILabel tip_lbl;
    public GameObject join_go;
    public UILabel join_lbl;
    public GameObject guildInfo_go;
    public UILabel need_lbl;
    public UILabel menberNum_lbl;
    public UILabel deputy_lbl;
    public UILabel leader_lbl;
    public UISprite flag_spr;
    public UILabel guildName_lbl;

    public GameObject cancel_go;
    public UIScrollView item_sv;
    public Transform item_tf;
    public GameObject find_go;
    public GameObject create_go;
    public GameObject apply_go;
    public GameObject input_go;   //input框
    public UILabel guildId_lbl; //显示ID
    public Transform showItem_tf; //显示通过搜索

    /// <summary>
    /// Sort comparer that puts higher mGuildPower first, e.g. powers 300 and 500 give 1, so 500
    /// sorts ahead.
    /// </summary>
    private int Compared(InterGuild left, InterGuild right)
    {
        var leftValue = left.mGuildPower;
        var rightValue = right.mGuildPower;
        if (leftValue < rightValue)
        {
            return 1;
        }
        else if (leftValue > rightValue)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// Linear scan over the client's guild table for the guild whose ID equals guildID; returns
    /// null when none matches.
    /// </summary>
    InterGuild FindGuild()
    {
        foreach (var info in Global.mInterClient.mGuildList.Values)
        {
            if (info.mGuildId == guildID)
            {
                return info;
            }
        }

        return null;
    }

    /// <summary>
    /// Collects every guild whose name contains the label text as a substring; an empty label text
    /// matches all guilds.
    /// </summary>
    List<InterGuild> FindGuildNameList()
    {
        List<InterGuild> res = new List<InterGuild>();
        foreach (var info in Global.mInterClient.mGuildList.Values)
        {
            //ID 所在的公会
            if (info.mName.IndexOf(guildId_lbl.text) >= 0)
            {
                res.Add(info);
            }
        }

        return res;
    }

    /// <summary>
    /// Creates the "not open" tip once, placed at x = 130, and afterwards only toggles its
    /// visibility.
    /// </summary>
    void SetNone(bool isShow)
    {
        if (none_go == null)
        {
            none_go = UIMsgReceive.instance.AddNotEnoughTips(Global.GetTip("C_P_L_10596"), this.transform, "");
            none_go.transform.AFSetX(130f);
        }
        none_go.SetActive(isShow);
    }

    /// <summary>
    /// Switches the join button between the applied look and the apply look, depending on whether
    /// the model reports a pending request for this guild name.
    /// </summary>
    void SetBtn(string mName)
    {
        if (ModelManager.Instance.Get<GuildSystemViewData>().IsReqing(mName))
        {
            join_lbl.text = Global.GetTip("U_L_L_11104"); // 已申请
            join_spr.spriteName = "btn_anniu2";
            join_lbl.effectColor = AFUtil.BuildColor(58f, 71f, 110f, 255f);
        }
        else
        {
            join_lbl.text = Global.GetTip("P&G_I&1"); // 申请加入
            join_spr.spriteName = "btn_anniu1";
            join_lbl.effectColor = AFUtil.BuildColor(119f, 47f, 47f, 255f);
        }
    }

    /// <summary>
    /// Handler for the item-selection message: restores the old item's background, highlights the
    /// new one and fills the detail area.
    /// </summary>
    void OnClickItem(object param)
    {
        if (param != null)
        {
            if (selectItem != null)
            {
                selectItem.bg_spr.spriteName = "img_xm_rwd2_2";
            }

            selectItem = param as guildItemView;
            // selectItem is assigned first because SetUI reads the flag sprite from
            // selectItem.GetDB().
            SetUI(selectItem.GetInfo());
            selectItem.bg_spr.spriteName = "img_xm_rwd1_1";

            if (string.IsNullOrEmpty(selectItem.GetDeputyLeaderName()))
            {
                deputy_lbl.text = Global.GetTip("A_H_11413"); // 暂无
            }
            else
            {
                deputy_lbl.text = selectItem.GetDeputyLeaderName();
            }
        }
    }

    /// <summary>
    /// A guild_set of 0 shows the level needed to join; any other value shows the no-approval text.
    /// </summary>
    void SetUI(InterGuild info)
    {
        guildName_lbl.text = StringHelper.GetShortName(info.mName);
        menberNum_lbl.text = info.mMemberNumber + "/" + info.Member_Max;
        if (info.guild_set == 0)
        {
            need_lbl.text = Global.GetTip("P&N_I_T&2", Global.GetTip("P&B_P_I&1", info.needLevel)); // （满足 等级 立即加入）
        }
        else
        {
            need_lbl.text = Global.GetTip("G_J_T");//无需审批
        }

        leader_lbl.text = StringHelper.GetShortName(info.mMasterName);
        tip_lbl.text = info.mGuildFlag;

        var db = selectItem.GetDB();
        if (db != null)
        {
            flag_spr.spriteName = db._flag;
        }

        SetBtn(info.mName);
    }

    /// <summary>
    /// Handler for message 805. It copies the client's guild table, shows the empty tip and stops
    /// when the table is empty, pads the list with placeholders, then sorts.
    /// </summary>
    void Result_GuildInfo(object param = null)
    {
        unionInfos.Clear();
        if (Global.mInterClient && Global.mInterClient.mGuildList != null)
        {
            foreach (var union in Global.mInterClient.mGuildList.Values)
            {
                unionInfos.Add(union);
            }
        }

        SetNone(unionInfos.Count == 0);
        if (unionInfos.Count == 0)
        {
            return;
        }
        // Placeholder names are "emptyUnion" plus an index; later code uses that prefix to tell
        // placeholders from real guilds.
        if (unionInfos.Count < minItemNum)
        {
            int cnt = minItemNum - unionInfos.Count;
            for (int i = 0; i < cnt; ++i)
            {
                var info = new InterGuild();
                info.mName = "emptyUnion" + i;
                unionInfos.Add(info);
            }
        }

        // Real guilds are sorted by power while placeholders keep their order and go last. For
        // example, powers 100, 400 and one placeholder give 400, 100, placeholder.
        var huiZhang = new List<InterGuild>();
        var nullHuiZhang = new List<InterGuild>();
        foreach (var info in unionInfos)
        {
            if (info.mName.Contains("emptyUnion"))
            {
                nullHuiZhang.Add(info);
            }
            else
            {
                huiZhang.Add(info);
            }
        }

        huiZhang.Sort(Compared);
        unionInfos.Clear();
        foreach (var info in huiZhang)
        {
            unionInfos.Add(info);
        }

        foreach (var info in nullHuiZhang)
        {
            unionInfos.Add(info);
        }
        CreateObjes();
    }

    /// <summary>
    /// Binds unionInfos to views, reusing pooled views before creating new ones from
    /// guildItem_pref. With autoGo, only guilds whose guild_set is 1 are bound. index counts bound
    /// views, and views from index onward are hidden.
    /// </summary>
    void CreateObjes(bool autoGo = false)
    {
        int index = 0;
        for (int i = 0; i < unionInfos.Count; ++i)
        {
            var info = unionInfos[i];
            if (autoGo == true)
            {
                if (info.guild_set != 1)
                    continue;
            }
            guildItemView item;
            if (i < itemList.Count)
            {
                item = itemList[i];
                item.gameObject.AFShow();
            }
            else
            {
                item = Global.AddWidget<guildItemView>(item_tf, guildItem_pref);
                itemList.Add(item);
            }
            item.SetInfo(info);
            index++;
           
        }
        for(int i=index;i<itemList.Count;i++)
        {
            itemList[i].gameObject.AFHide();

        }
        // The grid is repositioned after showing and hiding so that hidden rows leave no gaps.
        item_tf.GetComponent<UIGrid>().Reposition();

        // When nothing is selected yet, the first view is clicked, which raises the selection
        // message and fills the detail area.
        if (selectItem == null)
        {
            itemList[0].ClickItem();
        }
    }

    /// <summary>
    /// True when the string contains any of the characters _, #, : or ?.
    /// </summary>
    bool hasLegalChar(string str)
    {
        if (str.Contains("_") || str.Contains("#") || str.Contains("##") || str.Contains(":") || str.Contains("?"))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 绑定在InputFrame上
    /// </summary>
    public void InputChange()
    {
        // Keeps only the leading digits of the input and writes them back to the input and the ID
        // label, e.g. "12a3" becomes "12". An empty result leaves guildID unchanged. A digit run
        // beyond the Int64 range makes Convert.ToInt64 throw.
        string changeResult = "";
        if (mInput.value.Equals(Global.GetTip("GUILD_ID_TIP")))
        {
            return;
        }
        else
        {
            //改变值
            string inputStr = mInput.value;
            for (int i = 0; i < inputStr.Length; i++)
            {
                char ch = inputStr[i];
                if (!Char.IsNumber(ch))
                {
                    break;
                }
                changeResult = changeResult + ch;
            }
            string change = mInput.value = guildId_lbl.text = changeResult;
            guildId_lbl.text = change;
            if (!string.IsNullOrEmpty(changeResult))
            {
                guildID = Convert.ToInt64(changeResult);
            }
        }
    }

    // 根据输入的ID获取下面的公会信息
    void OnClickFind()
    {
        // The label holds the prompt text when nothing has been entered, so both the prompt and an
        // empty label count as no ID.
        if (guildId_lbl.text.Equals(Global.GetTip("GUILD_ID_TIP")) || string.IsNullOrEmpty(guildId_lbl.text))//通过ID查询公会
        {
            Global.Alert(Global.GetTip("GUILD_ID_TIP"),false,null);
            return;
        }
        var info = FindGuild();
        if (info != null)
        {
            // A single result view is kept as the first child of showItem_tf and reused on later
            // searches.
            if (showItem_tf.childCount > 0)
            {
                item = showItem_tf.GetChild(0).GetComponent<guildItemView>();
            }
            else
            {
                item = Global.AddWidget<guildItemView>(showItem_tf, guildItem_pref);
            }
            item.SetInfo(info);
            cancel_go.AFShow();//黄叉叉
            // The main list is hidden while the search result is shown; OnClickCancelBtn reverses
            // this.
            item_tf.gameObject.AFHide();
            showItem_tf.gameObject.AFShow(); //打开显示公会查询信息item的可视化窗口

        }
        else
        {
            TipParam param = new TipParam();
            param.Text = Global.GetTip("GUILD_ID_NONE_TIP");
            param.TextPivot = UIWidget.Pivot.Center;
            param.isOneButton = true;
            param.isShowDrag = true;
            param.MButtonFont = Global.GetTip("Sure_tip2");
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
        }
    }

    // 点击查询面板上的黄叉叉
    void OnClickCancelBtn()
    {
        cancel_go.AFHide();
        item_tf.gameObject.AFShow();
        showItem_tf.gameObject.AFHide();
        mInput.value = "";
        guildId_lbl.text = Global.GetTip("GUILD_ID_TIP");
        guildID = 0;
    }

    /// <summary>
    /// True when the client's list of applied guild names contains this name; false when there is
    /// no client or no list.
    /// </summary>
    bool IsReqing(string guildName)
    {
        if (!Global.mInterClient || null == Global.mInterClient.applyGuildNameList)
        {
            return false;
        }
        return Global.mInterClient.applyGuildNameList.Contains(guildName);
    }

    /// <summary>
    /// 点击新创建公会按钮
    /// </summary>
    void OnCreateGuildBtn()
    {
        UIManager.GetInstance().Open("guildcreate");
    }

    /// <summary>
    /// 请求加入公会回调
    /// </summary>
    void OnNotifyApplyGuildChange(object param = null)
    {
        for (int i = 0; i < itemList.Count; ++i)
        {
            itemList[i].SetBtnChange();
        }

        if (this.item != null)
        {
            this.item.SetBtnChange();
        }
    }

    /// <summary>
    /// param is a boxed int. Reaching the in-guild state closes this panel and opens the guild
    /// panel.
    /// </summary>
    void GuildStateChange(object param)
    {
        if ((int)param == (int)GuildState.InGuild)
        {
            Close(null);
            SystemOpenUtil.OpenPanel(1058);
        }
    }

    void Close(object param = null)
    {
        SystemOpenUtil.ClosePanel(0);
    }

    /// <summary>
    /// A zero parameter is ignored; any other value closes the panel.
    /// </summary>
    void DisConnect(object param)
    {
        int param_int = (int)param;
        if (param_int == 0) return;
        Close();
    }

    /// <summary>
    /// 创建公会成功
    /// </summary>
    void OnCreatGuildSuccss(string name)
    {
        // The panel is closed and the guild panel opened before the confirmation window is sent,
        // so the window shows over the new panel.
        Close();
        SystemOpenUtil.OpenPanel(1058);

        TipParam param = new TipParam();
        param.Text = Global.GetTip("G_C_T", StringHelper.GetShortName(name));
        param.TextPivot = UIWidget.Pivot.Center;
        param.isOneButton = true;
        param.MButtonFont = Global.GetTip("Sure_tip2");

        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
    }

    /// <summary>
    /// Handler for the "Guild_CreateSucc" message; the parameter is expected to be the
    /// create-success message carrying the new guild name.
    /// </summary>
    void Result_CreatSucc(object param)
    {
        S_C_CreateGuildSucc info = param as S_C_CreateGuildSucc;
        OnCreatGuildSuccss(info.sGuildName);
    }

    /// <summary>
    /// 加入所有公会
    /// </summary>
    void OnClickOneKey()
    {
        if (GuildUtil.IsInGuild())
        {
            Global.Alert(Global.GetTip("U_L_L_11106"),false,null);
            return;
        }
        if (Global.mInterClient)
        {
            // Example: 8 unapplied guilds listed before 4 already-applied ones all pass the
            // running check, since the count is still 0. isReqingCnt then ends at 4, so Take(6)
            // sends 6 requests.
            int isReqingCnt = 0;
            var unionInfos = new List<InterGuild>();
            foreach (var info in this.unionInfos)
            {
                if (info == null || string.IsNullOrEmpty(info.mName) || info.mName.Contains("emptyUnion"))
                {
                    continue;
                }
                if (Global.mInterClient.applyGuildNameList.Contains(info.mName))
                {
                    ++isReqingCnt;
                }
                else if (unionInfos.Count < 10 - isReqingCnt)
                {
                    unionInfos.Add(info);
                }
            }
            // Requests are sent only after selection finishes, so the cap counts every pending
            // application, also those listed after the guilds selected.
            foreach (var info in unionInfos.Take(10 - isReqingCnt))
            {
                Global.mInterClient.JoinGuild(info.mName, 0);
            }
        }
    }

    void AutoGou_Click(object param)
    {
    }

    #region lifeCircle

    /// <summary>
    /// join_spr and mInput are cached here because SetBtn, JoinClick and InputChange use them. The
    /// handlers are registered before Send_GuildList, so the reply reaches Result_GuildInfo.
    /// </summary>
    void Awake()
    {
        join_spr = join_go.GetComponent<UISprite>();
        Global.mInterClient.ListGuild(0);
        AddUIListeners();
        AddListeners();
        ModelManager.Instance.Get<GuildSystemViewData>().Send_GuildList();

        mInput = input_go.GetComponent<UIInput>();

    }

    /// <summary>
    /// Removes the handlers so that messages arriving after destruction do not reach this view.
    /// </summary>
    void OnDestroy()
    {
        RemoveListeners();
    }

    #endregion lifeCircle

    #region 监听

    void AddUIListeners()
    {
        UIEventListener.Get(cancel_go).onClick = CancelClick;
        UIEventListener.Get(find_go).onClick = FindClick;
        UIEventListener.Get(create_go).onClick = CreateClick;
        UIEventListener.Get(apply_go).onClick = ApplyClick;
        UIEventListener.Get(join_go).onClick = JoinClick;
    }

    /// <summary>
    /// Each registration here has a matching removal in RemoveListeners; keep the two lists in
    /// step.
    /// </summary>
    void AddListeners()
    {
        MsgDispatch.AddListener(805, Result_GuildInfo);
        MsgDispatch.AddListener("Guild_SelectGuildItem", OnClickItem);
        MsgDispatch.AddListener(798, OnNotifyApplyGuildChange);
        MsgDispatch.AddListener(800, GuildStateChange);
        MsgDispatch.AddListener("Guild_CreateSucc", Result_CreatSucc);
        MsgDispatch.AddListener(LocalMsgType.BACKLOGIN, Close);
        MsgDispatch.AddListener(LocalMsgType.BACKSELECTCHAR, Close);
        MsgDispatch.AddListener(17, Close);
        MsgDispatch.AddListener(1000001, DisConnect);
        MsgDispatch.AddListener(1073, Close);

    }

    void RemoveListeners()
    {
        MsgDispatch.RemoveListener("Guild_SelectGuildItem", OnClickItem);
        MsgDispatch.RemoveListener(805, Result_GuildInfo);
        MsgDispatch.RemoveListener(798, OnNotifyApplyGuildChange);
        MsgDispatch.RemoveListener(800, GuildStateChange);
        MsgDispatch.RemoveListener("Guild_CreateSucc", Result_CreatSucc);
        MsgDispatch.RemoveListener(LocalMsgType.BACKLOGIN, Close);
        MsgDispatch.RemoveListener(LocalMsgType.BACKSELECTCHAR, Close);
        MsgDispatch.RemoveListener(17, Close);
        MsgDispatch.RemoveListener(1000001, DisConnect);
        MsgDispatch.RemoveListener(1073, Close);

    }

    #endregion 监听

    #region btn

    /// <summary>
    /// Toggles the application for the selected guild. A pending one is withdrawn; otherwise a
    /// request is sent unless the player is already in a guild. The button look changes at once,
    /// without waiting for a reply. The click sound plays in every case.
    /// </summary>
    public void JoinClick(GameObject go)
    {
        if (Global.mInterClient && selectItem != null)
        {
            if (ModelManager.Instance.Get<GuildSystemViewData>().IsReqing(selectItem.GetInfo().mName))
            {
                Global.mInterClient.UnapplyGuild(selectItem.GetInfo().mName);
                join_lbl.text = Global.GetTip("P&G_I&1"); // 申请加入
                join_spr.spriteName = "btn_anniu1";
                join_lbl.effectColor = AFUtil.BuildColor(119f, 47f, 47f, 255f);
            }
            else
            {
                if (GuildUtil.IsInGuild())
                {
                    Global.Alert(Global.GetTip("U_L_L_11106"),false,null);
                }
                else
                {
                    Global.mInterClient.JoinGuild(selectItem.GetInfo().mName, 0);
                    join_lbl.text = Global.GetTip("U_L_L_11104"); // 已申请
                    join_spr.spriteName = "btn_anniu2";
                    join_lbl.effectColor = AFUtil.BuildColor(58f, 71f, 110f, 255f);
                }
            }
        }
        PlaySound();
    }

    // 查询框上的放弃
    public void CancelClick(GameObject go)
    {
        this.PlaySound();
        OnClickCancelBtn();
    }

    // 根据ID查询公会
    public void FindClick(GameObject go)
    {
        PlaySound();
        OnClickFind();
    }

    // 创建公会
    public void CreateClick(GameObject go)
    {
        PlaySound();
        OnCreateGuildBtn();
    }

    public void ApplyClick(GameObject go)
    {
        PlaySound();
        OnClickOneKey();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion btn
}
