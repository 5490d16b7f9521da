/*
 * Drives one Unity panel that serves several dungeon kinds, chosen by the numeric type passed to
 * SetInfo. SetInfo clears the widgets, stores the type and sends an open request through
 * InstanceDungeonViewData or ExperiencePanelLogic. The server reply comes back as a MsgDispatch
 * message handled by a listener registered in Awake. That handler fills the labels, icons, reward
 * list and model, and stores bossId. The challenge and sweep buttons later branch on the stored
 * type and send requests with that bossId, so a reply must arrive before they act on the right
 * copy. Awake must run before SetInfo for replies to be caught, and OnDestroy removes the same
 * listeners.
 */
using DataLibrary;
using LogicLibrary;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;

//金钱副本，经验副本面板
[Hotfix]
public class GlodPanelView : MonoBehaviour
{
    #region 成员变量

    //挑战次数
    private int cardChallengeSum = 0;

    //模型ID
    private int modelId = 0;


    //副本ID
    private int bossId;


    //功能类型
    private int type;

    //星星数量
    private int cardStar;


    //等级是否足够
    private bool isLevelEnough;

    //材料Item
    public GameObject materialsItem_pref;

    private materialsItemView item;

    /// <summary>
    /// Taken from UI3DModelMgr.Pool in Awake around model_spr; ShowModel only issues a model load
    /// when this is not null.
    /// </summary>
    private UI3DModel ui3DModel;

    /// <summary>
    /// True only when the story copy has no next copy (_next_id is 0) and the server marks it
    /// complete; ChallengeClick then alerts instead of sending a story challenge.
    /// </summary>
    private bool isStoryFull;

    //扫荡消耗道具ID
    private int itemID;

    //扫荡消耗道具数量
    private int itemNum;

    //婚恋副本信息
    private copy.S_C_Brief_Info Info;

    #region Public变量

    //***副本状态Label
    public UILabel state_lbl;

    //***副本状态界面
    public GameObject top_go;

    //***婚恋副本采集增益提示
    public GameObject wedGetTip_go;

    //***婚恋副本奖励显示提示Lbl；
    public UILabel wedTip1_lbl;

    //***婚恋勾选框
    public GameObject wedGouBg_go;

    //***婚恋采集奖励倍增勾选框
    public UISprite wedGou_spr;


    //***无刷新道具label
    public UILabel noRefresh_lbl;

    //免费Label
    public UILabel free_lbl;

    //背景模型界面
    public UISprite model_spr;

    //背景模型Tex
    public UITexture model_tex;


    //抽卡界面
    public GameObject card_go;

    //抽卡名称label
    public UILabel bossName_lbl;

    //卡牌星星
    public Transform star_tf;

    //副本Icon
    public UITexture price_tex;

    //副本Icon图
    public GameObject price_go;

    //前端道具
    public UIScrollView award_sv;

    //前置奖励Tf
    public Transform award_tf;

    //副本挑战按钮
    public GameObject challenge_go;

    //挑战Red
    public GameObject challengeRp_go;

    //抽卡界面
    public GameObject glod_go;

    //消耗Icon
    public UISprite price_spr;

    //消耗label
    public UILabel price_lbl;

    //前置奖励Lbl
    public UILabel downTip_lbl;


    //扫荡选择Tf
    public Transform select_tf;

    //单次挑战按钮
    public GameObject one_go;

    //单次挑战Lbl
    public UILabel one_lbl;

    //单次挑战Red
    public GameObject oneRp_go;

    //挑战次数显示
    public UILabel count_lbl;

    //扫荡奖励显示Tf
    public Transform item_tf;


    //剧情界面
    public GameObject stroy_go;

    //剧情副本名称Lbl
    public UILabel name_lbl;

    //剧情推荐战力Lbl
    public UILabel power_lbl;

    //剧情要求等级lbl
    public UILabel lv_lbl;

    //剧情头像
    public UITexture stroyIcon_tex;
    #endregion
    #endregion

    //获取采集增益结果是否是 加金
    private bool wedMultileWinIs;

    //获取采集增益结果是否是 加金
    public bool GetWedMultileWinResult
    {
        // Returns the stored flag; setting it goes through the setter below, which may also change
        // the checkmark.
        get { return wedMultileWinIs; }
        // The flag is always stored, but the checkmark sprite only follows it while wedGetTip_go
        // is active; when the tip is hidden the checkmark keeps whatever visibility it had.
        set
        {
            wedMultileWinIs = value;
            if (wedGetTip_go.activeSelf)
                wedGou_spr.gameObject.SetActive(wedMultileWinIs);
        }
    }

    #region 公有成员

    #region 面板初始化

