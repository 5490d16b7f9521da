/*
 * Drives the dungeon victory panel. Init unpacks a parameter dictionary (rewards, countdown,
 * optional stars and copy ids) and lights the stars. SetButtons then uses config tables to decide
 * whether a next challenge is allowed and stores the answer in canNext. Two coroutines follow:
 * CreateItem builds the reward items after a short delay, and MoveTimeDown counts down before
 * calling ChallengeNextButtonClick. That handler either starts the next copy or falls back to
 * Close, which leaves through FuBenWinLogic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LogicLibrary;
using static InterClient;
using System.Runtime.CompilerServices;
using AllaNor;
using GarteRel;
using static GarteRel.StaticData;
using XLua;

[Hotfix]
public class FuBenWinData : CustomBehavior
{
    public Transform effectParent_tf;

    public UILabel numTip_lbl;
    public UILabel challengeNext_lbl;
    public UILabel allTip_lbl;

    public UIGrid buttonGrid_grid;
    public UIButton leaveButton_btn;
    public UILabel leave_lbl;
    public UIButton challengeNextButton_btn;
    public UILabel levelTip_lbl;

    public GameObject mContent;
    public UILabel mMoveTime;
    public UIScrollView mItemList;
    public UIGrid mItemParent;

    //星级
    public GameObject starParent;
    public UISprite[] mStars;
    public UISprite[] mStarEffectParents;

    /// <summary>
    /// Number of valid reward pairs found by the last CreateItem run.
    /// </summary>
    private int mItemCount;

    private ExperiencePanelLogic logic;
    private int typeId;
    private int configId;
    private int nParam1;
    /// <summary>
    /// Tells an absent nParam1 apart from a zero value, because the self-boss check only blocks
    /// when the key was supplied.
    /// </summary>
    private bool haveNParam1;
    /// <summary>
    /// Written only by SetButtons and false by default; while false, the next-challenge click ends
    /// in Close.
    /// </summary>
    private bool canNext;

    private const string allClearTip = "TIP_COPY_SUCCESS_CLEARALL";

    private List<GameObject> aniGoList = new List<GameObject>();

    /// <summary>
    /// Name used to close only this panel through UIManager when moving to the next storyline copy.
    /// </summary>
    public const string panelName = "fubenwin";

    public void LeaveButtonClick()
    {
        Close();
    }

    /// <summary>
    /// Tries the generic next-copy path first, then the special case for type 353. Every path that
    /// does not return ends in Close: canNext false, a missing table row, or no next id.
    /// </summary>
    public void ChallengeNextButtonClick()
    {
        if (canNext)
        {
            if(logic.SuccessNeedNext(typeId))
            {
                ModelManager.Instance.Get<FuBenWinLogic>().ChallengeNext(typeId,configId);
                return;
            }
            else if(typeId == 353)
            {
                // A missing row only logs an error and then falls through to Close.
                checkpoints_copyDB db = JsonDB.Get_checkpoints_copyDB(configId);
                if (db != null)
                {
                    //当前闯关副本表，可以进入的副本type是353
                    if (db._next_id > 0)
                    {
                        // Requests the next copy and closes this panel by name instead of going
                        // through Leave.
                        StorylineProxy.RequestChallenge(db._next_id);
                        UIManager.GetInstance().Close(panelName);
                        return;
                    }
                }
                else
                {
                    LoggerHelper.Error("checkpoints_copyDB不存在Key  :   " + configId);
                }
            }

        }

        Close();
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    void Awake()
    {
        // Hides the count tip until SetButtons decides whether to show it.
        Reset();
        MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "fbsuccess");

        // Moves the panel to the foreground layer after a 0.05 s unscaled wait rather than in
        // Awake itself.
        StartCoroutine(SetLayer());

        // After each regrid, more than ten rewards anchor the list at the top so it scrolls from
        // the first item; for example, 12 items use Top and 8 items are centred.
        mItemParent.onReposition = delegate
        {
            mItemList.contentPivot = mItemParent.GetChildList().Count > 10 ? UIWidget.Pivot.Top : UIWidget.Pivot.Center;
            mItemList.ResetPosition();
        };
    }
    void OnDestroy()
    {

    }

    void Reset()
    {
        GameObjectExpand.AFHide(numTip_lbl.gameObject);
    }

    IEnumerator SetLayer()
    {
        yield return new WaitForSecondsRealtime(0.05f);
        UIManager.GetInstance().ChangeSpecificLayer(this.gameObject, UIManager.UILayerType.Foreground);
    }


    public override void Init(object param)
    {
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }
        MsgDispatch.SendMsg("hook", false);

        // These casts throw if "rewards", "coinnum", "time" or "result" is missing or of another
        // type.
        Dictionary<string, System.Object> dicParam = (Dictionary<string, System.Object>)param;
        List<int> itemList = (List<int>)dicParam["rewards"];
        int coinnum = (int)dicParam["coinnum"];
        int time = (int)dicParam["time"];
        string result = (string)dicParam["result"];
        if (dicParam.ContainsKey("star")) 
        {
            int star = (int)dicParam["star"];

            GameObjectExpand.AFShow(starParent);
            // Stars below the count are lit. With star = 2 and three stars, indices 0 and 1 get
            // the lit sprite and effect, and index 2 gets the dark one. The effect loads only when
            // its parent has no child; otherwise the existing one goes through AFHideShow.
            for (int i = 0; i < mStars.Length; i++)
            {
                if (i < star)
                {
                    mStars[i].spriteName = "img_hsexx";
                    if (mStarEffectParents[i].transform.childCount == 0)
                    {
                        Global.LoadEffect("jiesuanshenglixingji_effect", mStarEffectParents[i]);
                    }
                    else
                    {
                        GameObjectExpand.AFHideShow(mStarEffectParents[i].gameObject);
                    }
                }
                else
                {
                    mStars[i].spriteName = "img_heisexx1";
                }
            }
        }
        else
        {
            GameObjectExpand.AFHide(starParent);
        }
        // A missing key leaves the previous value, which is zero the first time Init runs.
        if (dicParam.ContainsKey("nCopyTypeID"))
        {
            typeId = (int)dicParam["nCopyTypeID"];
        }
        if (dicParam.ContainsKey("nCopyID"))
        {
            configId = (int)dicParam["nCopyID"];
        }
        if (dicParam.ContainsKey("nParam1"))
        {
            nParam1 = (int)dicParam["nParam1"];
            haveNParam1 = true;
        }
        allTip_lbl.text = Global.GetTip(allClearTip);
        // SetButtons must run after the id reads above, because it branches on typeId, configId
        // and nParam1.
        SetButtons();
        SetMoveDownTimeLabel(time);
        LoadEffect();

        // If time is zero or less, the countdown loop is skipped and the click runs synchronously
        // inside Init, before CreateItem has started.
        StartCoroutine(MoveTimeDown(time));

        StartCoroutine(CreateItem(itemList));
    }

    void LoadEffect()
    {
        UIEffectParam uiEffectParam = new UIEffectParam();
        uiEffectParam.effectName = "jiesuanshengli_effect";
        uiEffectParam.uiCenterSprite = effectParent_tf.GetComponent<UISprite>();
        uiEffectParam.parentTf = effectParent_tf;
        // The loaded effect object is passed to AFHideShow as soon as loading finishes.
        uiEffectParam.loadDoneAction = (go) =>
        {
            GameObjectExpand.AFHideShow(go);
        };
        UIEffectManager.Instance.LoadUIEffect(uiEffectParam, SourceLoderType.EFECT);
    }

    void SetButtons()
    {
        // Normal experience copies read copy_common_config. A positive success_next_id allows a
        // next attempt, limited by level and, for self-chosen bosses, by the remaining count. The
        // last layer of a multi-layer copy shows the all-clear tip, and any other case hides the
        // next button.
        if (logic.CheckIsNormalExperience(typeId))
        {
            copy_common_configDB db = JsonDB.Get_copy_common_configDB(configId);
            if (db != null)
            {
                if (db._success_next_id > 0)
                {
                    GameObjectExpand.AFHide(allTip_lbl.gameObject);

                    // For example, a required level of 50 against a character level of 45 greys
                    // the button and leaves canNext false.
                    int level = ModelManager.Instance.Get<FuBenWinLogic>().CheckNextNeedLevel(typeId, configId);
                    if (level > Global.mInterClient.mMainCharacter.mLevel)
                    {
                        GameObjectExpand.AFShow(levelTip_lbl.gameObject);
                        levelTip_lbl.text = Global.GetTip("COPY_BUTTON_NEXT_LEVEL_NOT_ENOUGH",Global.GetTotalLevelString(level,true,false,false));
                        Global.SetGreyRecursively(challengeNextButton_btn.gameObject,true);
                        canNext = false;
                    }
                    else
                    {
                        GameObjectExpand.AFHide(levelTip_lbl.gameObject);

                        //自选怪兽需要契约次数
                        if(logic.CheckIsSelfBoss(typeId) && haveNParam1 && nParam1 <= 0)
                        {
                            GameObjectExpand.AFShow(numTip_lbl.gameObject);
                            numTip_lbl.text = Global.GetTip("COPY_BUTTON_NEXT_NUM_NOT_ENOUGH");
                            Global.SetGreyRecursively(challengeNextButton_btn.gameObject, true);
                            canNext = false;
                        }
                        else
                        {
                            Global.SetGreyRecursively(challengeNextButton_btn.gameObject, false);
                            canNext = true;
                        }
                    }
                }
                else if (db._max_layer == db._layer && db._max_layer > 1)
                {
                    GameObjectExpand.AFHide(challengeNextButton_btn.gameObject);
                    GameObjectExpand.AFShow(allTip_lbl.gameObject);

                    canNext = false;
                }
                else
                {
                    GameObjectExpand.AFHide(challengeNextButton_btn.gameObject);
                    GameObjectExpand.AFHide (allTip_lbl.gameObject);

                    canNext = false;
                }
            }
            else
            {
                LoggerHelper.Error("新副本表缺少id：" + configId);
            }
        }
        else
        {
            // Outside normal copies, a next challenge is possible only for type 353 with configId
            // at or above the threshold read from global config; int.Parse throws if that value is
            // not numeric.
            if (typeId == 353 && int.Parse(Global.GetGlobalConfig("CAN_CHALLENGE_PET_FUBENID")) <= configId)//副本中剧情副本 冒险 特殊处理
            {
                checkpoints_copyDB db = JsonDB.Get_checkpoints_copyDB(configId);
                if(db != null)
                {
                    //是否还有下个副本
                    if (db._next_id > 0 && db._section<8)
                    {
                        GameObjectExpand.AFHide(allTip_lbl.gameObject);

                        //下一个副本等级限制
                        string[] strs = JsonDB.Get_checkpoints_copyDB(db._next_id)._limit.Split(';');
                        int slotId = int.Parse(strs[0]);
                        int number = int.Parse(strs[1]);
                        int level = int.Parse(strs[2]);
                        if (level > Global.mInterClient.mMainCharacter.mLevel)
                        {
                            GameObjectExpand.AFShow(levelTip_lbl.gameObject);
                            levelTip_lbl.text = Global.GetTip("COPY_BUTTON_NEXT_LEVEL_NOT_ENOUGH", Global.GetTotalLevelString(level, true, false, false));
                            Global.SetGreyRecursively(challengeNextButton_btn.gameObject, true);
                            canNext = false;
                        }
                        else
                        {
                            Global.SetGreyRecursively(challengeNextButton_btn.gameObject, false);
                            canNext = true;
                        }
                    }                    
                    else
                    {
                        GameObjectExpand.AFHide(challengeNextButton_btn.gameObject);
                        GameObjectExpand.AFHide(allTip_lbl.gameObject);

                        canNext = false;
                    }

                }
                else
                {
                    LoggerHelper.Error("闯关副本表缺少id：" + configId);
                }
            }
            else
            {
                GameObjectExpand.AFHide(challengeNextButton_btn.gameObject);
                GameObjectExpand.AFHide(allTip_lbl.gameObject);

                canNext = false;
            }

            // Leaving the storyline is allowed exactly when no next challenge is offered, and this
            // is set only for non-normal copies.
            StorylineManager.CanOpenLeaveStoryline = !canNext;
        }
        // Asks the button grid to lay out again, since button visibility may have changed above.
        buttonGrid_grid.repositionNow = true;
    }

    void SetMoveDownTimeLabel(int MoveDownTime)
    {
        if (challengeNextButton_btn.gameObject.activeSelf)
        {
        }
    }

    public void Close()
    {
        // Leaving is handled by FuBenWinLogic instead of the panel closing itself.
        ModelManager.Instance.Get<FuBenWinLogic>().Leave();
    }

    /// <summary>
    /// 创建获得的物品面板
    /// </summary>
    /// <param name="dataList"></param>
    /// <returns></returns>
    IEnumerator CreateItem(List<int> dataList)
    {
        yield return new WaitForSecondsRealtime(0.3f);

        // If dataList is null or has fewer than two entries, the list stays empty and mItemCount
        // keeps its old value.
        List<CommonAwardInfo> awardInfoList = new List<CommonAwardInfo>();
        if (dataList != null)
        {
            if (dataList.Count > 1)
            {
                // The list holds flat pairs of type id and count. For example, [1001, 5, 0, 3,
                // 2002, 1] yields two awards, because the pair with a zero id is dropped.
                for (int i = 0; i < dataList.Count; i += 2)
                {
                    if (dataList[i] > 0 && dataList[i + 1] > 0)
                    {
                        CommonAwardInfo awardInfo = new CommonAwardInfo();
                        awardInfo.typeId = dataList[i];
                        awardInfo.num = dataList[i + 1];
                        awardInfoList.Add(awardInfo);
                    }
                }
                mItemCount = awardInfoList.Count;
                logic.SetAwardItemList(mItemParent, awardInfoList);
            }
        }

        // Shakes each child present under the grid once the build is done.
        foreach (Transform child in mItemParent.transform)
        {
            GameObject item = child.gameObject;
            Global.DoShake(item);
        }
    }

    /// <summary>
    /// 悬停倒计时并进入/
    /// 目前版本决策:完全不用窗口打开时的时间计,即直接和loading同步,若后续需要加动画播放等自行组合opentime与movedowntime
    /// </summary>
    /// <param name="MoveDownTime"></param>
    /// <returns></returns>
    IEnumerator MoveTimeDown(int MoveDownTime)
    {
        // Counts whole seconds on scaled time, unlike the realtime waits elsewhere. A time of 3
        // shows 3, 2, 1 over three seconds and then clicks the next-challenge button.
        for (; MoveDownTime > 0; MoveDownTime--)
        {
            mMoveTime.text = Global.GetTip("U_L_P_D_11774", MoveDownTime);
            yield return new WaitForSeconds(1);
        }
        ChallengeNextButtonClick();
    }

}
