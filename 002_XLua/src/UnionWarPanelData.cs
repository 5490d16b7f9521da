/*
 * Shows the guild war activity time, sends a guild_war request at Start, and fills the owner guild
 * name and up to three member models and names when an UPDATE_WAR_INFO_DATA message arrives. Awake
 * registers the message listener and OnDestroy removes it. Start pools one 3D model per slot and
 * shows every slot blank until data arrives. The buttons open help, rules or rewards.
 * GotoFightClick closes all panels and follows a map link built from config.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using CommonSpace;
using GuildWar;
using AllaNor;

[Hotfix]
public class UnionWarPanelData : CustomBehavior
{
    #region 属性

    public UIButton help_btn;
    public UIButton openFightRule_btn;
    public UIButton openFightAward_btn;
    public UILabel activityTime_lbl;
    public UILabel unionName_lbl;
    public List<UILabel> memberNameList = new List<UILabel>();
    public List<GameObject> memberModelList = new List<GameObject>();
    public List<GameObject> memberModelWaitList = new List<GameObject>();

    /// <summary>
    /// Index-aligned with memberModelList. An entry is null when pooling returned null, and
    /// ShowMemberData checks for that.
    /// </summary>
    private List<UI3DModel> ui3DModelMemList = new List<UI3DModel>();

    #endregion

    #region 按钮事件

    public void HelpClick()
    {
        Global.ShowHelp(124);
    }

    public void OpenFightRuleClick()
    {
        UIManager.GetInstance().Open("unionwarcapablepanel");
    }

    public void OpenFightAwardClick()
    {
        UIManager.GetInstance().Open("unionwarrewardpanel");
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #endregion

    #region Mono

    private void Awake()
    {
        // Registered in Awake, before Start sends the request.
        MsgDispatch.AddListener("UnionSystemLogic_UPDATE_WAR_INFO_DATA", UpdateWarInfoData);
    }

    private void OnDestroy()
    {
        MsgDispatch.RemoveListener("UnionSystemLogic_UPDATE_WAR_INFO_DATA", UpdateWarInfoData);
    }

    private void Start()
    {
        SetTime();
        // The name label, member names and wait markers all start empty or hidden until
        // UpdateWarInfoData fills them.
        unionName_lbl.text = "";
        Global.mInterClient.LuaMsg("guild_war", 100, "");
        // There are exactly three slots, so each of the three public lists must hold at least
        // three entries.
        for (int i = 0; i < 3; i++)
        {
            UI3DModel member = UI3DModelMgr.Pool(memberModelList[i]);
            if (member != null)
            {
                member.SetRotateStatus(true);
            }
            ui3DModelMemList.Add(member);
            memberNameList[i].text = "";
            memberModelWaitList[i].AFHide();
        }
    }

    #endregion

    public void GotoFightClick()
    {
        // A global config value gives a map connect id, and that entry supplies the source map and
        // coordinates. If either lookup fails, the method logs and returns without closing any
        // panels.
        global_configDB db = JsonDB.Get_global_configDB("GUILD_BOSS_MAP_CONNECT_ID");
        if (db == null)
        {
            LoggerHelper.Debug("UnionActivityData.GotoFightClick，地图表连接点ID读取不到");
            return;
        }
        mapconnectDB mapconnectDb = JsonDB.Get_mapconnectDB(db._var.AFToInt());
        if (mapconnectDb == null)
        {
            LoggerHelper.Debug("UnionActivityData.GotoFightClick，地图表连接点读取不到，key:" + db._var);
            return;
        }
        UIManager.GetInstance().CloseAll();
        // For example, map 10 at x 20 and y 30 gives "event:local_goto_10_20_30_anymonster_100".
        string link = "event:local_goto_" + mapconnectDb._srcmapid + "_" + mapconnectDb._srcmapx + "_" + mapconnectDb._srcmapy
            + "_anymonster_100";
        XmlDataParse.mInstance.ParseLinkText(link);
    }

    private void SetTime()
    {
        activityTime_lbl.text = JsonDB.Get_bigdealDB(14)._time;
    }

    private void ShowMemberData(List<PlayerFacadeInfo> facadeList)
    {
        for (int i = 0; i < 3; i++)
        {
            // Slots past the list's count get a cleared name and a shown wait marker. With two
            // members, slot 2 shows as waiting.
            if (i >= facadeList.Count)
            {
                memberNameList[i].text = "";
                memberModelWaitList[i].AFShow();
            }
            else
            {
                PlayerFacadeInfo memberInfo = facadeList[i];
                // A null pooled model skips the model load, but the name is still set.
                if (ui3DModelMemList[i] != null)
                {
                    PlayerSculptParam ps = new PlayerSculptParam();
                    ps.systemUId = 1017;
                    ps.clothID = memberInfo.nCloth;
                    ps.lWeaponID = memberInfo.nWeapon;
                    ps.wingID = memberInfo.nWing;
                    ps.job = memberInfo.nJob;
                    ps.gender = memberInfo.nGender;
                    ps.centerSprite = memberModelList[i].GetComponent<UISprite>();
                    ui3DModelMemList[i].LoadClothModel(ps);
                }
                memberNameList[i].text = StringHelper.GetShortName(memberInfo.strRoleName);
                memberModelWaitList[i].AFHide();
            }
        }
    }

    private void UpdateWarInfoData(object cmd)
    {
        // Messages of any other type are ignored. An empty owner name shows one tip, and otherwise
        // a formatted tip shows the shortened guild name. A null facadeList would throw in
        // ShowMemberData.
        Msg_S2C_GuildWar_Answer_Main_Info msg = cmd as Msg_S2C_GuildWar_Answer_Main_Info;
        if (msg != null)
        {
            if (string.IsNullOrEmpty(msg.strOwnerGuild))
            {
                unionName_lbl.text = Global.GetTip("U_A_D_11732");
            }
            else
            {
                unionName_lbl.text = StringHelper.BuildString(Global.GetTip("U_A_D_11733"), StringHelper.GetShortName(msg.strOwnerGuild));
            }

            ShowMemberData(msg.facadeList);
        }
    }
}