    //面板内容更新
    public void SetInfo(int type)
    {
        // Runs before the new type is stored, so widgets left over from the previously shown
        // dungeon kind are hidden before the request goes out; content only appears once the
        // matching reply reaches a listener.
        ResetUI();
        // Kept for ChallengeClick, OneClick and Update_OpenTeamInfo, which all branch on it; a
        // value outside the chain below only resets the UI and sends nothing.
        this.type = type;
        if (type == 104)
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_OpenStory();
        else if (type == 357)
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_Open_Glod();
        else if (type == 358)
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_Open_Exp();
        else if (type == 359)
        {
            // The card type is the only one whose view is shown here rather than in its reply
            // handler; ResetUI has just hidden card_go.
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_OpenCard();
            card_go.AFShow();

        }
        else if (type == 1004 || type == 1005)
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_OpenTeam();
        else if (type == 1003)
            ModelManager.Instance.Get<ExperiencePanelLogic>().GetBriefInfo(1003);
    }
    #endregion

    #region 界面显示
    //设置星级
    private void SetStar(int num)
    {
        // Stored so OneClick can ask for confirmation before refreshing a card that already has 5
        // or more stars.
        cardStar = num;
        // Each child of star_tf is a star sprite: the first num get the lit sprite and the rest
        // the shadow one. For example, num 3 with 5 children lights indices 0–2 and dims 3–4; num
        // 0 or below dims all of them.
        for (int i = 0; i < star_tf.childCount; i++)
        {
            UISprite spr = star_tf.GetChild(i).GetComponent<UISprite>();

            if (i < num)
                spr.spriteName = "img_xing1";
            else
                spr.spriteName = "img_xingyinying";
        }
    }

    //加载图片
    private void SetTexture(UITexture tex, string str)
    {
        // Nothing loads when the target is missing or no image name is given.
        if (tex == null || string.IsNullOrEmpty(str))
            return;
        // When the texture already on tex carries the requested name, no load is issued and the
        // icon is only shown again.
        if (tex.mainTexture != null && tex.mainTexture.name == str)
        {
            stroyIcon_tex.gameObject.AFShow();
            return;
        }

        // The load request targets the common texture folder plus str and sizes the widget
        // pixel-perfect once loaded.
        UITextureParam texParam = new UITextureParam(stroyIcon_tex.gameObject);
        texParam.texturePath = AssetsManager.data_CommonTexPath + str;
        texParam.texture = stroyIcon_tex;
        texParam.isMakePixelPerfect = true;
        // After the load completes, str is written onto tex.name.
        texParam.loadDoneAction = (Texture texture, UITextureParam param) =>
        {
            tex.name = str;
        };
        UITextureManager.Instance.LoadTexture(texParam);
        // The icon is shown right after the request is handed to UITextureManager, not in the
        // completion callback.
        stroyIcon_tex.gameObject.AFShow();
    }

    //设置挖矿副本
    private void SetGlodUI(jqfb_configDB db, jqfb.Msg_S2C_OpenPanel Info)
    {
        // Remaining entries go through tip "WheelSurf_1"; the price block is visible only when the
        // reply allows sweeping.
        count_lbl.text = Global.GetTip("WheelSurf_1", Info.enterNum);
        price_go.SetActive(Info.bSweep);
        one_lbl.text = Global.GetTip("J_Y_P_1");

        if (db != null)
        {
            name_lbl.text = db._name;

            // A recommended power above the character's mAllce turns the label red, otherwise
            // green; the colour channels are 0–255 with alpha 255.
            if (db._recommend_power > Global.mInterClient.mMainCharacter.mAllce)
            {
                power_lbl.gradientTop = AFUtil.BuildColor(216, 78, 78, 255);
                power_lbl.gradientBottom = AFUtil.BuildColor(132, 40, 30, 255);
            }
            else
            {
                power_lbl.gradientTop = AFUtil.BuildColor(91, 138, 76, 255);
                power_lbl.gradientBottom = AFUtil.BuildColor(31, 91, 66, 255);
            }
            power_lbl.text = StringHelper.BuildString(Global.GetTip("J_J_I_4"), db._recommend_power);

            SetTexture(stroyIcon_tex, db._pic);
            // The level requirement is wrapped in full-width parentheses, e.g. "（" + level text +
            // "）".
            lv_lbl.text = StringHelper.BuildString("（", Global.GetTotalLevelString(db._need_level), "）");

            // Rebuilds the reward icons and, when the task bar is visible, also updates its reward
            // list.
            RefreshDownUI(db._front_awards);
            isLevelEnough = db._need_level <= Global.mInterClient.mMainCharacter.mLevel;

            int num = Info.enterNum;
            //扫荡类型
            if (Info.bSweep)
            {
                price_spr.gameObject.AFShow();
                price_tex.gameObject.AFShow();
                // _sweep_item is read as "itemId;count". For example, "1001;2" gives item 1001 and
                // count 2. Both parts must be present: int.Parse and listStr[1] fail on a missing
                // or non-numeric value.
                string[] listStr = db._sweep_item.Split(';');
                int itemId = int.Parse(listStr[0]);
                Global.SetPrice(listStr[0], listStr[1], price_spr, price_tex, price_lbl);
                /********增加扫荡次数判定显示***********/
                itemID = listStr[0].AFToInt(0);
                itemNum = listStr[1].AFToInt(0);
                // The red dot needs both enough of the sweep item or currency and at least one
                // remaining entry.
                oneRp_go.SetActive(CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(itemId, int.Parse(listStr[1])) && num > 0);
            }

            //更新任务栏副本名称
            if (Global.uiMsgReceive._MiniTaskController.gameObject.activeSelf)
                InstanceDungeonViewData.InstanceDungeonName = db._name;
        }

        // The story block and reward tip are shown even when no config row was found, leaving the
        // labels as ResetUI or earlier calls set them.
        stroy_go.AFShow();
        downTip_lbl.AFShow();
    }

