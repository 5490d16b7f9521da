/*
 * Drives the border-boss panel. On Awake it pools a 3D model view, wires click handlers and
 * message listeners, and sends request code 100 through the panel logic. A
 * "BjingBoss_InitPanelInfo" message carries the boss list, which fills the lower boss list and
 * picks a selected boss. A "BjingBoss_RefreshPanelInfo" message carries one boss, which redraws
 * the name, buff, kill text, rank rewards, kill rewards and model. curSelectBoss is shared state
 * that the click handlers read. Each list section hides its existing grid children, reactivates
 * them by index, and instantiates only when more are needed.
 */
using System;
using System.Collections.Generic;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class BianJingBossPanelView : MonoBehaviour
{
    public UILabel buffTip_lbl;
    public UISprite buffCountryIcon_spr;
    public UISprite buffIcon_spr;
    public UITexture buffIcon_tex;
    public GameObject buffIcon_go;
    public GameObject noBuffTip_go;
    public GameObject help_go;
    public UILabel monsterName_lbl;
    public UILabel killCountryName_lbl;
    public UILabel lastKillName_lbl;
    public Transform mode_tf;
    public UIScrollView downItem_sv;
    public UIGrid downItem_grid;

    public UIScrollView item_sv;
    public UIGrid item_grid;
    public UIScrollView award_sv;
    public UIGrid award_grid;
    public GameObject goToKill_go;
    public UILabel goToKillBtn_lbl;

    public GameObject bossItem_Pre;
    public GameObject rankItem_Pre;

    /// <summary>
    /// Filled lazily by GetPanelLogic, so code should use that method rather than this field.
    /// </summary>
    private BianJingBossPanelLogic panelLogic;

    private UI3DModel ui3DModel;

    /// <summary>
    /// Null until a message sets it. RefreshDownBossItem and RefreshShowPanelInfo both overwrite
    /// it, and the click handlers check it for null before use.
    /// </summary>
    private BorderBoss.sBorderBossInfo curSelectBoss;

    private void AddUIListeners()
    {
        // Assigning onClick replaces any earlier handler rather than adding to it.
        UIEventListener.Get(help_go).onClick = HelpClick;
        UIEventListener.Get(goToKill_go).onClick = GoToKillClick;
        UIEventListener.Get(buffIcon_go).onClick = BuffIconClick;
    }

    private void AddListeners()
    {
        MsgDispatch.AddListener("BjingBoss_InitPanelInfo", InitPanelInfo);
        MsgDispatch.AddListener("BjingBoss_RefreshPanelInfo", RefreshShowPanelInfo);
    }

    private void RemoveListeners()
    {
        MsgDispatch.RemoveListener("BjingBoss_InitPanelInfo", InitPanelInfo);
        MsgDispatch.RemoveListener("BjingBoss_RefreshPanelInfo", RefreshShowPanelInfo);
    }

    private void Awake()
    {
        // The model is pooled onto mode_tf here, before any ShowModel call. ShowModel still checks
        // for null.
        ui3DModel = UI3DModelMgr.Pool(mode_tf.gameObject);
        ui3DModel.SetRotateStatus(true);
        AddUIListeners();
        AddListeners();
        // Listeners are registered before the request goes out. A reply dispatched during this
        // call still reaches InitPanelInfo.
        SendMsg(100);
    }

    private void Start()
    {
    }

    private void OnDestroy()
    {
        // Removes the message handlers so MsgDispatch stops calling into this destroyed view.
        RemoveListeners();
    }

    private BianJingBossPanelLogic GetPanelLogic()
    {
        if (panelLogic == null)
        {
            // Fetched once and cached for later calls.
            panelLogic = ModelManager.Instance.Get<BianJingBossPanelLogic>();
        }

        return panelLogic;
    }

    private void SendMsg(params object[] param)
    {
        // The params array is forwarded whole. For example, SendMsg(101, id) passes {101, id}.
        GetPanelLogic().SendMsg(param);
    }

    private void InitPanelInfo(object param)
    {
        if (param == null)
        {
            return;
        }

        // The payload must be this message type, or the cast throws.
        var info = (BorderBoss.Msg_S2C_Notify_BroderBossInfo) param;
        RefreshDownBossItem(info.BroderBossInfo);
    }

    private void RefreshShowPanelInfo(object param = null)
    {
        if (param == null)
        {
            return;
        }

        // Every Show method below reads this boss, so it must not be null; the early return guards
        // that.
        curSelectBoss = (BorderBoss.sBorderBossInfo) param;
        ShowMonsterName(curSelectBoss.nBorderBossID);
        ShowBuffInfo(curSelectBoss.nGetBuffCountryId, curSelectBoss.nBuffId);
        ShowMonsterKillInfo(curSelectBoss);
        ShowRankItem(curSelectBoss);
        ShowLastKillAwardItem(curSelectBoss);
        BorderBossDB dbData = GetPanelLogic().GetGetBorderBossDbFromBossId(curSelectBoss.nBorderBossID);
        // The model is loaded only when the boss id has a table entry.
        if (dbData != null)
        {
            ShowModel(dbData._model);
        }
    }

    /// <summary>
    /// 刷新怪物名字
    /// </summary>
    /// <param name="bossId"></param>
    private void ShowMonsterName(int bossId = 0)
    {
        // Cleared first, so an unknown boss id leaves the label empty instead of showing the
        // previous name.
        monsterName_lbl.text = "";
        var dbData = GetPanelLogic().GetGetBorderBossDbFromBossId(bossId);
        if (dbData != null)
        {
            monsterName_lbl.text = dbData._name;
        }
    }

    /// <summary>
    /// buff信息
    /// </summary>
    /// <param name="sKillPlayerCountryId"></param>
    /// <param name="nBuffId"></param>
    private void ShowBuffInfo(int sKillPlayerCountryId = 0, int nBuffId = 0)
    {
        // Sets the default tip; ShowBuffIconInfo replaces it when a country holds the buff.
        buffTip_lbl.text = Global.GetTip("BianJBoss_Tip_1");
        ShowBuffIconInfo(sKillPlayerCountryId, nBuffId);
    }

    private void ShowBuffIconInfo(int sKillPlayerCountryId = 0, int nBuffId = 0)
    {
        // All three icons are hidden first, so at most the country icon plus one of sprite or
        // texture ends up visible.
        GameObjectExpand.AFHide(buffCountryIcon_spr.gameObject);
        GameObjectExpand.AFHide(buffIcon_spr.gameObject);
        GameObjectExpand.AFHide(buffIcon_tex.gameObject);
        GetPanelLogic()
            .MyDebugLog("sKillPlayerCountryId-->" + sKillPlayerCountryId + "==nBuffId-->" + nBuffId);
        // Both ids must be positive. Otherwise only the no-buff tip shows and the icons stay
        // hidden.
        if (sKillPlayerCountryId > 0 && nBuffId > 0)
        {
            buffTip_lbl.text = Global.GetTip("BianJBoss_Tip_14", Global.GetCountryName(sKillPlayerCountryId.ToString()));
            GameObjectExpand.AFHide(noBuffTip_go);
            //国家图片信息
            buffCountryIcon_spr.spriteName = Global.GetCountryIconName(sKillPlayerCountryId);
            GameObjectExpand.AFShow(buffCountryIcon_spr.gameObject);
            //buff图片信息
            ShowBuffIcon(nBuffId);
        }
        else
        {
            GameObjectExpand.AFShow(noBuffTip_go);
        }
    }

    private void ShowBuffIcon(int nBuffId = 0)
    {
        var iconStr = "";
        var dbData = GetPanelLogic().GetBuffMsgDB(nBuffId);
        if (dbData != null)
        {
            // Concatenation turns the icon value into a string. With no table entry, iconStr stays
            // empty.
            iconStr = dbData._icon + "";
        }

        // Uses the atlas sprite when the atlas contains a sprite with that name. Otherwise it
        // falls back to loading a texture from data_GoodIconPath + iconStr; an icon value of 5
        // gives the path plus "5".
        if (buffIcon_spr.atlas != null && buffIcon_spr.atlas.GetSprite(iconStr) != null)
        {
            buffIcon_spr.spriteName = iconStr;
            GameObjectExpand.AFShow(buffIcon_spr.gameObject);
            if (buffIcon_tex != null)
            {
                GameObjectExpand.AFHide(buffIcon_tex.gameObject);
            }
        }
        else
        {
            var par = new UITextureParam(buffIcon_tex.gameObject);
            par.texturePath = AssetsManager.data_GoodIconPath + iconStr;
            par.texture = buffIcon_tex;
            UITextureManager.Instance.LoadTexture(par, true);
            GameObjectExpand.AFShow(buffIcon_tex.gameObject);
            // Clearing the sprite name and hiding it keeps only the texture visible.
            buffIcon_spr.spriteName = "";
            GameObjectExpand.AFHide(buffIcon_spr.gameObject);
        }
    }

    /// <summary>
    /// 显示模型
    /// </summary>
    /// <param name="avata"></param>
    private void ShowModel(int avata)
    {
        if (ui3DModel != null)
        {
            var parm = new PlayerSculptParam();
            parm.instanceID = avata;
            parm.systemUId = 123603;
            parm.defaultAni = 1;
            parm.centerSprite = mode_tf.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(parm);
        }
    }

    /// <summary>
    /// 刷新信息
    /// </summary>
    private void ShowMonsterKillInfo(BorderBoss.sBorderBossInfo selectBossData = null)
    {
        // The same tip, BianJBoss_Tip_2, serves as the default for both the country line and the
        // player line when no kill is recorded.
        var countryName = Global.GetTip("BianJBoss_Tip_2");
        if (!string.IsNullOrEmpty(selectBossData.sKillCountryName))
        {
            countryName = Global.GetTip("BianJBoss_Tip_3", selectBossData.sKillCountryName);
        }

        killCountryName_lbl.text = Global.GetTip("P&B_J_B_P&2", countryName);
        var playerName = Global.GetTip("BianJBoss_Tip_2");
        if (!string.IsNullOrEmpty(selectBossData.sKillPlayerName))
        {
            // The killer's name is shortened and shown with the title looked up from the killer's
            // country id.
            playerName = Global.GetTip("BianJBoss_Tip_4",
                StringHelper.GetShortName(selectBossData.sKillPlayerName),
                Global.GetCountryTitleName(selectBossData.sKillPlayerCountryId.ToString()));
        }

        lastKillName_lbl.text = Global.GetTip("P&B_J_B_P&3", playerName);
    }

    /// <summary>
    /// 刷新左侧prefab
    /// </summary>
    /// <param name="bossList"></param>
    private void RefreshDownBossItem(List<BorderBoss.sBorderBossInfo> bossList)
    {
        // Every existing row is hidden and collected for reuse, so rows beyond the new list's
        // length stay hidden.
        var childCount = downItem_grid.transform.childCount;
        var tmpitemlist = new List<GameObject>();
        for (var i = 0; i < childCount; i++)
        {
            var go = downItem_grid.transform.GetChild(i).gameObject;
            go.SetActive(false);
            tmpitemlist.Add(go);
        }

        BorderBoss.sBorderBossInfo firstBoss = null;
        var isGetSelectByTower = false;
        for (var i = 0; i < bossList.Count; i++)
        {
            if (firstBoss == null)
            {
                // Once the loop runs at all, firstBoss is always the list's first element.
                firstBoss = bossList[0];
            }

            // A boss with nState 1 always takes the selection, and after one is seen, nState 0
            // bosses no longer do. For example, states [0,2,0,1,0] select index 0, then 2, then 3,
            // and index 4 is skipped, leaving index 3. Other states never change the selection.
            if (bossList[i].nState == 1)
            {
                curSelectBoss = bossList[i];
                isGetSelectByTower = true;
            }
            else if (bossList[i].nState == 0 && !isGetSelectByTower)
            {
                curSelectBoss = bossList[i];
            }

            GameObject go1;
            if (i < tmpitemlist.Count)
            {
                go1 = tmpitemlist[i];
                go1.SetActive(true);
            }
            else
            {
                go1 = GameObject.Instantiate(bossItem_Pre);
                go1.transform.SetParent(downItem_grid.transform, false);
            }

            // The index becomes the row name, which is later passed to ClickRefreshSelectState.
            go1.name = i.ToString();
            go1.transform.GetComponent<BianJ_BossItemView>().InitShowInfo(downItem_sv, bossList[i]);
        }

        // curSelectBoss is not cleared before the loop, so a list with no state 0 or 1 keeps the
        // previous selection. It falls back to the first boss only when nothing was selected yet.
        if (curSelectBoss == null)
        {
            curSelectBoss = firstBoss;
        }

        // Read again because the loop above may have added children.
        childCount = downItem_grid.transform.childCount;
        for (var i = 0; i < childCount; i++)
        {
            var tmpBossView = downItem_grid.transform.GetChild(i).GetComponent<BianJ_BossItemView>();
            // Marks the first row whose boss id matches the selection, then stops.
            if (tmpBossView != null && curSelectBoss.nBorderBossID == tmpBossView.GetSelfDataInfo.nBorderBossID)
            {
                tmpBossView.ClickRefreshSelectState(tmpBossView.gameObject.name);
                break;
            }
        }

        // The grid is repositioned after rows change activity, and the scroll view returns to its
        // start.
        downItem_grid.Reposition();
        downItem_sv.ResetPosition();
    }

    /// <summary>
    /// 刷新右侧prefab
    /// </summary>
    private void ShowRankItem(BorderBoss.sBorderBossInfo bossData = null)
    {
        var childCount = item_grid.transform.childCount;
        var tmpitemlist = new List<GameObject>();
        for (var i = 0; i < childCount; i++)
        {
            var go = item_grid.transform.GetChild(i).gameObject;
            go.SetActive(false);
            tmpitemlist.Add(go);
        }

        // The row count comes from the number of entries in JsonDB.BorderBossDBDict, not from the
        // boss list. Rows are ranked i + 1.
        var maxNum = JsonDB.BorderBossDBDict.Count;
        for (var i = 0; i < maxNum; i++)
        {
            GameObject go;
            if (i < tmpitemlist.Count)
            {
                go = tmpitemlist[i];
                go.SetActive(true);
            }
            else
            {
                go = GameObject.Instantiate(rankItem_Pre);
                // Only new instances are named. Reused rows keep their earlier names.
                go.name = i.ToString();
                go.transform.SetParent(item_grid.transform, false);
            }

            // Ranks 1 to 3 get their own reward strings, and every rank above 3 reuses the third
            // reward.
            var needItems = GetRankAwardInfos(bossData, i + 1);
            go.transform.GetComponent<BianJ_RightRankItemView>()
                .InitShowInfo(item_sv, i + 1, needItems);
        }

        item_grid.Reposition();
        item_sv.ResetPosition();
    }

    /// <summary>
    /// 击败奖励
    /// </summary>
    /// <param name="bossData"></param>
    private void ShowLastKillAwardItem(BorderBoss.sBorderBossInfo bossData = null)
    {
        var childCount = award_grid.transform.childCount;
        var tmpitemlist = new List<GameObject>();
        for (var i = 0; i < childCount; i++)
        {
            var go = award_grid.transform.GetChild(i).gameObject;
            go.SetActive(false);
            tmpitemlist.Add(go);
        }

        var dbData = GetPanelLogic().GetGetBorderBossDbFromBossId(bossData.nBorderBossID);
        if (dbData != null)
        {
            // The reward string holds entries separated by '|', each written as "type;count". For
            // example, "1001;5|1002" yields type 1001 with count 5 and type 1002 with count 0.
            var item = new string[] {dbData._kill_reward};
            if (dbData._kill_reward.Contains("|"))
            {
                item = dbData._kill_reward.Split('|');
            }

            for (var i = 0; i < item.Length; i++)
            {
                var Param = new UtilItemParam();
                Param.mParent = award_grid.transform;
                Param.mTypeID = 0;
                Param.mZipNum = 0;
                Param.mLocalScale = Vector3.one * 0.9f;
                var arr = item[i].Split(';');
                // A failed parse leaves the type or count at 0.
                if (int.TryParse(arr[0], out var type))
                {
                    Param.mTypeID = type;
                }

                if (arr.Length > 1 && int.TryParse(arr[1], out var Zip))
                {
                    Param.mZipNum = Zip;
                }

                // Existing children are rebuilt in place through PubItemView.Create. Extra items
                // are created under award_grid through mParent.
                if (i < tmpitemlist.Count)
                {
                    var go = tmpitemlist[i];
                    go.SetActive(true);
                    go.transform.GetComponent<PubItemView>().Create(Param);
                }
                else
                {
                    Global.uiMsgReceive.CreatPubItem(Param);
                }
            }
        }

        award_grid.Reposition();
        award_sv.ResetPosition();
    }

    /// <summary>
    /// 获取排行榜的奖励数据
    /// </summary>
    /// <param name="bossData"></param>
    /// <param name="rank"></param>
    /// <returns></returns>
    private string GetRankAwardInfos(BorderBoss.sBorderBossInfo bossData = null, int rank = 1)
    {
        // Returns an empty string when the boss id has no table entry.
        var bossItemInfos = "";
        var dbData = GetPanelLogic().GetGetBorderBossDbFromBossId(bossData.nBorderBossID);
        if (dbData != null)
        {
            switch (rank)
            {
                case 1:
                    bossItemInfos = dbData._first_reward;
                    break;
                case 2:
                    bossItemInfos = dbData._second_reward;
                    break;
                case 3:
                    bossItemInfos = dbData._third_reward;
                    break;
                default:
                    bossItemInfos = dbData._third_reward;
                    break;
            }
        }

        return bossItemInfos;
    }

    /// <summary>
    /// 点击buff图片信息
    /// </summary>
    /// <param name="go"></param>
    public void BuffIconClick(GameObject go)
    {
        PlaySound();
        // The tip opens only when a boss is selected and it has a positive buff id.
        if (curSelectBoss != null && curSelectBoss.nBuffId > 0)
        {
            Global.OpenSkillTips(curSelectBoss.nBuffId, 3, 0, 1, null, "", "");
        }
    }

    /// <summary>
    /// 帮助信息
    /// </summary>
    /// <param name="go"></param>
    public void HelpClick(GameObject go)
    {
        PlaySound();
        if (curSelectBoss != null)
        {
            var dbData = GetPanelLogic().GetGetBorderBossDbFromBossId(curSelectBoss.nBorderBossID);
            if (dbData != null)
            {
                // Opens help using the _boss_ii value from the selected boss's table entry.
                Global.ShowHelp(dbData._boss_ii);
            }
        }
    }

    /// <summary>
    /// 前往挑战
    /// </summary>
    /// <param name="go"></param>
    public void GoToKillClick(GameObject go)
    {
        PlaySound();
        if (curSelectBoss != null)
        {
            // A positive state sends request 101 with the boss id and closes "afmenu". State 0
            // alerts tip 15, and a negative state alerts tip 13.
            if (curSelectBoss.nState > 0)
            {
                SendMsg(101, curSelectBoss.nBorderBossID);
                UIManager.GetInstance().Close("afmenu");
            }
            else if (curSelectBoss.nState == 0)
            {
                Global.Alert(Global.GetTip("BianJBoss_Tip_15"), false);
            }
            else
            {
                Global.Alert(Global.GetTip("BianJBoss_Tip_13"), false);
            }
        }
    }

    /// <summary>
    /// Each click handler calls this first, before checking the selection.
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
