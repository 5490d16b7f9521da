/*
 * Builds the cross-server officials view: seven ranked slots, each with name, power, emblem, model
 * anchor and title texture, plus the player's own rank and prestige and a pop-up reward list.
 * Awake gathers the per-slot fields into parallel lists indexed by rank minus one and asks for
 * data through a Lua message. UpdateOfficerWnd receives the SC_OfficerWnd reply on a local
 * message, fills the slots through CreateGuanYuan and sets the personal labels. Start builds the
 * reward panel frame, takes one pooled 3D model per slot in the same order, and caches the title
 * positions. CreateRole then loads an officer's clothing and weapon into the model at that slot's
 * index.
 */
using System;
using System.Collections.Generic;
using ServerInfoProto;
using UnityEngine;
using UnityEngine.UI;
using XLua;

#pragma warning disable 601

public class InterServiceOfficialPanelData : MonoBehaviour
{
    public UIButton shengWangButton_btn;

    public UILabel kingName_lbl;

    public UISprite kingKongQueLoge_spr;
    public GameObject kingPowerBg_go;
    public UILabel kingPower_lbl;

    public Transform kingModeParent_tf;

    public UITexture kingTitle_tex;

    public UILabel gongJue1Name_lbl;

    public GameObject gongJue1PowerBg_go;

    public UILabel gongJue1Power_lbl;

    public UISprite gongJue1KongQueLoge_spr;

    public Transform gongJue1ModeParent_tf;

    public UITexture gongJue1Title_tex;

    public UILabel gongJue2Name_lbl;

    public GameObject gongJue2PowerBg_go;

    public UILabel gongJue2Power_lbl;

    public UISprite gongJue2KongQueLoge_spr;

    public Transform gongJue2ModeParent_tf;

    public UITexture gongJue2Title_tex;

    public UITexture boJue1Title_tex;

    public UILabel boJue1ChenHao_lbl;

    public UILabel boJue1Name_lbl;

    public GameObject boJue1PowerBg_go;

    public UILabel boJue1Power_lbl;
    public UISprite boJue1KongQueLoge_spr;

    public Transform boJue1ModeParent_tf;

    public UILabel boJue2ChenHao_lbl;

    public UILabel boJue2Name_lbl;

    public GameObject boJue2PowerBg_go;

    public UILabel boJue2Power_lbl;
    public UISprite boJue2KongQueLoge_spr;

    public Transform boJue2ModeParent_tf;

    public UITexture boJue2Title_tex;

    //boJue3
    public UITexture boJue3Title_tex;

    public UILabel boJue3ChenHao_lbl;

    public UILabel boJue3Name_lbl;

    public GameObject boJue3PowerBg_go;

    public UILabel boJue3Power_lbl;
    public UISprite boJue3KongQueLoge_spr;

    public Transform boJue3ModeParent_tf;

    public UILabel boJue4ChenHao_lbl;

    public UILabel boJue4Name_lbl;

    public GameObject boJue4PowerBg_go;
    public UISprite boJue4KongQueLoge_spr;

    public Transform boJue4ModeParent_tf;
    public UILabel boJue4Power_lbl;

    public UITexture boJue4Title_tex;

    //右下角个人
    public UILabel mMyRank_lbl;

    public UILabel mMyPrestige_lbl;
    public UILabel mSumPrestige_lbl;

    public UILabel mShengWangButton_lbl;

    public UILabel tip_lbl;

    //显示奖励
    public UIButton award_btn;

    public GameObject mAwardPanel_go;
    public GameObject mAwardItem_go;
    public UIGrid mAwardItemParent_grid;

    /// <summary>
    /// Parallel lists filled by InitList: index 0 is the king slot, 1 and 2 the gongJue slots, and
    /// 3 to 6 the boJue slots. An officer with iRank r uses index r - 1.
    /// </summary>
    public List<GameObject> Role_PowerBgs = new List<GameObject>();
    public List<UISprite> Role_KongQueLoges = new List<UISprite>();
    public List<UILabel> Role_Names = new List<UILabel>();
    public List<Transform> Role_ModeParenst = new List<Transform>();
    public List<UILabel> Role_Powers = new List<UILabel>();
    public List<UITexture> Role_ChengHao = new List<UITexture>();