    //重置UI界面
    private void ResetUI()
    {
        // Brings every widget that any dungeon kind may change back to a neutral state: text
        // cleared, price, card, gold, story, icon, reward-tip and model widgets hidden, and the
        // status bar shown.
        count_lbl.text = "";
        free_lbl.text = "";


        price_go.AFHide();
        card_go.AFHide();
        glod_go.AFHide();
        top_go.AFShow();
        stroy_go.AFHide();

        price_spr.gameObject.AFHide();
        price_tex.gameObject.AFHide();
        free_lbl.text = "";
        noRefresh_lbl.text = "";
        // Restores the default sweep-button text, since the team, card and marriage handlers
        // replace it.
        one_lbl.text = Global.GetTip("J_Y_P_1");
        state_lbl.text = "";
        stroyIcon_tex.gameObject.AFHide();
        downTip_lbl.AFHide();
        model_spr.gameObject.AFHide();
        //扫荡更新之前默认置灰
        challengeRp_go.SetActive(false);
        // Un-greys the challenge button; only SetStroyUI greys it again, for a finished final
        // story copy.
        Global.SetGreyRecursively(challenge_go, false);//扫荡更新隐藏
    }
    //设置经验副本
    private void SetExpUI(jyfb_configDB db, JingYanFuBen.Msg_S2C_OpenPanel Info)
    {
        // Follows the same steps as SetGlodUI, using the experience config row and reply.
        count_lbl.text = Global.GetTip("WheelSurf_1", Info.enterNum);
        price_go.SetActive(Info.bSweep);
        one_lbl.text = Global.GetTip("J_Y_P_1");

        if (db != null)
        {
            name_lbl.text = db._name;

            if (db._recommend_power > Global.mInterClient.mMainCharacter.mAllce)
            {
                power_lbl.gradientTop = AFUtil.BuildColor(216, 78, 78, 255);
                power_lbl.gradientBottom = AFUtil.BuildColor(132, 40, 30, 255);
            }
            else
            {
                power_lbl.gradientTop = AFUtil.BuildColor(91, 138, 76, 255);
                power_lbl.gradientBottom = AFUtil.BuildColor(31, 91, 66, 255);
            }
            power_lbl.text = StringHelper.BuildString(Global.GetTip("J_J_I_4"), db._recommend_power);

            SetTexture(stroyIcon_tex, db._pic);
            lv_lbl.text = StringHelper.BuildString("（", Global.GetTotalLevelString(db._need_level), "）");

            RefreshDownUI(db._front_awards);
            isLevelEnough = db._need_level <= Global.mInterClient.mMainCharacter.mLevel;

            int num = Info.enterNum;
            //扫荡类型
            if (Info.bSweep)
            {
                // Here the single sweep button is shown explicitly when sweeping is allowed.
                one_go.AFShow();

                string[] listStr = db._sweep_item.Split(';');
                int itemId = int.Parse(listStr[0]);
                Global.SetPrice(listStr[0], listStr[1], price_spr, price_tex, price_lbl);
                /********增加扫荡次数判定显示***********/
                itemID = listStr[0].AFToInt(0);
                itemNum = listStr[1].AFToInt(0);

                price_spr.gameObject.AFShow();
                price_tex.gameObject.AFShow();

                // Same red-dot rule as the gold copy: enough sweep item or currency and at least
                // one remaining entry.
                oneRp_go.SetActive(CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(itemId, int.Parse(listStr[1])) && num > 0);
            }

            //更新任务栏副本名称
            if (Global.uiMsgReceive._MiniTaskController.gameObject.activeSelf)
                InstanceDungeonViewData.InstanceDungeonName = db._name;
        }

        stroy_go.AFShow();
        downTip_lbl.AFShow();
    }

