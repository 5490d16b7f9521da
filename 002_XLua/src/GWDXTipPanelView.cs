/*
 * Shows a tip panel with the reward taken from kingkneel table row 1, along with counts of teams
 * that made each kind of visit. Awake registers the RefreshPanelInfo listener and then requests
 * data with message 100. The KingKneelInfo reply updates the counts and notice and redraws the
 * labels. The two visit buttons each send message 200 carrying visit type 1 or 2. The close button
 * and the mask both close the panel through UIManager.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using LitJson;
using static GarteRel.StaticData;
using LogicLibrary;
using AllaNor;
using KingKneel;
public class GWDXTipPanelView : CustomBehavior
{
    #region Inspector
    public GameObject close_go;
    public UISprite goldIconL_spr;
    public UITexture goldIconL_tex;
    public UITexture goldIcon_tex;//国庆节需求，竞猜胜利奖励中，图标需要自定义可换引用 图片引用换成ui贴图引用
    public UILabel goldNumTex_lbl;
    public UILabel content1_lbl;
    public UILabel content2_lbl;
    public UILabel winExp_lbl;
    public UISprite goldIcon_spr;
    public UILabel goldNum_lbl;

    public UILabel leftTip_lbl;
    public UILabel rightTip_lbl;
    public GameObject canBai_go;
    public GameObject lostEgg_go;
    public GameObject maskClose_go;
    #endregion

    #region Refrence

    public const string panelName = "gwdxtippanel";
    public const string systemName = "kingkneel";

    public const string refreshPanelInfo = "RefreshPanelInfo";
    //系统消息
    public const int msgId_1 = 100; //点Ui时请求数据，弹Ui
    public const int msgId_2 = 200; //点拜见国王、遗落法蛋请求数据，打开拜见国王和遗落法蛋面板
    public const int msgId_3 = 500;

    /// <summary>
    /// Type 1 is sent by the canBai button and type 2 by the lostEgg button.
    /// </summary>
    public const int visitType_1 = 1;
    public const int visitType_2 = 2;
    #endregion

    #region Data
    public int nVisit1Num;//已拜见国王的团队数量
    public int nVisit2Num;//已寻找遗落法蛋的团队数量
    public int nCanVisitNum;//可拜见国王-2或寻找遗落法蛋-1的团队数量
    public string sNotice;
    public int countryId;//玩家团队国家id
    public int visitType;
    #endregion

    #region Mono

    private void RefreshPanelInfoShow()
    {
        kingkneelDB db = JsonDB.Get_kingkneelDB(1);//只有一条数据
        if (null != db)
        {
            // _t_reward must look like "a*x;exp|icon;num". For "a*1;50|icon;3", team becomes
            // ["1","50"] and person becomes ["icon","3"], so exp is "50" and the count is "3". A
            // missing '|', '*' or ';' throws an index error.
            string[] reward = db._t_reward.Split('|');
            string[] team = reward[0].Split('*')[1].Split(';');
            string[] person = reward[1].Split(';');
            string winCountType = team[0];//恒为100000
            string winExp = team[1];
            string winIcon = person[0];
            string winNum = person[1];
            winExp_lbl.text = winExp;
            // Uses the atlas sprite when the atlas has that name; otherwise it loads the icon as a
            // texture from the goods icon path. Each branch hides the other widget and fills its
            // own count label.
            if (goldIcon_spr.atlas != null && goldIcon_spr.atlas.GetSprite(winIcon) != null)
            {
                GameObjectExpand.AFHide(goldIcon_tex.gameObject);
                goldIcon_spr.spriteName = winIcon;
                goldNum_lbl.text = winNum;
                GameObjectExpand.AFShow(goldIcon_spr.gameObject);
            }
            else
            {
                GameObjectExpand.AFHide(goldIcon_spr.gameObject);
                UITextureParam texParam = new UITextureParam(goldIcon_tex.gameObject);
                texParam.texturePath = AssetsManager.data_GoodIconPath + winIcon;
                texParam.texture = goldIcon_tex;
                UITextureManager.Instance.LoadTexture(texParam);

                goldNumTex_lbl.text = winNum;
                GameObjectExpand.AFShow(goldIcon_tex.gameObject);
            }
        }
        // A non-empty server notice replaces the default tip text.
        if (!string.IsNullOrEmpty(sNotice))
        {
            content1_lbl.text = sNotice;
        }
        else
        {
            content1_lbl.text = Global.GetTip("GWDX_Tip_1");
        }
        leftTip_lbl.text = Global.GetTip("GWDX_L_Tip", nVisit1Num);
        rightTip_lbl.text = Global.GetTip("GWDX_R_Tip", nVisit2Num);
    }

    //////Events 添加按钮监听
    private void AddUIListeners()
    {
        UIEventListener.Get(canBai_go).onClick = CanBaiClick;
        UIEventListener.Get(lostEgg_go).onClick = LostEggClick;
        UIEventListener.Get(maskClose_go).onClick = MaskCloseClick;
        UIEventListener.Get(close_go).onClick = CloseClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener(refreshPanelInfo, RefreshPanelData);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener(refreshPanelInfo, RefreshPanelData);
    }
    void Awake()
    {
        AddListeners();
        // Fills the labels with zero counts so they show before any data arrives.
        leftTip_lbl.text = Global.GetTip("GWDX_L_Tip", nVisit1Num);
        rightTip_lbl.text = Global.GetTip("GWDX_R_Tip", nVisit2Num);

        countryId = Global.mInterClient.mMainCharacter.mNation;
        // Sent after AddListeners, so the reply reaches RefreshPanelData.
        SendMsg(msgId_1);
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

    }

    private void ClosePanel()
    {
        UIManager.GetInstance().Close(panelName);
    }

    private void RefreshPanelData(object param)
    {
        // A null payload leaves the current values and labels unchanged.
        if (param == null)
            return;
        KingKneelInfo info = param as KingKneelInfo;
        nVisit1Num = info.nVisit1Num;
        nVisit2Num = info.nVisit2Num;
        nCanVisitNum = info.nCanVisitNum;
        sNotice = info.sNotice;
        RefreshPanelInfoShow();
    }

    //Socket 消息请求发送
    private void SendMsg(int msgId = 0)
    {
        // Only messages 100 and 200 are sent; any other id sends nothing.
        switch (msgId)
        {
            case msgId_1:
                Global.SendLuaMsg<string>(systemName, msgId, "");
                break;
            case msgId_2:
                // Carries the visitType that the click handler set just before this call.
                ClickVisit cv = new ClickVisit();
                cv.nVisitType = visitType;
                Global.SendLuaMsg<ClickVisit>(systemName, msgId, cv);
                break;
        }
    }

    #endregion

    #region OnClick
    /// <summary>
    /// Closes the panel, then plays the sound.
    /// </summary>
    public void CloseClick(GameObject go)
    {
        ClosePanel();
        PlaySound();
    }

    public void CanBaiClick(GameObject go)
    {
        PlaySound();
        visitType = visitType_1;
        SendMsg(msgId_2);
    }

    public void LostEggClick(GameObject go)
    {
        PlaySound();
        visitType = visitType_2;
        SendMsg(msgId_2);
    }

    /// <summary>
    /// Closes the panel without playing a sound, unlike CloseClick.
    /// </summary>
    public void MaskCloseClick(GameObject go)
    {
        ClosePanel();
    }

    //按钮点击音效  针对特殊按钮  通用类型的点击走轮询
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
    #endregion
}
