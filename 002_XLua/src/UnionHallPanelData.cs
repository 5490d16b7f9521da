/*
 * Drives the guild hall panel. Its buttons open other panels, play a sound and move a single
 * highlight between buttons. Handlers for guild messages fill in the name, flag, level, icon,
 * experience bar and red dots. Awake wires the clicks, hides the icon, requests the main guild
 * info and loads the background effect. Start subscribes six listeners and then asks for the
 * guild's info and member list, and OnDestroy removes those same six listeners. Several handlers
 * write the same labels, so whichever message arrives last decides what is shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using DataLibrary;
using InterMsg;
using System.IO;
using guildpack;
using LogicLibrary;
using GuildDonate;

public class UnionHallPanelData : MonoBehaviour
{
    // 资源
    public GameObject bag_go;
    public GameObject bagRp_go;
    public UISprite eff_spr;
    /// <summary>
    /// Passed with eff_spr to Global.LoadEffect in LoadEff.
    /// </summary>
    private string effName = "bangpai_jiemian_effect";

    // 信息
    public GameObject infoRp_go;
    public UISprite icon_spr;
    public UILabel flag_lbl;

    // 功能栏
    public GameObject close_go;

    public GameObject info_go;
    public GameObject event_go;
    public GameObject home_go;
    public GameObject interior_go;
    public GameObject interiorRp_go;
    public GameObject donation_go;
    public GameObject donationRp_go;
    public GameObject welfare_go;
    public GameObject welfareRp_go;
    public GameObject activity_go;
    public GameObject activityRp_go;

    // 公会情况
    public UILabel name_lbl;
    public UILabel level_lbl;

    public UILabel exp_lbl;
    public UISprite exp_spr;

    // 自己参与捐献界面
    donatePupupView donateView;
    /// <summary>
    /// The currently shown "img_xjztc" child. OnClickBtn hides it before showing the next one, so
    /// at most one of these highlights is visible.
    /// </summary>
    public GameObject lastselectSpr;

    private void OnClickDonateBtn()
    {
        // Reuses an existing popup by moving it to Y 0. Otherwise it opens "donatepupup" and keeps
        // the component, but donateView is only set once the open callback runs.
        if (donateView != null)
        {          
            donateView.transform.AFSetY(0);
        }
        else
        {
            UIManager.GetInstance().Open("donatepupup", 2, 0, transform, delegate (GameObject go, object param)
            {
                donateView = go.GetComponent<donatePupupView>();
            });
        }
    }

    //更改旗帜
    private void Result_flag(object param)
    {
        // The param must be an S_C_ChangeGuildFlagResult; with any other type `as` yields null and
        // reading sFlag throws.
        S_C_ChangeGuildFlagResult data = param as S_C_ChangeGuildFlagResult;
        flag_lbl.text = data.sFlag;
    }

    private void OnClickBtn(GameObject go)
    {
        Transform imgTran = go.transform.Find("img_xjztc");
        GameObject img = imgTran != null ? imgTran.gameObject : null;
        // The old highlight is hidden even when the clicked button has no "img_xjztc" child. In
        // that case lastselectSpr keeps the old reference, and hiding it again later has no
        // further effect.
        if(lastselectSpr != null)
            GameObjectExpand.AFHide(lastselectSpr);
        if (img != null)
        {
            lastselectSpr = img;
            GameObjectExpand.AFShow(img);
        }        
    }

    void Awake()
    {
        // The icon stays hidden until UpdateInfo or UpdataLv finds a level table row for it.
        AddUIListeners();
        GameObjectExpand.AFHide(icon_spr.gameObject);
        ModelManager.Instance.Get<GuildSystemViewData>().Send_MianGuildInfo();
        LoadEff();
    }

    void AddUIListeners()
    {
        UIEventListener.Get(info_go).onClick = InfoClick;
        UIEventListener.Get(event_go).onClick = EventClick;
        UIEventListener.Get(close_go).onClick = OnClickClose;
        UIEventListener.Get(home_go).onClick = HomeClick;
        UIEventListener.Get(interior_go).onClick = InteriorClick;
        UIEventListener.Get(donation_go).onClick = DonationClick;
        UIEventListener.Get(welfare_go).onClick = WelfareClick;
        UIEventListener.Get(activity_go).onClick = ActivityClick;
        // Each line assigns onClick rather than adding to it, so it replaces any earlier handler
        // on that object.
        UIEventListener.Get(bag_go).onClick = BagClick;
    }

    public void BagClick(GameObject go)
    {
        SystemOpenUtil.OpenPanel(1201, null);
        OnClickBtn(go);
    }

    //档案
    public void InfoClick(GameObject go)
    {
        DatingClick();
        //音效
        PlaySound();
        OnClickBtn(go);
    }

    //公会事件
    public void EventClick(GameObject go)
    {
        RizhiClick();
        //音效
        PlaySound();
        OnClickBtn(go);
    }

    //成员
    public void HomeClick(GameObject go)
    {
        LingdiClick();
        //音效
        PlaySound();
        OnClickBtn(go);
    }

    //内政
    public void InteriorClick(GameObject go)
    {
        SystemOpenUtil.OpenPanel(105801, null);
        //音效
        PlaySound();
        OnClickBtn(go);
    }

    //捐献
    public void DonationClick(GameObject go)
    {
        GongxianClick();
        //音效
        PlaySound();
        OnClickBtn(go);
    }

    //福利
    public void WelfareClick(GameObject go)
    {
        FuliClick();
        //音效
        PlaySound();
        OnClickBtn(go);
    }

    //活动
    public void ActivityClick(GameObject go)
    {
        HuodongClick();
        //音效
        PlaySound();
        OnClickBtn(go);
    }
    /// <summary>
    /// 关闭界面
    /// </summary>
    public void OnClickClose(GameObject go)
    {
        CloseClick();
        //音效
        PlaySound();
    }

    //关闭
    public void CloseClick()
    {
        UIManager.GetInstance().Close("unionhallpanel");
    }

    //领地
    public void LingdiClick()
    {
        // Inside the map with ID "ghcj" it only shows an alert. Elsewhere it asks for confirmation
        // first, and only the confirm callback closes this panel and sends "enterguildmap".
        if (Global.mInterClient.mMap != null && Global.mInterClient.mMap.mMap_ID.Equals("ghcj"))
        {
            Global.Alert(Global.GetTip("P_U_H_P_9"), false);
            return;
        }
        TipParam param = new TipParam();
        param.Text = Global.GetTip("GOTOGUILDDOMAIN");
        param.RCallBack = delegate ()
        {
            CloseClick();

            Global.mInterClient.LuaMsg("enterguildmap", 100, "");
        };
        MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
    }

    //捐献
    public void GongxianClick()
    {

        SystemOpenUtil.OpenPanel(1133, null);
    }

    //仓库
    public void CangkuClick()
    {
        SystemOpenUtil.OpenPanel(1201, null);
    }

    //日志
    public void RizhiClick()
    {
        // Passes a UnionEventOpener value, which is the type UnionEventData.Init casts its
        // parameter to.
        UIManager.GetInstance().Open("unionevent", UnionEventOpener.UnionInfoLogClick);
    }

    //福利
    public void FuliClick()
    {
        SystemOpenUtil.OpenPanel(1078, null);
    }

    //档案
    public void DatingClick()
    {
        SystemOpenUtil.OpenPanel(1076, null);
    }

    //活动
    public void HuodongClick()
    {
        SystemOpenUtil.OpenPanel(1079, null);
    }


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    /// <summary>
    /// 点击"领取门客特权"按钮回调
    /// </summary>
    public void OnClickTeQuanBtn()
    {
        SystemOpenUtil.OpenPanel(10076, null);
    }

    void Start()
    {
        // Every listener added here must be removed in OnDestroy with the same key and handler, or
        // dispatch would still reach this destroyed panel.
        MsgDispatch.AddListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
        MsgDispatch.AddListener(784, GetmUnionInfo);
        MsgDispatch.AddListener("Guild_MainInfo", UpdateInfo);
        MsgDispatch.AddListener("Guild_ChangeFlag", Result_flag);
        MsgDispatch.AddListener(800, GuildStateChange);
        MsgDispatch.AddListener("Guild_LvUp", UpdataLv);

        InitData();
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener(LocalMsgType.FRESH_RED_POINT, FRESH_RED_POINT);
        MsgDispatch.RemoveListener(784, GetmUnionInfo);
        MsgDispatch.RemoveListener("Guild_MainInfo", UpdateInfo);
        MsgDispatch.RemoveListener("Guild_ChangeFlag", Result_flag);
        MsgDispatch.RemoveListener(800, GuildStateChange);
        MsgDispatch.RemoveListener("Guild_LvUp", UpdataLv);
    }

    //如果在公会状态是解散状态，直接关闭界面，回到"创建或加入公会"
    void GuildStateChange(object param)
    {
        // An unboxing cast, so param must be a boxed int. State 0 closes all panels and opens
        // panel 1284; any other value changes nothing.
        int mState = (int)param;
        if (mState == 0)
        {
            UIManager.GetInstance().CloseAll("");
            SystemOpenUtil.OpenPanel(1284, null);
        }
    }

    void InitData()
    {
        // Without a client, a main character or a guild name, no request is sent and the labels
        // keep their current text.
        if (Global.mInterClient != null && Global.mInterClient.mMainCharacter != null)
        {
            string name = Global.mInterClient.mMainCharacter.mGuildName;
            if (!string.IsNullOrEmpty(name))
            {
                Global.mInterClient.GetGuildInfo(name, 0);
                Global.mInterClient.ListGuildMember(name, 101);
            }
        }
    }

    //权限判断
    private bool hasPermission()
    {
        // Returns true only when the title's row exists and _canApprovalJoin is 1; a missing row
        // gives false.
        GuildTitleDB mGuildTitleDB = JsonDB.Get_GuildTitleDB(Global.mInterClient.mMainCharacter.mGuildTitle);
        if (mGuildTitleDB == null)
            return false;
        if (mGuildTitleDB._canApprovalJoin == 1)
            return true;

        return false;
    }

    void LoadEff()
    {
        Global.LoadEffect(effName, eff_spr);
    }

    void Update_GuildOpen(object param)
    {
        // This writes the same red dot as FRESH_RED_POINT but uses a different source, the static
        // remainDonate, so the last call wins.
        donationRp_go.SetActive(DataLibrary.GuildSystemViewData.remainDonate > 0);
    }

    void GetmUnionInfo(object param)
    {
        string mUnionName = Global.mInterClient.mMainCharacter.mGuildName;
        name_lbl.text = StringHelper.GetShortName(mUnionName);
        InterGuild mGuildInfo;
        // When the guild is missing from mGuildList, only the name label is updated, and the
        // level, experience and red dots are left as they were.
        bool flag = Global.mInterClient.mGuildList.TryGetValue(mUnionName, out mGuildInfo);
        if (!flag)
        {
            LoggerHelper.Debug("UnionInfoData.GetmUnionInfo，协议数据没有找到，mUnionName:" + mUnionName);
            return;
        }
        level_lbl.text = StringHelper.BuildString("Lv.", mGuildInfo.mLevel);
        // No level table row for the next level means the maximum level, so the bar is filled and
        // a tip replaces the experience text. Below the maximum they show the guild's donation
        // against the donation the next level needs.
        if (JsonDB.Get_Guild_levelDB(mGuildInfo.mLevel + 1) == null)
        {
            exp_lbl.text = Global.GetTip("P_U_H_P_8");
            exp_spr.fillAmount = 1;
        }
        else
        {
            exp_lbl.text = StringHelper.BuildString(mGuildInfo.mDonation, "/", mGuildInfo.mNextLevelDonation);
            // Example: a donation of 300 toward 1200 shows "300/1200" with a fill of 0.25. The
            // float cast keeps the division from being integer division, which would give 0 if
            // both are integers.
            exp_spr.fillAmount = (float)mGuildInfo.mDonation / mGuildInfo.mNextLevelDonation;
        }

        FRESH_RED_POINT();
    }

    void FRESH_RED_POINT(object param = null)
    {
        // The info dot needs both red point 1077 and join-approval permission; the welfare dot
        // shows if any of its four ids is set.
        infoRp_go.SetActive(RedPointTipsData.HasRedPoint(1077) && hasPermission());
        welfareRp_go.SetActive(RedPointTipsData.HasRedPoint(105802)
            || RedPointTipsData.HasRedPoint(107803) || RedPointTipsData.HasRedPoint(107801) || RedPointTipsData.HasRedPoint(107802));
        // Shown if any of the six activity red points is set.
        activityRp_go.SetActive(RedPointTipsData.HasRedPoint(107214)
            || RedPointTipsData.HasRedPoint(107220) || RedPointTipsData.HasRedPoint(107216)
            || RedPointTipsData.HasRedPoint(107215) || RedPointTipsData.HasRedPoint(107213)
            || RedPointTipsData.HasRedPoint(107901));

        interiorRp_go.SetActive(RedPointTipsData.HasRedPoint(105801));
        //开启的捐献界面
        donationRp_go.SetActive(RedPointTipsData.HasRedPoint(1133));
    }

    void UpdateInfo(object param)
    {
        //公会信息
        S_C_GuildMainPanel data = param as S_C_GuildMainPanel;
        name_lbl.text = StringHelper.GetShortName(data.sGuildName);
        flag_lbl.text = data.nGuildFlag;
        // Written without the "Lv." prefix that GetmUnionInfo and CommonLuaMsg add.
        level_lbl.text = data.nGuildLevel.ToString();
        Guild_levelDB mGuild_levelDB = JsonDB.Get_Guild_levelDB(data.nGuildLevel);
        if (mGuild_levelDB != null)
        {
            // With no level row, the icon keeps its previous sprite and visibility, which is
            // hidden from Awake.
            icon_spr.spriteName = mGuild_levelDB._flag;
            GameObjectExpand.AFShow(icon_spr.gameObject);
        }
    }

    void UpdataLv(object param)
    {
        // Convert.ToInt32 accepts any boxed numeric type or a numeric string, unlike the unboxing
        // cast in GuildStateChange.
        int lv = Convert.ToInt32(param);
        level_lbl.text = lv.ToString();
        Guild_levelDB mGuild_levelDB = JsonDB.Get_Guild_levelDB(lv);
        if (mGuild_levelDB != null)
        {
            icon_spr.spriteName = mGuild_levelDB._flag;
            GameObjectExpand.AFShow(icon_spr.gameObject);
        }
    }

    void CommonLuaMsg(object param)
    {
        Dictionary<object, object> hash = (Dictionary<object, object>)param;//消息字典
        // Reading a key that is missing throws KeyNotFoundException outside the try block; only
        // decoding errors are caught and logged.
        int windowid = (int)hash["windowid"];
        int talk_id = (int)hash["talkid"];
        Stream stream = (Stream)hash["msg"];

        // Only a non-null stream with window 33 and talk 0 is decoded.
        if (windowid == 33 && talk_id == 0 && stream != null)
        {
            try
            {
                Msg_S2C_GuildDonateInfo data = Global.ProtoDeserialize<Msg_S2C_GuildDonateInfo>(stream);
                if (data != null)
                {
                    level_lbl.text = StringHelper.BuildString("Lv.", data.nGuildLevel);
                    // Only the maximum-level case is handled here; below the maximum the
                    // experience label and bar stay unchanged.
                    if (JsonDB.Get_Guild_levelDB(data.nGuildLevel+1) == null)
                    {
                        exp_lbl.text = Global.GetTip("P_U_H_P_8");
                        exp_spr.fillAmount = 1;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggerHelper.Info(ex.Message);
            }
        }
    }
}