    /// <summary>
    /// Walks every copy in the reply and keeps the one whose config _copy_type matches the current
    /// type: 1 with 1004, 2 with 1005, 3 with 1003. If several match, the last one wins, because
    /// each match overwrites copyInfo and reruns SetTeamUI.
    /// </summary>
    private void Update_OpenTeamInfo(object param)
    {
        GroupCopy.Msg_S2C_OpenPanel Info = param as GroupCopy.Msg_S2C_OpenPanel;
        GroupCopy.CopyInfo copyInfo = null;
        // Hidden first, so only a type-3 match shows the wedding tip again.
        GameObjectExpand.AFHide(wedGetTip_go);
        group_copy_configDB db = null;
        if (Info == null) return;
        foreach (var it in Info.copyInfoList)
        {
            // Copies with no config row are skipped.
            if (JsonDB.group_copy_configDBDict.TryGetValue(it.copyId, out db))
            {
                if (db._copy_type == 1 && type == 1004)
                {
                    copyInfo = (it);
                    SetTeamUI(db);
                }
                else if (db._copy_type == 2 && type == 1005)
                {
                    copyInfo = (it);
                    SetTeamUI(db);
                }
                else if (db._copy_type == 3 && type == 1003)
                {
                    copyInfo = (it);
                    SetTeamUI(db);

                    GameObjectExpand.AFShow(wedGetTip_go);
                    wedTip1_lbl.text = Global.GetTip("WedCopy_Tip_1", 1);
                    // A new type-3 match always starts with the reward-multiplier checkbox
                    // cleared.
                    GetWedMultileWinResult = false;
                }
            }
        }
        // bossId and the red dot change only when some copy matched; otherwise bossId keeps the
        // value from the previous reply.
        if (copyInfo != null)
        {
            challengeRp_go.SetActive(copyInfo.enterNum > 0);
            bossId = copyInfo.copyId;
        }
        if (copyInfo != null)
        {
            count_lbl.text = Global.GetTip("WheelSurf_1", copyInfo.enterNum);
            price_go.SetActive(true);
            // The sweep button is relabelled, and OneClick opens panel 998 for these types.
            one_lbl.text = Global.GetTip("BTN_TYPE_15");
        }
    }

    //设置组队副本
    private void SetTeamUI(group_copy_configDB db)
    {
        if (db != null)
        {
            name_lbl.text = db._name;

            // Here _recommend_power is compared with the count of mGroupMemberList: red when it is
            // larger, green otherwise, with label tip J_J_I_5.
            if (db._recommend_power > Global.mInterClient.mGroupMemberList.Count)
            {
                power_lbl.gradientTop = AFUtil.BuildColor(216, 78, 78, 255);
                power_lbl.gradientBottom = AFUtil.BuildColor(132, 40, 30, 255);
            }
            else
            {
                power_lbl.gradientTop = AFUtil.BuildColor(91, 138, 76, 255);
                power_lbl.gradientBottom = AFUtil.BuildColor(31, 91, 66, 255);
            }
            power_lbl.text = StringHelper.BuildString(Global.GetTip("J_J_I_5"), db._recommend_power);
            lv_lbl.text = StringHelper.BuildString("（", Global.GetTotalLevelString(db._need_level), "）");

            SetTexture(stroyIcon_tex, db._pic);
            RefreshDownUI(db._front_awards);
            isLevelEnough = db._need_level <= Global.mInterClient.mMainCharacter.mLevel;

            //更新任务栏副本名称
            if (Global.uiMsgReceive._MiniTaskController.gameObject.activeSelf)
                InstanceDungeonViewData.InstanceDungeonName = db._name;
        }

        // The story block is shown whether or not a config row was passed.
        stroy_go.AFShow();
    }

    //设置剧情副本
    private void SetStroyUI(story_copy_configDB db, bool isComplete)
    {
        if (db != null)
        {
            name_lbl.text = db._name;

            if (db._recommend_power > Global.mInterClient.mMainCharacter.mAllce)
            {
                power_lbl.gradientTop = AFUtil.BuildColor(216, 78, 78, 255);
                power_lbl.gradientBottom = AFUtil.BuildColor(132, 40, 30, 255);
            }
            else
            {
                power_lbl.gradientTop = AFUtil.BuildColor(91, 138, 76, 255);
                power_lbl.gradientBottom = AFUtil.BuildColor(23, 89, 32, 255);
            }
            power_lbl.text = StringHelper.BuildString(Global.GetTip("J_J_I_4"), db._recommend_power);


            SetTexture(stroyIcon_tex, db._pic);
            RefreshDownUI(db._front_awards);
            lv_lbl.text = StringHelper.BuildString("（", Global.GetTotalLevelString(db._need_level), "）");

            //更新任务栏副本名称
            if (Global.uiMsgReceive._MiniTaskController.gameObject.activeSelf)
            {
                InstanceDungeonViewData.InstanceDungeonName = db._name;
            }

            // For example, _next_id 0 with bComplete true marks the copy full, greys the button
            // and blocks ChallengeClick; any next id keeps it open.
            isStoryFull = db._next_id == 0 && isComplete == true;
            Global.SetGreyRecursively(challenge_go, isStoryFull);
            // The red dot needs three things: the level requirement met, the recommended power not
            // above mAllce, and the copy not full. For example, need level 30, player level 35,
            // recommended power 5000 and mAllce 6000 on an open copy turn it on.
            challengeRp_go.SetActive(db._need_level <= Global.mInterClient.mMainCharacter.mLevel && db._recommend_power <= Global.mInterClient.mMainCharacter.mAllce && !isStoryFull);
        }
        stroy_go.AFShow();
    }

