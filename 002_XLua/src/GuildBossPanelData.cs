/*
 * Drives the guild boss activity panel, showing the boss model, the rewards from the first
 * Guild_boss config row, the activity time and the kill count. On Awake it listens for boss-data
 * updates and sends a request through the Lua message channel. Each update carrying at least three
 * windowparam entries rewrites the kill count label. Start builds the static parts, and reward
 * items are created in a coroutine that clears the grid first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AllaNor;
using GuildHunt;

/// <summary>
/// 仙盟活动界面
/// </summary>
public class GuildBossPanelData : CustomBehavior
{
    public UILabel activityTime_lbl;

    /// <summary>
    /// 成就奖励滚动条
    /// </summary>
    public UIScrollView reward_sv;

    /// <summary>
    /// BOSS奖励
    /// </summary>
    public UIGrid rewardBoss_grid;

    /// <summary>
    /// BOSS模型摆放的位置
    /// </summary>
    public GameObject bossModel_go;

    /// <summary>
    /// 规则说明按钮
    /// </summary>
    public UIButton help_btn;

    /// <summary>
    /// 仙盟商店按钮
    /// </summary>
    public UIButton shop_btn;
    
    /// <summary>
    /// 已击杀次数
    /// </summary>
    public UILabel killNum_lbl;

    /// <summary>
    /// 显示Boss奖励的协同
    /// </summary>
    private Coroutine showBossRewardCoroutine;

    /// <summary>
    /// UIBoss模型
    /// </summary>
    private UI3DModel ui3DModelBoss;

    #region
    public void HelpClick()
    {
        Global.ShowHelp(63);
    }

    public void ShopClick()
    {
        SystemOpenUtil.OpenPanel(1151);
    }
    #endregion

    /// <summary>
    /// 本地播放声音音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        // The listener is added before the request is sent, so the handler is already in place for
        // any update that follows; OnDestroy removes it.
        MsgDispatch.AddListener("UnionSystemLogic_UPDATE_BOSS_DATA", UpdateBossData);

        Global.mInterClient.LuaMsg("guildboss", (int)MsgLua.bGuildBossMsg_, "");
    }

    void OnDestroy()
    {
        MsgDispatch.RemoveListener("UnionSystemLogic_UPDATE_BOSS_DATA", UpdateBossData);

    }

    void Start()
    {
        ui3DModelBoss = UI3DModelMgr.Pool(bossModel_go);
        ui3DModelBoss.SetRotateStatus(true);
        ShowBossRewardData();
        ShowBossModel();
        SetTime();
        // With no guild name the kill count label shows a no-guild tip instead, though a later
        // update can still overwrite it.
        if (Global.mInterClient.mMainCharacter.mGuildName == "")
        {
            killNum_lbl.text = Global.GetTip("NONE_GUILD");
        }
    }

    /// <summary>
    /// 点击进入Boss按钮后，打开Boss界面
    /// </summary>
    public void GotoBossClick()
    {
        UIManager.GetInstance().CloseAll();
        //打开打BOSS界面
        Global.mInterClient.LuaMsg("guildboss", (int)MsgLua.gGuildBossOpenPanel, "");
    }

    private void SetTime()
    {
        activityTime_lbl.text = JsonDB.Get_bigdealDB((int)DayActivityType.GUILD_WORLD_BOSS)._time;
    }

    /// <summary>
    /// 刷新Boss信息数据
    /// </summary>
    /// <param name="cmd"></param>
    private void UpdateBossData(object cmd)
    {
        Guildboss _Guildboss = cmd as Guildboss;
        // The kill count is read from index 2, so windowparam needs more than two entries;
        // otherwise the label keeps its text.
        if (_Guildboss != null && _Guildboss.windowparam != null && _Guildboss.windowparam.Count > 2)
        {
            killNum_lbl.text =Global.GetTip("U_A_2")+ _Guildboss.windowparam[2];
        }        

    }

    /// <summary>
    /// 显示Boss模型
    /// </summary>
    void ShowBossModel()
    {
        if (null != ui3DModelBoss)
        {
            // 玩家外观数据
            PlayerSculptParam data = new PlayerSculptParam();
            global_configDB CONFIG_GUILD_BOSS_MODEL_ID = JsonDB.Get_global_configDB("GUILD_BOSS_MODEL_ID");
            if (CONFIG_GUILD_BOSS_MODEL_ID == null)
            {
                LoggerHelper.Debug("UnionActivityData.ShowBossModel，仙盟Boss模型ID读取不到");
                return;
            }
            // The model id comes from the GUILD_BOSS_MODEL_ID config string converted to int with
            // 0 passed to AFToInt, and the model is shown at 0.8 scale.
            data.instanceID = CONFIG_GUILD_BOSS_MODEL_ID._var.AFToInt(0);
            data.scale = 0.8f;
            data.systemUId = 1006;
            ui3DModelBoss.LoadOtherModel(data);
        }
    }

    /// <summary>
    /// 创建奖励
    /// </summary>
    /// <param name="bossDB"></param>
    /// <returns></returns>
    IEnumerator CreateRewards(Guild_bossDB bossDB)
    {
        NGUITools.DestroyChildren(rewardBoss_grid.transform);
        // Waits one frame so the children just destroyed are gone before new items are added and
        // the grid repositions.
        yield return null;
        foreach (DBVector2 vector in bossDB._dis_award)
        {
            CreateRewardItem(vector._key, vector._value, rewardBoss_grid.transform);
        }
        rewardBoss_grid.repositionNow = true;
    }

    /// <summary>
    /// 创建奖励的单个对象
    /// </summary>
    /// <param name="typeID"></param>
    /// <param name="number"></param>
    /// <param name="parent"></param>
    void CreateRewardItem(int typeID, int number, Transform parent)
    {
        UtilItemParam itemParam = new UtilItemParam();
        itemParam.mParent = parent;
        itemParam.mTypeID = typeID;
        itemParam.mZipNum = number;
        Global.uiMsgReceive.CreatPubItem(itemParam);
    }

    /// <summary>
    /// 显示Boss奖励数据
    /// </summary>
    void ShowBossRewardData()
    {
        Guild_bossDB bossDB = JsonDB.Get_Guild_bossDB(1);
        if (bossDB == null)
        {
            LoggerHelper.Debug("UnionActivityData.ShowBossRewardData，仙盟Boss奖励读取不到");
            return;
        }
        // A running reward coroutine is stopped first, so two runs never fill the grid at the same
        // time.
        if (null != showBossRewardCoroutine)
        {
            StopCoroutine(showBossRewardCoroutine);
        }
        showBossRewardCoroutine = StartCoroutine(CreateRewards(bossDB));
    }
}