    private List<Vector3> RolePosition = new List<Vector3> {new Vector3(1f, -60f, 1f), new Vector3(-111f, -90f, 2f),
        new Vector3(107f, -90f, 3f), new Vector3(207f, -114f, 4f), new Vector3(-200f, -114f, 5f),
        new Vector3(-322f, -119f, 6f), new Vector3(318f, -119f, 7f)};

    /// <summary>
    /// Holds the last SC_OfficerWnd received, and stays null until UpdateOfficerWnd gets one.
    /// </summary>
    private SC_OfficerWnd mOfficerMsg;

    /// <summary>
    /// Local positions of the seven title textures, captured once in Start by CaChePos.
    /// </summary>
    private List<Vector3> CaChePosList = new List<Vector3>();

    private UI3DModel ui3DModel;

    //UI3DModel数据
    private List<UI3DModel> ui3DModels = new List<UI3DModel>();

    #region hotfix

    private void Awake()
    {
        InitList();
        // The listener is registered before the request is sent, so the handler already exists
        // when the reply is dispatched.
        MsgDispatch.AddListener("InterServicePanelLogic_UpdateOfficerWnd", UpdateOfficerWnd);
        // With no stored reply, the data is requested and UpdateOfficerWnd fills the view once the
        // reply is dispatched.
        if (mOfficerMsg == null)
        {
            //界面还没加载，这个推送没有到达
            Global.mInterClient.LuaMsg("cross_play", 500, "");
        }
        else
        {
            CreateGuanYuan(mOfficerMsg.aInfo);
        }
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("InterServicePanelLogic_UpdateOfficerWnd", UpdateOfficerWnd);
    }

    private void Start()
    {
        // Builds the shared background frame around mAwardPanel_go, 650 by 580, with CloseAward as
        // its close callback, then sends the settings by local message. Setting isBgShieldClosed
        // lets the shield behind the frame close it.
        PubBgPrefabParam awardPanel = PubBgPrefabView.BuildPubBgPrefabParam(
           Global.GetTip("I_S_O_Officials_reward"), mAwardPanel_go.transform, CloseAward, PubBgPrefabType.BgType1, 650, 580);
        awardPanel.isBgShieldClosed = true;
        awardPanel.LocalPostion = new Vector3(13, -20, 0);
        MsgDispatch.SendMsg(LocalMsgType.SHOW_PUBBGPREFAB, awardPanel);
        // Takes one pooled model per anchor, in Role_ModeParenst order, so ui3DModels[i] belongs
        // to slot i; CreateRole depends on this match.
        for (int i = 0; i < Role_ModeParenst.Count; i++)
        {
            ui3DModels.Add(UI3DModelMgr.Pool(Role_ModeParenst[i].gameObject));
        }

        for (int i = 0; i < ui3DModels.Count; i++)
        {
            ui3DModels[i].SetRotateStatus(false);
        }

        CaChePos();
        tip_lbl.text = Global.GetTip("TIP_INTERSERVICE_OFFICIAL");
    }