    //显示模型
    /// <param name="avata">模型ID/图片名称</param>
    /// <param name="showType">1 = ID/0 = 图片</param>
    private void ShowModel(string avata, int showType)
    {
        // With showType 1, avata is parsed as a model id and shown on the sprite. Any other value
        // loads avata as a texture name from the common texture folder.
        if (showType == 1)
        {
            model_tex.gameObject.AFHide();
            model_spr.gameObject.AFShow();
            // int.Parse throws when avata is not a number.
            int ID = int.Parse(avata);
            // A repeat of the current model id only calls AFHideShow on the sprite object and
            // returns, without loading again.
            if (modelId == ID)
            {
                model_spr.gameObject.AFHideShow();
                return;
            }
            // modelId is updated only when a load is actually issued, so a call made while
            // ui3DModel is null leaves it unchanged.
            if (ui3DModel != null)
            {
                modelId = ID;
                PlayerSculptParam mParam = new PlayerSculptParam();
                mParam.instanceID = ID;
                mParam.systemUId = 113106;
                mParam.centerSprite = model_spr;
                ui3DModel.LoadOtherModel(mParam);
                model_spr.gameObject.AFShow();
                return;
            }
        }
        else
        {
            model_tex.gameObject.AFShow();
            model_spr.gameObject.AFHide();

            UITextureParam texParam = new UITextureParam(model_tex.gameObject);
            texParam.texturePath = AssetsManager.data_CommonTexPath + avata;
            texParam.texture = model_tex;
            texParam.isMakePixelPerfect = true;
            UITextureManager.Instance.LoadTexture(texParam);
        }
    }

    //设置前置奖励界面
    public void RefreshDownUI(int awardId)
    {
        // Turns the award id into a list of item type and amount pairs.
        List<CommonAwardInfo> list = Global.ParseAwardMsg(awardId);

        //更新任务栏前置奖励
        if (Global.uiMsgReceive._MiniTaskController.gameObject.activeSelf)
            InstanceDungeonViewData.InstanceDungeonAward = list;

        // Old icons are destroyed first, so repeated refreshes don't stack.
        if (award_tf.childCount > 0)
            NGUITools.DestroyChildren(award_tf);
        for (int i = 0; i < list.Count; i++)
        {
            int TypeId = list[i].typeId;
            int num = list[i].num;
            // Only types found in mItemDesp2 get an icon; any other entry is skipped.
            if (InterClient.mItemDesp2.ContainsKey(TypeId))
            {
                InterMsg.InterItemDef mItem = InterClient.mItemDesp2[TypeId];
                UtilItemParam Param = new UtilItemParam();
                Param.mParent = award_tf;
                Param.mTypeID = TypeId;
                Param.ShowTag = false;
                // The stack count is set only above 1, so a single item shows no number.
                if (num > 1)
                    Param.mZipNum = num;
                // The icon is built by the BUILDPUBLICITEM message handler, parented to award_tf.
                AllaNor.MsgDispatch.SendMsg(LocalMsgType.BUILDPUBLICITEM, Param);

            }
        }

        // The grid and scroll view are re-laid out after the children change.
        award_tf.GetComponent<UIGrid>().repositionNow = true;
        award_sv.ResetPosition();
    }

    /// <summary>
    /// bossId is stored for the challenge button; isStoryFull comes from bComplete in SetStroyUI.
    /// </summary>
    private void Update_OpenInfo_Stroy(object param)
    {
        StoryCopy.Msg_S2C_OpenPanel Info = param as StoryCopy.Msg_S2C_OpenPanel;
        bossId = Info.copyId;
        SetStroyUI(JsonDB.Get_story_copy_configDB(Info.copyId), Info.bComplete);
    }
    /// <summary>
    /// The red dot is set after SetGlodUI and reflects only whether entries remain, replacing the
    /// sweep-item dot for the challenge button.
    /// </summary>
    private void Update_OpenInfo_Glod(object param)
    {
        jqfb.Msg_S2C_OpenPanel Info = param as jqfb.Msg_S2C_OpenPanel;
        bossId = Info.copyId;
        SetGlodUI(JsonDB.Get_jqfb_configDB(Info.copyId), Info);
        challengeRp_go.SetActive(Info.enterNum > 0);
    }
    /// <summary>
    /// On success the panel is re-requested, so counts and the red dot refresh through
    /// Update_OpenInfo_Glod; a failure changes nothing.
    /// </summary>
    private void Result_Sweep_Glod(object param)
    {
        jqfb.Msg_S2C_RetSweep Info = param as jqfb.Msg_S2C_RetSweep;
        if (Info.bSuccess == true)
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_Open_Glod();
    }
    /// <summary>
    /// Same as the gold copy: a successful sweep re-requests the experience panel.
    /// </summary>
    private void Result_Sweep_Exp(object param)
    {
        JingYanFuBen.Msg_S2C_RetSweep Info = param as JingYanFuBen.Msg_S2C_RetSweep;
        if (Info.bSuccess == true)
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_Open_Exp();
    }
    /// <summary>
    /// The challenge red dot depends only on the remaining entries.
    /// </summary>
    private void Update_OpenInfo_Exp(object param)
    {
        JingYanFuBen.Msg_S2C_OpenPanel Info = param as JingYanFuBen.Msg_S2C_OpenPanel;
        bossId = Info.copyId;
        challengeRp_go.SetActive(Info.enterNum > 0);
        //***更新界面
        SetExpUI(JsonDB.Get_jyfb_configDB(Info.copyId), Info);
    }

