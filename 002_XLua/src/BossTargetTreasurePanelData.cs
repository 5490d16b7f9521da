/*
 * Runs a lottery panel where the player picks a prize-pool tab, sees that pool's grand prize and a
 * ring of pool items, and draws once or ten times. Tabs come from JsonDB.BossTargetTreasureDBDict
 * sorted by id. Selecting a tab fills the award ring and the cost labels from that entry's pipe-
 * and semicolon-separated strings. Draw requests go out through Global.SendLuaMsg, and replies
 * come back through the JumpMainWindowByType listener as log lists, score updates or draw results.
 * A result either lights its cells at once, when the saved skip flag is on, or starts the DoAnim
 * coroutine; both paths end in ShowAward, which reports the won items.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DisItem;
using InterMsg;
using UnityEngine;
using AllaNor;

public class BossTargetTreasurePanelData : CustomBehavior
{
    public UIButton logClose_btn;
    public GameObject logPanel_go;
    public UIScrollView log_sv;
    public UIGrid log_grid;
    public UIScrollView tag_sv;
    public UIGrid tag_grid;
    public Transform awardParent_tf;
    public Transform tagSelect_tf;
    public UIButton log_btn;                    //抽奖记录按钮
    public UIButton change_btn;                 //兑换按钮
    public UILabel score_lbl;                   //积分
    public UISprite model_spr;                  //模型
    public UITexture bigAward_tex;              //大奖素材
    public UIButton jumpAnim_btn;
    /// <summary>
    /// Active means the draw animation is skipped; CommonLuaMsg reads its activeSelf as the live
    /// setting when a result arrives.
    /// </summary>
    public GameObject jumpAnimFlag_go;
    public UIButton singleClick_btn;
    public UILabel singleConsumeNum_lbl;
    public UITexture singleConsumeIcon_tex;
    public UIButton tenClick_btn;
    public UILabel tenConsumeNum_lbl;
    public UITexture tenConsumeIcon_tex;

    //item pref
    public GameObject BossTargetTreasureTagItem_pref;
    public GameObject BossTargetTreasureAwardItem_pref;
    public GameObject BossTargetTreasureLogItem_pref;

    /// <summary>
    /// Cell pitch in local units for the award ring built in ClickTagItem. With the defaults, cell
    /// 6 sits at (4 × 164, −2 × 103) = (656, −206).
    /// </summary>
    public int awardWidth = 164;    //奖励物品格子宽
    public int awardHeight = 103;   //奖励物品格子高 

    /// <summary>
    /// Index into the id-sorted tab list, not a DB id; set by Init, and −1 means open on the first
    /// tab.
    /// </summary>
    private int                                 initShowTagID = -1;                     //指定展示tag
    /// <summary>
    /// Pooled 3D viewer bound to model_spr, used only when a pool's grand prize is a model.
    /// </summary>
    private UI3DModel                           ui3DModel;
    private List<BossTargetTreasureTagItemData> tagItemList = new List<BossTargetTreasureTagItemData>();
    private List<BossTargetTreasureAwardItemData> awardItemList = new List<BossTargetTreasureAwardItemData>();
    private List<BossTargetTreasureLogItemData> logItemList = new List<BossTargetTreasureLogItemData>();

    /// <summary>
    /// Currently selected tab; ShowAward, SetConsumeNum and both draw buttons read its DB entry.
    /// </summary>
    private BossTargetTreasureTagItemData lastSelectTagItem;
    /// <summary>
    /// Latest draw reply. Its nPos values are 1-based cell positions, so cell index = nPos − 1.
    /// </summary>
    private BossTarget.S_C_LotteryResult lotteryResult;
    /// <summary>
    /// True only while DoAnim runs. It gates Update's timer, tab clicks, both draw buttons and the
    /// ShowAward call in OnDestroy.
    /// </summary>
    private bool isLotterying;
    /// <summary>
    /// Zero-based ring index of the moving highlight. It is never reset between draws, so each
    /// animation starts where the previous one stopped; the skip path moves it to the last result
    /// cell.
    /// </summary>
    private int lastLotteryResultIndex;
    /// <summary>
    /// Seconds since DoAnim started, advanced only by Update. The animation phases compare against
    /// it instead of summing their own waits.
    /// </summary>
    private float lotteryCountTime;

    void Awake()
    {
        // These three listeners are removed in OnDestroy with the same keys, so any listener added
        // here needs a matching removal there.
        MsgDispatch.AddListener((int)GameMainJump.JumpMainWindowByType, CommonLuaMsg);
        MsgDispatch.AddListener("BossTargetTreasurePanelData_ClickTagItem", ClickTagItem);
        MsgDispatch.AddListener((int)GameMainMessage.GMM_EVENT_ITEM_CHANGE, Process_Item_Change);

        // Takes a viewer from the pool tied to model_spr's object; rotation is turned off so the
        // grand-prize model stays in a fixed pose.
        ui3DModel = UI3DModelMgr.Pool(model_spr.gameObject);
        ui3DModel.SetRotateStatus(false);
    }


    private GameObject             effect_go1;
    public UISprite                lockSpr;
    void Start()
    {
        // Reads the saved skip choice before any draw result can arrive.
        CheckAnimJumpState();
        CreatEffect(lockSpr, "tequan_effect", effect_go1);
    }
    /// <summary>
    /// Shows go when it already exists; otherwise asks UIEffectManager to load the named effect
    /// under _sprite's transform, centred on _sprite.
    /// </summary>
    private void CreatEffect(UISprite _sprite,string _effectname,GameObject go)
    {
        if (go != null)
        {
            GameObjectExpand.AFShow(go);
        }
        else {
            UIEffectParam uI_Effect_Param = new UIEffectParam();
            uI_Effect_Param.effectName = _effectname;
            uI_Effect_Param.parentTf = _sprite.transform;
            uI_Effect_Param.uiCenterSprite = _sprite;
            UIEffectManager.Instance.LoadUIEffect(uI_Effect_Param);
        }
        
    }
    void OnDestroy()
    {
        MsgDispatch.RemoveListener((int)GameMainJump.JumpMainWindowByType, CommonLuaMsg);
        MsgDispatch.RemoveListener("BossTargetTreasurePanelData_ClickTagItem", ClickTagItem);
        MsgDispatch.RemoveListener((int)GameMainMessage.GMM_EVENT_ITEM_CHANGE, Process_Item_Change);

        // If the panel closes mid-animation, the draw's rewards are still reported here. DoAnim
        // stops along with the object and would never reach its own ShowAward call.
        if (isLotterying)
        {
            ShowAward();
        }
    }

    void Update()
    {
        // DoAnim never increments the timer itself, so its while loops depend on this accumulation
        // to end.
        if (isLotterying)
        {
            lotteryCountTime += Time.deltaTime;
        }
    }

    /// <summary>
    /// Phase lengths in seconds for DoAnim. addSpeed ends the speed-up phase, and addSpeed +
    /// normalSpeed (3 with these values) is when the stop-on-result phase begins.
    /// </summary>
    float addSpeed = 1;
    float normalSpeed = 2;
    float minusSpeed = 1;
    /// <summary>
    /// Moves one highlight around the ring in three phases timed against lotteryCountTime, then
    /// clears isLotterying and calls ShowAward.
    /// </summary>
    private IEnumerator DoAnim()
    {
        // Waits one frame, then marks the draw running and zeroes the timer that Update advances.
        yield return null;

        int speed = 0;
        isLotterying = true;
        lotteryCountTime = 0;

        // Speed-up phase. Each step lights the current cell, advances one cell with wrap-around at
        // awardItemList.Count, then waits. The switch uses the cached waits _03, _02 and _01 for
        // the first three steps and _005 for every later step.
        while (lotteryCountTime < addSpeed)
        {
            for (int i = 0; i < awardItemList.Count; i++)
            {
                if (i == lastLotteryResultIndex)
                {
                    awardItemList[i].SetSelectShow(true);
                }
                else
                {
                    awardItemList[i].SetSelectShow(false);
                }
            }
            // The ring is walked in increasing index order, which follows the clockwise layout
            // built in ClickTagItem.
            lastLotteryResultIndex += 1;
            if (lastLotteryResultIndex >= awardItemList.Count)
            {
                lastLotteryResultIndex = 0;
            }

            switch (speed)
            {
                case 0:
                    yield return WaitForSecondsCache.WaitForSeconds_03;
                    break;
                case 1:
                    yield return WaitForSecondsCache.WaitForSeconds_02;
                    break;
                case 2:
                    yield return WaitForSecondsCache.WaitForSeconds_01;
                    break;
                default:
                    yield return WaitForSecondsCache.WaitForSeconds_005;
                    break;
            }
            speed++;
        }

        // Fast phase: steps at the _005 wait until the timer reaches addSpeed + normalSpeed.
        float startTime = addSpeed + normalSpeed;
        while (lotteryCountTime < startTime)
        {
            for (int i = 0; i < awardItemList.Count; i++)
            {
                if (i == lastLotteryResultIndex)
                {
                    awardItemList[i].SetSelectShow(true);
                }
                else
                {
                    awardItemList[i].SetSelectShow(false);
                }
            }
            lastLotteryResultIndex += 1;
            if (lastLotteryResultIndex >= awardItemList.Count)
            {
                lastLotteryResultIndex = 0;
            }

            yield return WaitForSecondsCache.WaitForSeconds_005;
        }

        // Stop phase, skipped when no result was received. The loop ends once the highlight has
        // landed on result cells nPos.Count times while slowed, so an empty nPos ends it at once.
        if (lotteryResult != null)
        {
            int lotteryCount = lotteryResult.nPos.Count;
            int count = 0;
            // Once isSlow is set, steps use the _02 wait and result cells stay lit as the
            // highlight passes instead of being cleared.
            bool isSlow = false;
            while (lotteryCountTime >= startTime && count < lotteryCount)
            {
                for (int i = 0; i < awardItemList.Count; i++)
                {
                    if (i == lastLotteryResultIndex)
                    {
                        awardItemList[i].SetSelectShow(true);

                        if (isSlow)
                        {
                            // Counts one landing on any cell listed in nPos (cell i matches value
                            // i + 1). A ten-draw therefore needs ten such landings, even when
                            // positions repeat.
                            if (lotteryResult.nPos.Contains(i + 1))
                            {
                                count++;
                            }
                        }
                    }
                    else
                    {
                        if (isSlow)
                        {
                            // Keeps result cells lit while slowed so all won cells remain
                            // highlighted at the end.
                            if (lotteryResult.nPos.Contains(i + 1))
                            {
                                continue;
                            }
                        }
                        awardItemList[i].SetSelectShow(false);
                    }
                }
                lastLotteryResultIndex += 1;
                if (lastLotteryResultIndex >= awardItemList.Count)
                {
                    lastLotteryResultIndex = 0;
                }

                if (!isSlow)
                {
                    yield return WaitForSecondsCache.WaitForSeconds_01;
                }
                else
                {
                    yield return WaitForSecondsCache.WaitForSeconds_02;
                }

                // Decides when to slow down, using the distance from the next cell to the first
                // result nPos[0]. With 14 cells, nPos[0] = 3 and index 11 gives 14 − 11 + 3 = 6,
                // and nPos[0] = 10 with index 4 gives 10 − 4 = 6. Only an exact 6 switches to
                // slow.
                int offset = 0;
                if (lotteryResult.nPos[0] < 6) //取尾部
                {
                    offset = awardItemList.Count - lastLotteryResultIndex + lotteryResult.nPos[0];
                }
                else //取头部
                {
                    offset = lotteryResult.nPos[0] - lastLotteryResultIndex;
                }
                if (!isSlow && offset == 6)
                {
                    isSlow = true;
                }
            }
        }

        // Cleared before ShowAward so tab clicks and new draws are accepted again.
        isLotterying = false;
        ShowAward();
    }

    /// <summary>
    /// Reports a finished draw, doing nothing without a result, a tab or its DB entry. For each
    /// nPos it reads the pond entry at nPos − 1 as itemId;count, sends a fly-animation message, and
    /// collects the item into one DisplayPanel. For example, pond "101;5|102;1" with nPos [2]
    /// yields item 102 × 1. Positions past the pond's end are skipped, but the
    /// GetItemEffect_ShowAward message is still sent.
    /// </summary>
    private void ShowAward()
    {
        if (lotteryResult == null || lastSelectTagItem == null || lastSelectTagItem.GetDB() == null) { return; }
        lastSelectTagItem.Select(true);

        string[] pondItems = lastSelectTagItem.GetDB()._pond.Split('|');
        DisplayPanel display = new DisplayPanel();
        for (int i = 0; i < lotteryResult.nPos.Count; i++)
        {
            int resultPos = lotteryResult.nPos[i] - 1;
            if (resultPos < pondItems.Length)
            {
                string[] itemInfo = pondItems[resultPos].Split(';');
                int itemId = StringExpand.AFToInt(itemInfo[0]);
                int itemNum = StringExpand.AFToInt(itemInfo[1]);

                Dictionary<string, int> param = new Dictionary<string, int>();
                param["typeId"] = itemId;
                param["num"] = itemNum;
                MsgDispatch.SendMsg((int)GameMainMessage.GMM_GET_ITEM_FLY_ANIMA_GIVESERVER_INFO, param);
                //存放奖励物品信息
                DisItem.ItemInfo info = new ItemInfo();
                info.nItemId = itemId;
                info.nCount = itemNum;
                display.listRealGet.Add(info);
            }
        }

        MsgDispatch.SendMsg("GetItemEffect_ShowAward", display);
    }

    /// <summary>
    /// A non-null param must be a boxed int tab index; LoadJosnData uses it only when it is in
    /// range.
    /// </summary>
    public override void Init(object param)
    {
        //jump flag
        if (param != null)
        {
            initShowTagID = (int)param;
        }
        LoadJosnData();
    }

    private void CheckAnimJumpState()
    {
        // The key holds 1 when animations are skipped. On first run it is created as 0 and the
        // flag is hidden, so the default is to animate; JumpAnimClick keeps it in sync afterward.
        if (PlayerPrefs.HasKey("BossTargetTreasurePanelData_JumpAnim"))
        {
            jumpAnimFlag_go.SetActive(PlayerPrefs.GetInt("BossTargetTreasurePanelData_JumpAnim") == 1);
        }
        else
        {
            PlayerPrefs.SetInt("BossTargetTreasurePanelData_JumpAnim", 0);
            GameObjectExpand.AFHide(jumpAnimFlag_go);
        }
    }

    /// <summary>
    /// Fills the score label and the tab list. Tab widgets are reused by index, new ones are
    /// created only beyond the existing count, and leftover widgets are hidden.
    /// </summary>
    private void LoadJosnData()
    {
        score_lbl.text = Global.GetTip("P&B_T_T_P&1", Global.mInterClient.mMainCharacter.mBossTreasureScore);
        List<BossTargetTreasureDB> list = JsonDB.BossTargetTreasureDBDict.Values.ToList();
        // Sorting by _id fixes the tab order that initShowTagID indexes into.
        list.Sort((left, right) => left._id.CompareTo(right._id));

        for (int i = 0; i < list.Count; i++)
        {
            //tag
            if (i >= tagItemList.Count)
            {
                BossTargetTreasureTagItemData bossTargetTreasureTagItemData = Global.AddWidget<BossTargetTreasureTagItemData>(tag_grid.transform, BossTargetTreasureTagItem_pref);
                tagItemList.Add(bossTargetTreasureTagItemData);
            }
            else
            {
                GameObjectExpand.AFShow(tagItemList[i].gameObject);
            }
            tagItemList[i].InitData(list[i]);
        }
        for (int i = list.Count; i < tagItemList.Count; i++)
        {
            GameObjectExpand.AFHide(tagItemList[i].gameObject);
        }

        // Opens the requested tab, or the first tab when no index or an out-of-range index was
        // given. With an empty table nothing is selected.
        if (initShowTagID >= 0 && initShowTagID < tagItemList.Count)
        {
            tagItemList[initShowTagID].ItemClick();
        }
        else if (tagItemList.Count > 0)
        {
            tagItemList[0].ItemClick();
        }
    }

    /// <summary>
    /// Handles replies routed as jump messages. jumpInfo carries windowid, talkid and a protobuf
    /// stream under msg. Window 1009 handles talk 5 (draw log), 6 (score) and 7 (draw result);
    /// window 84 talk 1 repeats the current tab click. Other ids are ignored.
    /// </summary>
    private void CommonLuaMsg(object param)
    {
        Dictionary<object, object> jumpInfo = param as Dictionary<object, object>;
        int jumpWindowId = (int)jumpInfo["windowid"];
        int jumpToMsgId = (int)jumpInfo["talkid"];
        Stream stream = (Stream)jumpInfo["msg"];
        if (jumpWindowId == 1009)
        {
            if (jumpToMsgId == 5)
            {
                // Log rows are reused by index, extra rows are hidden, and the grid is
                // repositioned before the scroll view resets.
                BossTarget.C_S_GetLotteryRecord proto = Global.ProtoDeserialize<BossTarget.C_S_GetLotteryRecord>(stream);
                GameObjectExpand.AFShow(logPanel_go);
                for (int i = 0; i < proto.list.Count; i++)
                {
                    if (i >= logItemList.Count)
                    {
                        BossTargetTreasureLogItemData bossTargetTreasureLogItemData = Global.AddWidget<BossTargetTreasureLogItemData>(log_grid.transform, BossTargetTreasureLogItem_pref);
                        logItemList.Add(bossTargetTreasureLogItemData);
                    }
                    else
                    {
                        GameObjectExpand.AFShow(logItemList[i].gameObject);
                    }
                    logItemList[i].InitDesc(proto.list[i].sName, proto.list[i].nItemId, proto.list[i].nCount);
                    log_grid.Reposition();
                }
                log_sv.ResetPosition();

                for (int i = proto.list.Count; i < logItemList.Count; i++)
                {
                    GameObjectExpand.AFHide(logItemList[i].gameObject);
                }
            }
            else if (jumpToMsgId == 6)
            {
                BossTarget.S_C_BossTargetPoint proto = Global.ProtoDeserialize<BossTarget.S_C_BossTargetPoint>(stream);
                score_lbl.text = Global.GetTip("P&B_T_T_P&1", proto.nPoint);
            }
            else if (jumpToMsgId == 7)
            {
                // Stored for DoAnim and ShowAward; every highlight is cleared before the new
                // result is shown.
                lotteryResult = Global.ProtoDeserialize<BossTarget.S_C_LotteryResult>(stream);
                for (int i = 0; i < awardItemList.Count; i++)
                {
                    awardItemList[i].SetSelectShow(false);
                }
                // Skip path: lights each result cell directly, ignoring indexes past the ring. It
                // moves the next animation's start to the last result and reports rewards without
                // ever setting isLotterying.
                if (jumpAnimFlag_go.activeSelf)
                {
                    for (int i = 0; i < lotteryResult.nPos.Count; i++)
                    {
                        int index = lotteryResult.nPos[i] - 1;
                        if (index < awardItemList.Count)
                        {
                            awardItemList[index].SetSelectShow(true);
                        }
                    }
                    if (lotteryResult.nPos.Count > 0)
                    {
                        lastLotteryResultIndex = lotteryResult.nPos[lotteryResult.nPos.Count - 1] - 1;
                    }
                    ShowAward();
                }
                else
                {
                    // Animated path: shows the highlight at its previous stopping cell, then
                    // DoAnim takes over.
                    for (int i = 0; i < awardItemList.Count; i++)
                    {
                        if (lastLotteryResultIndex == i)
                        {
                            awardItemList[i].SetSelectShow(true);
                        }
                        else
                        {
                            awardItemList[i].SetSelectShow(false);
                        }
                    }
                    StartCoroutine(DoAnim());
                }
            }
        }
        else if (jumpWindowId == 84)
        {
            // Passing the already-selected tab leaves isChange false, so only the selector and the
            // cost labels refresh.
            if (jumpToMsgId == 1 && lastSelectTagItem != null)
            {
                ClickTagItem(lastSelectTagItem);
            }
        }
    }

    private void ResetAwardSelectState()
    {
        for (int i = 0; i < awardItemList.Count; i++)
        {
            awardItemList[i].SetSelectShow(false);
        }
    }

    /// <summary>
    /// Switches the visible pool; param is the clicked tab widget. The click is refused with a tip
    /// during a draw. The grand prize and award ring are rebuilt only when a different tab is
    /// chosen, while the cost labels refresh every time.
    /// </summary>
    private void ClickTagItem(object param)
    {
        if (isLotterying)
        {
            Global.Alert(Global.GetTip("P&B_T_T_P&5"));
            return;
        }
        ResetAwardSelectState();

        bool isChange = true;
        BossTargetTreasureTagItemData item = (BossTargetTreasureTagItemData)param;
        if (lastSelectTagItem == item)
        {
            isChange = false;
        }
        if (lastSelectTagItem != null)
        {
            lastSelectTagItem.Select(false);
        }
        lastSelectTagItem = item;
        // Places the selector on the clicked tab in world space, then applies AFSetX with its
        // resulting local x.
        tagSelect_tf.transform.position = item.transform.position;
        tagSelect_tf.transform.AFSetX(tagSelect_tf.transform.localPosition.x);
        lastSelectTagItem.Select(true);

        BossTargetTreasureDB db = item.GetDB();
        if (db != null)
        {
            if (isChange)
            {
                //打开界面先加载大奖物品素材
                string[] bigAwardItems = db._bigAward.Split(';');
                // _bigAward is type;value. Type 1 loads a texture from the common texture path.
                // Type 2 shows a model whose instance id is the value, dressed in the main
                // character's job, gender, cloth, weapon and wing. Entries with fewer than two
                // fields change nothing.
                if (bigAwardItems.Length > 1)
                {
                    if (bigAwardItems[0].Equals("1"))
                    {
                        GameObjectExpand.AFHide(model_spr.gameObject); ;
                        GameObjectExpand.AFShow(bigAward_tex.gameObject);

                        UITextureParam param1 = new UITextureParam(bigAward_tex.gameObject);
                        param1.texture = bigAward_tex;
                        param1.texturePath = AssetsManager.data_CommonTexPath + bigAwardItems[1];
                        param1.isMakePixelPerfect = true;
                        UITextureManager.Instance.LoadTexture(param1);
                    }
                    else if (bigAwardItems[0].Equals("2"))
                    {
                        GameObjectExpand.AFShow(model_spr.gameObject);
                        GameObjectExpand.AFHide(bigAward_tex.gameObject); ;

                        if (ui3DModel != null)
                        {
                            PlayerSculptParam sculptParam = new PlayerSculptParam();
                            sculptParam.instanceID = StringExpand.AFToInt(bigAwardItems[1]);

                            sculptParam.job = Global.mInterClient.mMainCharacter.mJob;
                            sculptParam.gender = Global.mInterClient.mMainCharacter.mGender;
                            sculptParam.clothID = Global.mInterClient.mMainCharacter.mCloth;
                            sculptParam.lWeaponID = Global.mInterClient.mMainCharacter.mWeapon;
                            sculptParam.wingID = Global.mInterClient.mMainCharacter.mWing;
                            sculptParam.systemUId = 123601001;
                            sculptParam.centerSprite = model_spr;
                            ui3DModel.LoadOtherModel(sculptParam);
                        }
                    }
                }

                //奖池物品
                string[] pondItems = db._pond.Split('|');
                // Each '|'-separated pond entry is passed whole to InitData. Widgets are reused by
                // index, and only newly created ones get a position, so each index keeps its ring
                // slot.
                for (int i = 0; i < pondItems.Length; i++)
                {
                    if (i >= awardItemList.Count)
                    {
                        BossTargetTreasureAwardItemData ntAwardItemData = Global.AddWidget<BossTargetTreasureAwardItemData>(awardParent_tf, BossTargetTreasureAwardItem_pref);
                        awardItemList.Add(ntAwardItemData);
                        // Clockwise ring on a 5-by-4 grid: 0–4 run across the top, 5–7 down the
                        // right, 8–11 back along the bottom, and 12–13 up the left. For example, i
                        // = 9 gives x = (11 − 9) × 164 = 328 and y = −3 × 103 = −309.
                        if (i <= 4)
                        {
                            ntAwardItemData.transform.AFSetX(i * awardWidth);
                        }
                        else if (i <= 7)
                        {
                            ntAwardItemData.transform.AFSetXY(4 * awardWidth, -(i - 4) * awardHeight);
                        }
                        else if (i <= 11)
                        {
                            ntAwardItemData.transform.AFSetXY((11 - i) * awardWidth, -3 * awardHeight);
                        }
                        else
                        {
                            ntAwardItemData.transform.AFSetXY(0, -(14 - i) * awardHeight);
                        }
                    }
                    else
                    {
                        GameObjectExpand.AFShow(awardItemList[i].gameObject);
                    }
                    awardItemList[i].InitData(pondItems[i]);
                }
                for (int i = pondItems.Length; i < awardItemList.Count; i++)
                {
                    GameObjectExpand.AFHide(awardItemList[i].gameObject);
                }
            }

            SetConsumeNum();
        }
    }

    void Process_Item_Change(object param)
    {
        // Keeps the have/need counts current whenever bag items change.
        SetConsumeNum();
    }

    /// <summary>
    /// _consume holds '|'-separated entries of drawCount;itemId;needed. An entry of 1 feeds the
    /// single-draw button and 10 feeds the ten-draw button; other counts are ignored. Icons reload
    /// only when the texture's name differs from the icon id, so the name acts as a cache key.
    /// </summary>
    private void SetConsumeNum()
    {
        if (lastSelectTagItem != null)
        {
            string[] consumeItemsList = lastSelectTagItem.GetDB()._consume.Split('|');
            for (int i = 0; i < consumeItemsList.Length; i++)
            {
                string[] consumeItems = consumeItemsList[i].Split(';');
                if (consumeItems[0].Equals("1"))
                {
                    int itemId = StringExpand.AFToInt(consumeItems[1]);
                    itemdefDB itemdef = JsonDB.Get_itemdefDB(itemId);
                    if (itemdef != null)
                    {
                        if (!singleConsumeIcon_tex.name.Equals(itemdef._icon_id.ToString()))
                        {
                            singleConsumeIcon_tex.name = itemdef._icon_id.ToString();
                            UITextureParam param = new UITextureParam(singleConsumeIcon_tex.gameObject);
                            param.texture = singleConsumeIcon_tex;
                            param.texturePath = AssetsManager.data_GoodIconPath + itemdef._icon_id.ToString();
                            param.isMakePixelPerfect = true;
                            UITextureManager.Instance.LoadTexture(param);
                        }

                        int bagNum = InterItemDef.GetItemNumInBag(itemId);
                        // The count is coloured by whether the bag holds enough. For example, 3 in
                        // the bag against 10 needed shows 3 in the not-enough colour, then "/10"
                        // in 5F3506.
                        string color = ColorFormatHelper.GetEnoughColorHex(bagNum >= StringExpand.AFToInt(consumeItems[2]));
                        singleConsumeNum_lbl.text = StringHelper.BuildString(color, bagNum, "[-][5F3506]/", consumeItems[2]);
                    }
                }
                else if (consumeItems[0].Equals("10"))
                {
                    int itemId = StringExpand.AFToInt(consumeItems[1]);
                    itemdefDB itemdef = JsonDB.Get_itemdefDB(itemId);
                    if (itemdef != null)
                    {
                        if (!tenConsumeIcon_tex.name.Equals(itemdef._icon_id.ToString()))
                        {
                            tenConsumeIcon_tex.name = itemdef._icon_id.ToString();
                            UITextureParam param = new UITextureParam(tenConsumeIcon_tex.gameObject);
                            param.texture = tenConsumeIcon_tex;
                            param.texturePath = AssetsManager.data_GoodIconPath + itemdef._icon_id.ToString();
                            param.isMakePixelPerfect = true;
                            UITextureManager.Instance.LoadTexture(param);
                        }

                        int bagNum = InterItemDef.GetItemNumInBag(itemId);
                        string color = ColorFormatHelper.GetEnoughColorHex(bagNum >= StringExpand.AFToInt(consumeItems[2]));
                        tenConsumeNum_lbl.text = StringHelper.BuildString(color, bagNum, "[-][5F3506]/", consumeItems[2]);
                    }
                }
            }
        }
    }

    //----------------Btn Click----------------------------
    //关闭日志
    public void LogCloseClick()
    {
        // Only hides the log panel; the pooled rows stay for the next log reply.
        GameObjectExpand.AFHide(logPanel_go);
    }

    //日志
    public void LogClick()
    {
        // Sends BossTarget request 105 with an empty body. The log panel is opened only in
        // CommonLuaMsg's talk 5 branch, not here.
        Global.mInterClient.LuaMsg("BossTarget", 105, "");
    }

    //兑换
    public void ChangeClick()
    {
        UIManager.GetInstance().CloseAll("");
        // Closes open windows through UIManager before opening panel 102601.
        SystemOpenUtil.OpenPanel(102601);
    }

    //动画跳转
    public void JumpAnimClick()
    {
        // Toggles skip and saves it as 1 or 0 under the key CheckAnimJumpState reads; the next
        // result uses the new choice.
        jumpAnimFlag_go.SetActive(!jumpAnimFlag_go.activeSelf);
        PlayerPrefs.SetInt("BossTargetTreasurePanelData_JumpAnim", jumpAnimFlag_go.activeSelf ? 1 : 0);
    }

    //单抽
    public void SingleClick()
    {
        // No draw is requested without a selected tab or while a draw is still animating.
        if (lastSelectTagItem == null)
        {
            return;
        }
        if (isLotterying)
        {
            Global.Alert(Global.GetTip("P&B_T_T_P&5"));
            return;
        }
        ResetAwardSelectState();

        // The request carries the tab's DB _id as the pool type and 1 as the count, sent as
        // BossTarget message 104.
        BossTarget.C_S_Lottery req = new BossTarget.C_S_Lottery();
        req.nType = lastSelectTagItem.GetDB()._id;
        req.nCount = 1;
        Global.SendLuaMsg("BossTarget", 104, req);
    }

    //十连抽
    public void TenClick()
    {
        if (lastSelectTagItem == null)
        {
            return;
        }
        if (isLotterying)
        {
            Global.Alert(Global.GetTip("P&B_T_T_P&5"));
            return;
        }
        ResetAwardSelectState();

        BossTarget.C_S_Lottery req = new BossTarget.C_S_Lottery();
        // Same request as SingleClick, differing only in a count of 10.
        req.nType = lastSelectTagItem.GetDB()._id;
        req.nCount = 10;
        Global.SendLuaMsg("BossTarget", 104, req);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