    private void InitList()
    {
        Role_PowerBgs.Add(kingPowerBg_go);
        Role_KongQueLoges.Add(kingKongQueLoge_spr);
        Role_Names.Add(kingName_lbl);
        Role_ModeParenst.Add(kingModeParent_tf);
        Role_Powers.Add(kingPower_lbl);
        Role_ChengHao.Add(kingTitle_tex);

        Role_PowerBgs.Add(gongJue1PowerBg_go);
        Role_KongQueLoges.Add(gongJue1KongQueLoge_spr);
        Role_Names.Add(gongJue1Name_lbl);
        Role_ModeParenst.Add(gongJue1ModeParent_tf);
        Role_Powers.Add(gongJue1Power_lbl);
        Role_ChengHao.Add(gongJue1Title_tex);

        Role_PowerBgs.Add(gongJue2PowerBg_go);
        Role_KongQueLoges.Add(gongJue2KongQueLoge_spr);
        Role_Names.Add(gongJue2Name_lbl);
        Role_ModeParenst.Add(gongJue2ModeParent_tf);
        Role_Powers.Add(gongJue2Power_lbl);
        Role_ChengHao.Add(gongJue2Title_tex);

        Role_PowerBgs.Add(boJue1PowerBg_go);
        Role_KongQueLoges.Add(boJue1KongQueLoge_spr);
        Role_Names.Add(boJue1Name_lbl);
        Role_ModeParenst.Add(boJue1ModeParent_tf);
        Role_Powers.Add(boJue1Power_lbl);
        Role_ChengHao.Add(boJue1Title_tex);


        Role_PowerBgs.Add(boJue2PowerBg_go);
        Role_KongQueLoges.Add(boJue2KongQueLoge_spr);
        Role_Names.Add(boJue2Name_lbl);
        Role_ModeParenst.Add(boJue2ModeParent_tf);
        Role_Powers.Add(boJue2Power_lbl);
        Role_ChengHao.Add(boJue2Title_tex);


        Role_PowerBgs.Add(boJue3PowerBg_go);
        Role_KongQueLoges.Add(boJue3KongQueLoge_spr);
        Role_Names.Add(boJue3Name_lbl);
        Role_ModeParenst.Add(boJue3ModeParent_tf);
        Role_Powers.Add(boJue3Power_lbl);
        Role_ChengHao.Add(boJue3Title_tex);


        Role_PowerBgs.Add(boJue4PowerBg_go);
        Role_KongQueLoges.Add(boJue4KongQueLoge_spr);
        Role_Names.Add(boJue4Name_lbl);
        Role_ModeParenst.Add(boJue4ModeParent_tf);
        Role_Powers.Add(boJue4Power_lbl);
        Role_ChengHao.Add(boJue4Title_tex);

        // Names stay hidden until CreateGuanYuan fills that slot, so ranks absent from the reply
        // show no name.
        foreach (var item in Role_Names)
        {
            GameObjectExpand.AFHide(item.gameObject);
        }
    }

    private void UpdateOfficerWnd(object param)
    {
        // The param must be an SC_OfficerWnd or null, or this cast throws InvalidCastException.
        mOfficerMsg = (SC_OfficerWnd) param;
        if (mOfficerMsg != null)
        {
            CreateGuanYuan(mOfficerMsg.aInfo);
            mMyPrestige_lbl.text = Global.GetTip("I_S_O_P_D_11625", mOfficerMsg.iMyPrestige.ToString());
            mSumPrestige_lbl.text = Global.GetTip("I_S_O_P_D_11626", mOfficerMsg.iPrestige.ToString());
            string RankStr;
            // Rank bands: 1, 2 to 3, 4 to 7, 8 to 12 and 13 to 100 each get their own tip, and any
            // other value, including 0 or negative ranks, uses F_Z_S_P_3. Example: iMyRank 5
            // matches the 4 to 7 case and shows Earl_tip.
            switch (mOfficerMsg.iMyRank)
            {
                case 1:
                    RankStr = Global.GetTip("I_S_O_P_D_11627");
                    break;
                case 2:
                case 3:
                    RankStr = Global.GetTip("Duke_tip");
                    break;
                case int n when(n >= 4 && n <= 7):
                    RankStr = Global.GetTip("Earl_tip");
                    break;
                case int n when(n >= 8 && n <= 12):
                    RankStr = Global.GetTip("I_S_O_P_D_11628");
                    break;
                default:
                    if (mOfficerMsg.iMyRank >= 13 && mOfficerMsg.iMyRank <= 100)
                    {
                        RankStr = Global.GetTip("I_S_O_P_D_11629");
                    }
                    else
                    {
                        RankStr = Global.GetTip("F_Z_S_P_3");
                    }

                    break;
            }

            mMyRank_lbl.text = Global.GetTip("I_S_O_P_D_11630", RankStr);
        }
    }