    /// <summary>
    /// With no entries left, only an alert is shown. Otherwise a confirm window opens: its confirm
    /// callback sends the card refresh, and ticking its checkbox sets isShowCardStarTip to false,
    /// so OneClick stops asking.
    /// </summary>
    private void ShowTip()
    {
        if (cardChallengeSum <= 0)
        {
            Global.Alert(Global.GetTip("C_NOSUM_TIP"));
            return;
        }
        TipParam param = new TipParam();
        param.Text = Global.GetTip("StarFull_tip");
        param.GouFont = Global.GetTip("C_no_tip_today");
        param.RCallBack = delegate
        {
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_Refresh_Card();
        };
        param.GCallBack = delegate (bool isShow)
        {
            ModelManager.Instance.Get<InstanceDungeonViewData>().isShowCardStarTip = !isShow;
        };
        AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param);
    }

    /// <summary>
    /// cardChallengeSum is set from enterNum, and both ShowTip and OneClick read it.
    /// </summary>
    private void Update_OpenInfo_Card(object param)
    {
        cardCopy.Msg_S2C_OpenPanel Info = param as cardCopy.Msg_S2C_OpenPanel;
        bossId = Info.copyId;
        count_lbl.text = Global.GetTip("WheelSurf_1", Info.enterNum);
        //***卡牌名称更新
        cardChallengeSum = Info.enterNum;
        challengeRp_go.SetActive(Info.enterNum > 0);
        card_configDB db = JsonDB.Get_card_configDB(bossId);//***增加刷新数量的显示
        if (db != null)
        {
            RefreshDownUI(db._front_awards);
            price_lbl.text = "";
            one_lbl.text = Global.GetTip("T_T_P_L_10220");
            // Three price cases: remaining free refreshes show their count; otherwise a positive
            // price is shown as a cost with item id 19009; otherwise the price block hides and the
            // no-refresh text appears.
            if (Info.freeFlashNum > 0)
            {
                price_go.SetActive(true);
                free_lbl.text = Global.GetTip("WheelSurf_1", Info.freeFlashNum);
            }
            else
            {
                if (Info.price > 0)
                {
                    price_spr.gameObject.AFHide();
                    price_tex.gameObject.AFHide();
                    int itemid = 19009;
                    Global.SetPrice(itemid.ToString(), Info.price.ToString(), price_spr, price_tex, price_lbl);
                    free_lbl.text = "";
                    price_go.SetActive(true);
                }
                else
                {
                    price_go.SetActive(false);
                    // _vip_flash_num is split into "|" groups and then ";" fields, and only the
                    // first field of the first group is used. For example, "3;5|6;8" shows 3.
                    string[] tempStr = db._vip_flash_num.Split('|');
                    string[] str = tempStr[0].Split(';');
                    noRefresh_lbl.text = Global.GetTip("CARD_REFRESH", str[0]);
                }
            }
            // The model or picture, the stars and the name come from the card config row, so they
            // stay unchanged when the row is missing.
            ShowModel(db._model, db._showType);
            SetStar(db._star_num);
            bossName_lbl.text = db._name;

            //更新任务栏副本名称
            if (Global.uiMsgReceive._MiniTaskController.gameObject.activeSelf)
                InstanceDungeonViewData.InstanceDungeonName = db._name;
        }
    }

    private void Update_OpenInfo_MarryCopy(object param)
    {
        // Kept in the field, since WedGouBgClick reads bBuyGainScale from it later.
        Info = param as copy.S_C_Brief_Info;

        // Display data comes from fixed config row 10030001; when it is missing, nothing changes,
        // not even bossId.
        copy_common_configDB db = JsonDB.Get_copy_common_configDB(10030001);
        if (db != null)
        {
            bossId = Info.nCopyTypeID;
            stroy_go.AFShow();
            top_go.AFHide();
            name_lbl.text = "";
            power_lbl.text = "";
            lv_lbl.text = "";
            price_go.AFShow();
            one_lbl.text = Global.GetTip("MarryCopy_Tip_1");
            SetTexture(stroyIcon_tex, db._icon_name);

            wedGetTip_go.AFShow();
            // Only an offline mate produces a status text; every other state clears it.
            if (Info.nMateState == copy.MateState.enOffline)
            {
                state_lbl.text = Global.GetTip("MarryCopy_Tip_2");
            }
            else if (Info.nMateState == copy.MateState.enOnline)
            {
                state_lbl.text = "";
            }
            else if (Info.nMateState == copy.MateState.enInCopy)
            {
                state_lbl.text = "";
            }
            else
            {
                state_lbl.text = "";
            }
            wedTip1_lbl.text = Global.GetTip("WedCopy_Tip_1", Info.nRemainEnterCount);
            // Cleared first, then set only when the reply both carries the bought flag and has it
            // true.
            GetWedMultileWinResult = false;
            if (Info.bBuyGainScaleSpecified && Info.bBuyGainScale)
                GetWedMultileWinResult = true;


            // The marriage copy shows its first-finish awards rather than _front_awards.
            RefreshDownUI(db._front_first_finish_awards);

            //更新任务栏副本名称
            if (Global.uiMsgReceive._MiniTaskController.gameObject.activeSelf)
            {
                InstanceDungeonViewData.InstanceDungeonName = db._copy_name;
            }
        }
    }
    private void Buy_Marry_Copy_Gain_Scale_Res(object param)
    {
        // A purchase reply always ticks the checkbox, through the setter.
        GetWedMultileWinResult = true;
    }
    #endregion

    #endregion

    #region unity方法
    private void Awake()
    {
        // ResetUI runs before any reply can arrive, and the model is pooled before ShowModel can
        // need it.
        ResetUI();

        ui3DModel = UI3DModelMgr.Pool(model_spr.gameObject);
        ui3DModel.SetRotateStatus(true);
        AddUIListeners();
        AddListeners();
        InitGuide();
    }

    private void OnDestroy()
    {
        // Removes the nine handlers AddListeners registered, so a destroyed panel no longer
        // receives replies.
        RemoveListeners();
    }
    //初始化引导
    private void InitGuide()
    {
        // Continues the guide only when its last step was opening panel 113101. It then registers
        // the challenge button as step 113102, whose callback calls ChallengeClick(null), and
        // advances.
        GuideManagerLogic guidemanger = ModelManager.Instance.Get<GuideManagerLogic>();
        if (!guidemanger.CheckLastStepIsOpenPanel(113101))
            return;
        guidemanger.AddGuideAllBtnDic(113102, challenge_go.transform, () =>
        {
            ChallengeClick(null);
        });
        guidemanger.DoNextGuideStep();
    }
    private void AddUIListeners()
    {
        // Assigning onClick replaces any earlier handler on these objects.
        UIEventListener.Get(challenge_go).onClick = this.ChallengeClick;
        UIEventListener.Get(one_go).onClick = this.OneClick;

        UIEventListener.Get(wedGouBg_go).onClick = WedGouBgClick;
    }

    private void AddListeners()
    {
        // The message names are matched exactly as written, including the "Opne_" spellings, and
        // RemoveListeners must use the same strings.
        AllaNor.MsgDispatch.AddListener("Opne_story", Update_OpenInfo_Stroy);
        AllaNor.MsgDispatch.AddListener("Opne_Glod", Update_OpenInfo_Glod);
        AllaNor.MsgDispatch.AddListener("Opne_Exp", Update_OpenInfo_Exp);
        AllaNor.MsgDispatch.AddListener("Open_Card", Update_OpenInfo_Card);
        AllaNor.MsgDispatch.AddListener("Open_Team", Update_OpenTeamInfo);
        AllaNor.MsgDispatch.AddListener("ExpEnterCount", Result_Sweep_Exp);
        AllaNor.MsgDispatch.AddListener("GlodEnterCount", Result_Sweep_Glod);
        AllaNor.MsgDispatch.AddListener("Open_MarryCopy", Update_OpenInfo_MarryCopy);
        AllaNor.MsgDispatch.AddListener("MarryCopy_BuyRes", Buy_Marry_Copy_Gain_Scale_Res);
    }

    private void RemoveListeners()
    {
        // Each pair must match AddListeners in both name and handler for the removal to apply.
        AllaNor.MsgDispatch.RemoveListener("Opne_story", Update_OpenInfo_Stroy);
        AllaNor.MsgDispatch.RemoveListener("Opne_Glod", Update_OpenInfo_Glod);
        AllaNor.MsgDispatch.RemoveListener("Opne_Exp", Update_OpenInfo_Exp);
        AllaNor.MsgDispatch.RemoveListener("Open_Card", Update_OpenInfo_Card);
        AllaNor.MsgDispatch.RemoveListener("Open_Team", Update_OpenTeamInfo);
        AllaNor.MsgDispatch.RemoveListener("ExpEnterCount", Result_Sweep_Exp);
        AllaNor.MsgDispatch.RemoveListener("GlodEnterCount", Result_Sweep_Glod);
        AllaNor.MsgDispatch.RemoveListener("Open_MarryCopy", Update_OpenInfo_MarryCopy);
        AllaNor.MsgDispatch.RemoveListener("MarryCopy_BuyRes", Buy_Marry_Copy_Gain_Scale_Res);
    }

    #endregion

    #region Btn事件

    ///<summary>
    /// 婚恋副本： 选择减少采集效率点击
    /// </summary>
    public void WedGouBgClick(GameObject go)
    {
        // Plays the click sound on every call, then branches on whether the reward multiplier is
        // currently ticked.
        PlaySound();

        if (!GetWedMultileWinResult)
        {
            // Marriage status 0 or 4 only gets an alert; no purchase is offered.
            int marryStatus = Global.mInterClient.mMainCharacter.GetMarriageStatus();
            global_configDB GCdb = JsonDB.Get_global_configDB("MARRY_COPY_BUY_SCALE_PARAM");
            if (marryStatus == 0 || marryStatus == 4)
            {
                Global.Alert(Global.GetTip("TIP_MARRYCOPY_DOUBLECLICKTIPS"));
            }
            else
            {
                // If the marriage reply says the multiplier is already bought, the box is ticked
                // without asking.
                if (Info.bBuyGainScaleSpecified && Info.bBuyGainScale)
                {
                    GetWedMultileWinResult = true;
                }
                else
                {
                    if (GCdb != null)
                    {
                        // The global value is read as "gold;price". For example, "100;20" gives
                        // gold 100 and price 20, both of which must be positive for the offer to
                        // appear. Confirming calls CoupleBuyScale, and the tick arrives later with
                        // "MarryCopy_BuyRes".
                        string[] strs = StringHelper.SplitString(GCdb._var, ';');
                        if (strs.Length > 1)
                        {
                            int gold = strs[0].AFToInt(0);
                            int price = strs[1].AFToInt(0);
                            if (gold > 0 && price > 0)
                            {
                                TipParam tipParam = new TipParam();
                                tipParam.Text = Global.GetTip("TIP_TEAM_MARRY_BUY_DOUBLE", price, gold);
                                tipParam.RCallBack = ModelManager.Instance.Get<ExperiencePanelLogic>().CoupleBuyScale;
                                //弹框确认操作
                                AllaNor.MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, tipParam);
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // An already ticked box is simply unticked, with no request sent.
            GetWedMultileWinResult = !GetWedMultileWinResult;
        }
    }

    //挑战
    public void ChallengeClick(GameObject go)
    {

        // Sends the challenge for the stored type, using bossId from the last reply.
        if (type == 104)
        {
            if (isStoryFull)
            {
                // A full story copy only alerts and returns before PlaySound.
                Global.Alert(Global.GetTip("STORY_FULL"));
                return;
            }
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_ChallengeStroy(bossId);
        }
        else if (type == 357)
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_Challenge_Glod(bossId);
        else if (type == 358)
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_Challenge_Exp(bossId);
        else if (type == 359)
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_Chanllenge_Card(bossId);
        else if (type == 1004 || type == 1005)
        {
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_EnterTeam(bossId);
        }
        else if (type == 1003)
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_EnterTower(1003, 1);
        // Sound plays only when the branch chain didn't return early.
        PlaySound();
    }

    //扫荡
    public void OneClick(GameObject go)
    {
        // Sound plays first, so even rejected sweeps give feedback.
        PlaySound();

        //更换扫荡显示
        if (type == 357)
        {
            // When itemID is 0, as after a reply that did not allow sweeping, the holding check is
            // skipped and the request is sent.
            if (itemID > 0 && !CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(itemID, itemNum))
            {
                Global.Alert(Global.GetTip("No_MianZuo_Tips"));
                return;
            }
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_OneChallenge_Glod(bossId);
        }
        else if (type == 358)
        {
            if (itemID > 0 && !CheckFuncHelper.CheckBagNumOrCurrencyIsEnough(itemID, itemNum))
            {
                Global.Alert(Global.GetTip("No_MianZuo_Tips"));
                return;
            }
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_OneChallenge_Exp(bossId);
        }
        else if (type == 359)
        {
            // A card with 5 or more stars asks for confirmation first while the tip is enabled;
            // otherwise zero entries alert, and a positive count sends the refresh.
            if (ModelManager.Instance.Get<InstanceDungeonViewData>().isShowCardStarTip && cardStar >= 5)
            {
                ShowTip();
                return;
            }
            if (cardChallengeSum <= 0)
            {
                Global.Alert(Global.GetTip("C_NOSUM_TIP"));
                return;
            }
            ModelManager.Instance.Get<InstanceDungeonViewData>().Send_Refresh_Card();


        }
        else if (type == 1004 || type == 1005)
        {
            // Both team types and type 1003 open panel 998 instead of sweeping.
            SystemOpenUtil.OpenPanel(998, null);
        }
        else if (type == 1003)
        {
            SystemOpenUtil.OpenPanel(998, null);
        }
    }

    #endregion
    #region 独有方法

    //音效
    public void PlaySound()
    {
        // Every button handler plays its click sound through this one call.
        Global.OpenCloseSound();
    }
    #endregion
}