    //宿主显示奖励
    private void ShowAwrdPanel()
    {
        // Registers the pop-up with the UI manager's internal layer stack. CloseAward removes it,
        // so the two calls must stay paired.
        UIManager.GetInstance().AddInternalPanelLayer(mAwardPanel_go, true, 1000); //加入弹出栈缓存
        GameObjectExpand.AFShow(mAwardPanel_go);
        //清空旧奖励数据
        foreach (Transform tf in mAwardItemParent_grid.transform)
        {
            // Destroy takes effect at the end of the frame, so the old items remain children of
            // the grid during this frame.
            UnityEngine.Object.Destroy(tf.gameObject);
        }

        //创建新的显示
        foreach (var item in JsonDB.TitleRewardDBDict)
        {
            // One item is created per entry in TitleRewardDBDict, using mAwardItem_go as the
            // template.
            GameObject go = UnityEngine.Object.Instantiate(mAwardItem_go);
            GameObjectExpand.AFShow(go);
            go.transform.parent = mAwardItemParent_grid.transform;
            go.transform.localPosition = new Vector3(0, -115f);
            // Setting transform.parent keeps world scale, so local scale is reset to one to match
            // the grid.
            go.transform.localScale = Vector3.one;
            go.GetComponent<AwardItemData>().ShowTitleTex(item.Value);
        }

        // Flags the grid to lay out the new items again.
        mAwardItemParent_grid.repositionNow = true;
    }

    private void CreateGuanYuan(List<SC_OfficerInfo> OfficerInfos)
    {
        // Any exception is logged, and the officers after it are skipped. An iRank outside 1 to 7
        // indexes past the seven-entry lists, and CreateRole also needs ui3DModels, which Start
        // fills.
        try
        {
            foreach (var item in OfficerInfos)
            {
                int rank = item.iRank;
                LoggerHelper.Debug(rank.ToString() + "rank");
                // A filled slot shows its power background and name and hides its emblem. Example:
                // iRank 1 uses index 0, the king slot; iRank 3 uses index 2.
                GameObjectExpand.AFShow(Role_PowerBgs[item.iRank - 1]);
                GameObjectExpand.AFHide(Role_KongQueLoges[item.iRank - 1].gameObject);
                GameObjectExpand.AFShow(Role_Names[item.iRank - 1].gameObject);
                Role_Names[item.iRank - 1].text = StringHelper.GetShortName(item.strName);
                Role_Powers[item.iRank - 1].text = item.iCombatE.ToString();
                var gender = item.iGender;
                LoggerHelper.Debug(Role_ModeParenst[item.iRank - 1].gameObject.name);

                // Passes the slot index, iRank minus one, not the rank itself.
                CreateRole(item.iCloth, item.iWeapon, item.iJob, gender, item.iRank - 1);
            }
        }
        catch (Exception e)
        {
            LoggerHelper.Error(e.Message);
        }
    }

    private void CaChePos()
    {
        // The count of 7 matches the seven slots added by InitList, so Role_ChengHao must hold at
        // least that many entries.
        for (int i = 0; i < 7; i++)
        {
            CaChePosList.Add(Role_ChengHao[i].transform.localPosition);
        }
    }

    /// <summary>
    /// id is a slot index into Role_ModeParenst and ui3DModels. The model is loaded at half scale
    /// with no rotation, and centerSprite comes from the anchor's own UISprite.
    /// </summary>
    private void CreateRole(int cloth, int weapon, int job, int gender, int id)
    {
        PlayerSculptParam param = new PlayerSculptParam();
        param.modelRotate = Vector3.zero;
        param.job = job;
        param.gender = gender;
        param.clothID = cloth;
        param.lWeaponID = weapon;
        param.systemUId = 1190;
        param.scale = 0.5f;
        param.centerSprite = Role_ModeParenst[id].GetComponent<UISprite>();
        ui3DModels[id].LoadClothModel(param);
    }

    private void CloseAward()
    {
        GameObjectExpand.AFHide(mAwardPanel_go);
        // Undoes the registration made in ShowAwrdPanel.
        UIManager.GetInstance().RemoveInternalPanelLayer(mAwardPanel_go); //移除弹出栈缓存
    }

    public void ShengWangButtonClick()
    {
        SystemOpenUtil.OpenPanel(1082, null);
    }

    public void AwardClick()
    {
        ShowAwrdPanel();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion
}
