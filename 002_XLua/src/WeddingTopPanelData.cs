/*
 * Drives a wedding-party top panel: a mood (atmosphere) progress bar with three reward boxes, the
 * ceremony stage descriptions and countdowns, a drink cooldown, and a timeline cutscene that plays
 * when the ceremony enters stage 2. Server state arrives through SetStatusData and through the
 * "S_C_LeftRankPanelRefresh" message, which Awake subscribes to OnRefreshDrink and OnDestroy
 * removes. SetStatusData compares the incoming nActState with the stored currentStageType, so the
 * stage notices and the cutscene start only when the stage changes. The cutscene path is
 * StartWeddingCoroutine, then WaitForPlayRoutine, which loads the story prefab and its actors
 * asynchronously while needLoadNum counts pending loads, then PlayStoryInternal, and finally
 * StopPlay, which Invoke calls after the timeline's duration. Every method first checks a static
 * XLua hotfix delegate and, when one is set, hands the call to it and returns.
 */
using ProtoBuf;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.Playables;
using WeddingParty;
using AllaNor;

/// <summary>
/// None of the public UI fields below is assigned in this class, so they must be set before Awake
/// runs, because Awake calls Reset, which dereferences them.
/// </summary>
public class WeddingTopPanelData : MonoBehaviour
{
    /// <summary>
    /// Its fillAmount is set to nMood / _wedding_mood_sum on each SetStatusData call.
    /// </summary>
    public UISprite progress_spr;
    /// <summary>
    /// The three box objects are placed along the bar at x = progressTotalX * threshold /
    /// _wedding_mood_sum, and only on the first SetStatusData call.
    /// </summary>
    public GameObject box1_go;
    public GameObject box2_go;
    public GameObject box3_go;
    /// <summary>
    /// GetStageGo returns these for stage values 1 to 4, and the description popup is placed 150
    /// units to the left of the chosen one.
    /// </summary>
    public GameObject stage1_go;
    public GameObject stage2_go;
    public GameObject stage3_go;
    public GameObject stage4_go;
    public GameObject descMask_go;
    public GameObject rewardMask_go;
    /// <summary>
    /// Shows the remaining drink cooldown as a fraction of drinkTotalCD, and is 0 when no cooldown
    /// is running.
    /// </summary>
    public UISprite cdTime_spr;
    public UILabel btn1_lbl;
    public UILabel btn2_lbl;
    public UILabel btn3_lbl;
    public GameObject minIcon_go;
    public GameObject secIcon_go;
    public UITable noticeContent_tb;
    public GameObject notice_go;
    public UILabel minNum_lbl;
    public UILabel secNum_lbl;
    public UISprite stage_spr;
    public GameObject select_go;
    public GameObject rewards_go;
    public UILabel rewardTitle_lbl;
    public UIGrid rewardItem_grid;
    public GameObject description_go;
    public UILabel descCountdown_lbl;
    public UILabel descTitle_lbl;
    public UILabel descContent_lbl;
    public UILabel moodNum_lbl;
    public UISlider progressSlider_sd;
    /// <summary>
    /// Shown by CheckBoxStatus once mood reaches each threshold, and hidden only by Reset.
    /// </summary>
    public GameObject boxSelect1_go;
    public GameObject boxSelect2_go;
    public GameObject boxSelect3_go;

    /// <summary>
    /// The last non-null top info received. CheckBoxStatus, ShowRewardData and ShowDescriptionData
    /// read it, so they expect SetStatusData to have run first.
    /// </summary>
    private S_C_TopInfo S_C_TopInfo;

    /// <summary>
    /// Remaining seconds of the current stage. SetStatusData overwrites it from nCountDown, and
    /// StageCountdownRoutine decrements it once per real second.
    /// </summary>
    private int stageTime;
    private Coroutine stageCoroutine;

    /// <summary>
    /// Seconds left on the stage-1 notice countdown, which is seeded from nCountDown on entry into
    /// stage 1.
    /// </summary>
    private int stage2Time;
    private Coroutine stage2Coroutine;
    /// <summary>
    /// Seconds left on the post-cutscene notice, which is always seeded with 5.
    /// </summary>
    private int stage3Time;
    private Coroutine stage3Coroutine;

    /// <summary>
    /// Pool of reward item views reused between box clicks. It grows to the largest reward count
    /// shown and never shrinks, and any surplus views are hidden.
    /// </summary>
    private List<PubItemView> pubItemList = new List<PubItemView>();

    /// <summary>
    /// The stage from the previous SetStatusData call, used to detect transitions. It starts at the
    /// enum default, so the first call with state 1 or 2 counts as a transition.
    /// </summary>
    private StageType currentStageType;
    /// <summary>
    /// Bar length in local units used to place the boxes. For example, with a threshold of 50 and a
    /// sum of 200, the box goes to x = 304 * 0.25 = 76.
    /// </summary>
    private float progressTotalX = 304;

    /// <summary>
    /// Limits the box labels and positions to being set once, from the wedding type of the first
    /// info received.
    /// </summary>
    private bool isInit;

    /// <summary>
    /// Taken from the first positive nPlantGap only, and used as the denominator of the cooldown
    /// fill.
    /// </summary>
    private int drinkTotalCD = 0;//复饮的总cd
    private Coroutine countTimeCoroutine2;
    /// <summary>
    /// True while TimeCountdown2Routine runs. It blocks DrinkClick, and curCD holds the remaining
    /// seconds for the alert.
    /// </summary>
    private bool isDrinking;
    private float curCD;

    /// <summary>
    /// The last left-rank message. DrinkClick uses its 1-based nWeddingType to pick the collect
    /// item.
    /// </summary>
    private WeddingParty.S_C_LeftRankPanel S_C_LeftRankPanel;
    /// <summary>
    /// Set after PlayStoryInternal starts the timeline and cleared in StopPlayWedding. It gates
    /// both methods so that a play and a teardown happen at most once each.
    /// </summary>
    private bool isPlaying = false;
    private Coroutine WeddingCoroutine;
    /// <summary>
    /// Pending asset loads. It is set to 1 before the prefab request, replaced by the actor count
    /// when the prefab arrives, and decremented per loaded actor. Playback waits until it reaches
    /// 0.
    /// </summary>
    private int needLoadNum;

    //缓存Wedding剧情相关
    private GameObject cacheStoryObj;
    /// <summary>
    /// Maps each actor's trackName to its instantiated GameObject, for binding to timeline outputs.
    /// A duplicate trackName keeps the last loaded actor.
    /// </summary>
    private Dictionary<string, GameObject> storyBindingDict;
    private PlayableDirector cacheStory;
    /// <summary>
    /// Static, so it is shared by every instance of the panel. StopPlay calls it with callBackParam
    /// after the cutscene ends.
    /// </summary>
    private static Action<object> onPlayWeddingDone;
    private object callBackParam;

    /// <summary>
    /// The constructor calls the hotfix delegate when one is set, but unlike the methods below it
    /// does not skip the rest of construction.
    /// </summary>
    public WeddingTopPanelData()
    {
        if (_c__Hotfix0_ctor != null)
        {
            _c__Hotfix0_ctor(this);
        }
    }

    // 隐藏描述
    public void DescMaskClick()
    {
        // A non-null hotfix delegate replaces the whole method body. This check-and-return opens
        // every method below.
        if (__Hotfix0_DescMaskClick != null)
        {
            __Hotfix0_DescMaskClick(this);
            return;
        }

        GameObjectExpand.AFHide(description_go);
    }

    // 隐藏宝箱奖励
    public void RewardMaskClick()
    {
        if (__Hotfix0_RewardMaskClick != null)
        {
            __Hotfix0_RewardMaskClick(this);
            return;
        }

        GameObjectExpand.AFHide(rewards_go);
    }

    // 宝箱1点击
    public void Box1Click()
    {
        if (__Hotfix0_Box1Click != null)
        {
            __Hotfix0_Box1Click(this);
            return;
        }

        // Box indices are 0-based, matching the order of _client_wedding_mood_award.
        ShowRewardData(0);
    }

    // 宝箱2点击
    public void Box2Click()
    {
        if (__Hotfix0_Box2Click != null)
        {
            __Hotfix0_Box2Click(this);
            return;
        }

        ShowRewardData(1);
    }

    // 宝箱3点击
    public void Box3Click()
    {
        if (__Hotfix0_Box3Click != null)
        {
            __Hotfix0_Box3Click(this);
            return;
        }

        ShowRewardData(2);
    }

    // 敬酒
    public void DrinkClick()
    {
        if (__Hotfix0_DrinkClick != null)
        {
            __Hotfix0_DrinkClick(this);
            return;
        }

        // While the cooldown runs, an alert shows the remaining seconds to one decimal place
        // instead of travelling.
        if (!isDrinking)
        {
            // The collect items and positions always come from wedding party config row 1.
            wedding_partyDB wedding_partyDB = JsonDB.Get_wedding_partyDB(1);
            if (wedding_partyDB != null)
            {
                if (S_C_LeftRankPanel != null)
                {
                    // nWeddingType is 1-based here, so wedding type 1 reads element 0 of
                    // _collect_item_id.
                    mondefDB item = JsonDB.Get_mondefDB(wedding_partyDB._collect_item_id[S_C_LeftRankPanel.nWeddingType - 1].AFToInt());
                    if (item != null)
                    {
                        // _collect_item_pos is a '|'-separated list of entries whose ';'-separated
                        // fields 1 and 2 are read as floats. The integer Random.Range excludes its
                        // upper bound, so any entry can be picked.
                        string[] parms = wedding_partyDB._collect_item_pos.Split('|');
                        int index = UnityEngine.Random.Range(0, parms.Length);

                        string[] pos = parms[index].Split(';');
                        // Builds a local goto link from the scene id, the chosen coordinates and
                        // the item id, and hands it to the link parser to act on.
                        string link = StringHelper.BuildString("event:local_goto_", wedding_partyDB._scene_id, "_", pos[1].AFToFloat(), "_", pos[2].AFToFloat(), "_", item._id, "_103");
                        XmlDataParse.mInstance.ParseLinkText(link, "", false);
                    }
                }
                else
                {
                    print("S_C_LeftRankPanel.nWeddingType - 1空了");
                }
            }
        }
        else
        {
            Global.Alert(Global.GetTip("TIP_WEDDING_DRINK_TIME", curCD.ToString("f1")));
        }
    }

    // 送花
    public void FlowerClick()
    {
        if (__Hotfix0_FlowerClick != null)
        {
            __Hotfix0_FlowerClick(this);
            return;
        }

        SystemOpenUtil.OpenPanel(1204);
    }

    // 红包
    public void RedPacketClick()
    {
        if (__Hotfix0_RedPacketClick != null)
        {
            __Hotfix0_RedPacketClick(this);
            return;
        }

        // Opens the red packet panel with the fixed config row 3030 and a MianJin value of 0.
        player_red_packetDB redPacketDB = JsonDB.Get_player_red_packetDB(3030);
        Dictionary<string, object> param = new Dictionary<string, object>();
        param.Add("MianJin", 0);
        param.Add("Data", redPacketDB);
        UIManager.GetInstance().Open("sendredpacketpanel", param);
    }

    /// <summary>
    /// Returns the hotfix enumerator when one is installed, otherwise the real routine. The same
    /// wrapper pattern is used for every coroutine below.
    /// </summary>
    IEnumerator TimeCountdown2(int time)
    {
        if (__Hotfix0_TimeCountdown2 != null)
        {
            return __Hotfix0_TimeCountdown2(this, time);
        }

        return TimeCountdown2Routine(time);
    }

    /// <summary>
    /// Counts down in real time. For example, with a total of 10 and 4 seconds left, the fill is
    /// 0.4. Each step waits about one frame's deltaTime and then subtracts deltaTime. On exit it
    /// clears the fill, the flag and curCD.
    /// </summary>
    IEnumerator TimeCountdown2Routine(int time)
    {
        isDrinking = true;
        float cdTotalTime = time;
        while (cdTotalTime > 0)
        {
            cdTime_spr.fillAmount = cdTotalTime / drinkTotalCD;
            curCD = cdTotalTime;
            yield return new WaitForSecondsRealtime(Time.deltaTime);
            cdTotalTime -= Time.deltaTime;
        }
        cdTime_spr.fillAmount = 0;
        isDrinking = false;
        curCD = 0;
    }

    /// <summary>
    /// Refreshes with a zero or negative nPlantGap only store the message and leave any running
    /// cooldown alone.
    /// </summary>
    private void OnRefreshDrink(object param)
    {
        if (__Hotfix0_OnRefreshDrink != null)
        {
            __Hotfix0_OnRefreshDrink(this, param);
            return;
        }

        S_C_LeftRankPanel = (WeddingParty.S_C_LeftRankPanel)param;//床伴敬酒倒计时秒数
        if (S_C_LeftRankPanel.nPlantGap > 0)
        {
            // Only the first positive gap sets the total, so later, shorter gaps start the fill
            // below 1.
            if (drinkTotalCD == 0)
            {
                drinkTotalCD = S_C_LeftRankPanel.nPlantGap;
            }

            // Stops any running cooldown first, so only one coroutine ever writes the sprite and
            // the flags.
            if (countTimeCoroutine2 != null)
            {
                StopCoroutine(countTimeCoroutine2);
                countTimeCoroutine2 = null;
            }
            countTimeCoroutine2 = StartCoroutine(TimeCountdown2(S_C_LeftRankPanel.nPlantGap));
        }
    }

    // 典礼开始点击
    public void Stage1Click()
    {
        if (__Hotfix0_Stage1Click != null)
        {
            __Hotfix0_Stage1Click(this);
            return;
        }

        ShowDescriptionData(StageType.Stage1);
    }

    // 敬茶开始点击
    public void Stage2Click()
    {
        if (__Hotfix0_Stage2Click != null)
        {
            __Hotfix0_Stage2Click(this);
            return;
        }

        ShowDescriptionData(StageType.Stage2);
    }

    // 敬茶结束点击
    public void Stage3Click()
    {
        if (__Hotfix0_Stage3Click != null)
        {
            __Hotfix0_Stage3Click(this);
            return;
        }

        ShowDescriptionData(StageType.Stage3);
    }

    // 盛宴开始点击
    public void Stage4Click()
    {
        if (__Hotfix0_Stage4Click != null)
        {
            __Hotfix0_Stage4Click(this);
            return;
        }

        ShowDescriptionData(StageType.Stage4);
    }

    // 音乐开启/关闭
    public void PlaySound()
    {
        if (__Hotfix0_PlaySound != null)
        {
            __Hotfix0_PlaySound(this);
            return;
        }

        Global.OpenCloseSound();
    }

    void Awake()
    {
        if (__Hotfix0_Awake != null)
        {
            __Hotfix0_Awake(this);
            return;
        }

        // Reset runs before subscribing, so the UI is cleared before any refresh message can
        // arrive.
        Reset();
        MsgDispatch.AddListener("S_C_LeftRankPanelRefresh", OnRefreshDrink);
    }

    void OnDestroy()
    {
        if (__Hotfix0_OnDestroy != null)
        {
            __Hotfix0_OnDestroy(this);
            return;
        }

        // Tears down a cutscene still playing when the panel is destroyed, restoring the cameras
        // and the map music. The done-callback is not called on this path.
        StopPlayWedding();
        MsgDispatch.RemoveListener("S_C_LeftRankPanelRefresh", OnRefreshDrink);
    }

    // 重置
    void Reset()
    {
        if (__Hotfix0_Reset != null)
        {
            __Hotfix0_Reset(this);
            return;
        }

        cdTime_spr.fillAmount = 0;
        GameObjectExpand.AFHide(notice_go);
        GameObjectExpand.AFHide(minIcon_go);
        minNum_lbl.text = "";
        GameObjectExpand.AFHide(secIcon_go);
        secNum_lbl.text = "";
        GameObjectExpand.AFHide(select_go);
        descTitle_lbl.text = "";
        descContent_lbl.text = "";
        descCountdown_lbl.text = "";
        rewardTitle_lbl.text = "";
        moodNum_lbl.text = "";
        progressSlider_sd.value = 0;
        GameObjectExpand.AFHide(description_go);
        GameObjectExpand.AFHide(rewards_go);
        GameObjectExpand.AFHide(boxSelect1_go);
        GameObjectExpand.AFHide(boxSelect2_go);
        GameObjectExpand.AFHide(boxSelect3_go);
    }

    /// <summary>
    /// Ignores every movie name except "movie2". Otherwise it does the same work as
    /// PlayWeddingCallBack: a 5-second notice followed by the flower effect.
    /// </summary>
    void PLAY_MOVIE_OVER(object param)
    {
        if (__Hotfix0_PLAY_MOVIE_OVER != null)
        {
            __Hotfix0_PLAY_MOVIE_OVER(this, param);
            return;
        }

        string name = (string)param;
        if (!name.Equals("movie2"))
        {
            return;
        }

        if (stage3Coroutine != null)
        {
            StopCoroutine(stage3Coroutine);
            stage3Coroutine = null;
        }
        stage3Time = 5;
        GameObjectExpand.AFShow(notice_go);
        stage3Coroutine = StartCoroutine(Stage3Countdown());

        //接收花朵动画通知
        int effectTime = 20;
        global_configDB wdDB3 = JsonDB.Get_global_configDB("FLOWER_EFFECT_DURATION");
        if (wdDB3 != null)
        {
            effectTime = wdDB3._var.AFToInt();
        }
        Global.ShowUIEffectPanel("flower_999_effect", effectTime, 0, 0);
    }


    /// <summary>
    /// Applies one server top-info update. A null argument is ignored and keeps the previous state.
    /// </summary>
    public void SetStatusData(S_C_TopInfo S_C_TopInfo)
    {
        if (__Hotfix0_SetStatusData != null)
        {
            __Hotfix0_SetStatusData(this, S_C_TopInfo);
            return;
        }

        if (S_C_TopInfo == null)
        {
            return;
        }

        this.S_C_TopInfo = S_C_TopInfo;

        // Overwriting stageTime also re-syncs an open description countdown, because
        // StageCountdownRoutine reads this field every tick.
        stageTime = S_C_TopInfo.nCountDown;//典礼倒计时
        GetStageGo(S_C_TopInfo.nActState);

        moodNum_lbl.text = "" + S_C_TopInfo.nMood;

        wedding_bookDB wedding_bookDB = JsonDB.Get_wedding_bookDB(S_C_TopInfo.nWeddingType);
        if (wedding_bookDB != null)
        {
            // Labels and box positions are computed once, so a later change of wedding type does
            // not move them.
            if (!isInit)//只初始化一次
            {
                isInit = true;

                // At least three mood awards are needed. With fewer, the boxes keep their default
                // labels and positions.
                if (wedding_bookDB._client_wedding_mood_award.Length >= 3)
                {
                    btn1_lbl.text = wedding_bookDB._client_wedding_mood_award[0]._key + "";
                    btn2_lbl.text = wedding_bookDB._client_wedding_mood_award[1]._key + "";
                    btn3_lbl.text = wedding_bookDB._client_wedding_mood_award[2]._key + "";

                    box1_go.transform.AFSetX(progressTotalX * ((float)wedding_bookDB._client_wedding_mood_award[0]._key / wedding_bookDB._wedding_mood_sum));
                    box2_go.transform.AFSetX(progressTotalX * ((float)wedding_bookDB._client_wedding_mood_award[1]._key / wedding_bookDB._wedding_mood_sum));
                    box3_go.transform.AFSetX(progressTotalX * ((float)wedding_bookDB._client_wedding_mood_award[2]._key / wedding_bookDB._wedding_mood_sum));
                }
                else
                {
                    LoggerHelper.Debug("WeddingTopPanelData.SetStatusData，气氛值宝箱奖励配置少于3个");
                }
            }

            // The fill is not clamped here. For example, mood 150 with a sum of 300 gives 0.5.
            progress_spr.fillAmount = S_C_TopInfo.nMood / (float)wedding_bookDB._wedding_mood_sum;
            CheckBoxStatus(wedding_bookDB);
        }

        // Entering stage 1 from any other stored stage restarts the notice countdown with the
        // server's remaining seconds.
        if (currentStageType != StageType.Stage1 && S_C_TopInfo.nActState == (int)StageType.Stage1)
        {
            if (stage2Coroutine != null)
            {
                StopCoroutine(stage2Coroutine);
                stage2Coroutine = null;
            }
            stage2Time = S_C_TopInfo.nCountDown;
            GameObjectExpand.AFShow(notice_go);
            stage2Coroutine = StartCoroutine(Stage2Countdown());
        }

        // Entering stage 2 starts the cutscene, and PlayWeddingCallBack runs after it ends to show
        // the next notice and the flower effect.
        if (currentStageType != StageType.Stage2 && S_C_TopInfo.nActState == (int)StageType.Stage2)
        {
            StartWeddingCoroutine(PlayWeddingCallBack);
        }

        // Stored last, so the transition checks above compare against the previous update.
        currentStageType = (StageType)S_C_TopInfo.nActState;
    }

    /// <summary>
    /// Runs through StopPlay once the timeline's duration has elapsed. It restarts the 5-second
    /// notice and shows the flower effect.
    /// </summary>
    void PlayWeddingCallBack(object param)
    {
        if (__Hotfix0_PlayWeddingCallBack != null)
        {
            __Hotfix0_PlayWeddingCallBack(this, param);
            return;
        }

        if (stage3Coroutine != null)
        {
            StopCoroutine(stage3Coroutine);
            stage3Coroutine = null;
        }
        stage3Time = 5;
        GameObjectExpand.AFShow(notice_go);
        stage3Coroutine = StartCoroutine(Stage3Countdown());

        //接收花朵动画通知
        int effectTime = 20;
        global_configDB wdDB3 = JsonDB.Get_global_configDB("FLOWER_EFFECT_DURATION");
        if (wdDB3 != null)
        {
            effectTime = wdDB3._var.AFToInt();
        }
        Global.ShowUIEffectPanel("flower_999_effect", effectTime, 0, 0);
    }

    /// <summary>
    /// The callback is stored in a static field. param is replaced only when the callback differs
    /// from the stored one, so repeating the same callback keeps the old param.
    /// </summary>
    public void StartWeddingCoroutine(Action<object> callback = null, object param = null)
    {
        if (__Hotfix0_StartWeddingCoroutine != null)
        {
            __Hotfix0_StartWeddingCoroutine(this, callback, param);
            return;
        }

        if (callback != onPlayWeddingDone)
        {
            onPlayWeddingDone = callback;

            if (callBackParam != param)
            {
                callBackParam = param;
            }
        }

        // Any earlier wait is stopped so that only one WaitForPlayRoutine runs at a time.
        if (WeddingCoroutine != null)
        {
            StopCoroutine(WeddingCoroutine);
        }
        WeddingCoroutine = StartCoroutine(WaitForPlay());
    }

    private IEnumerator WaitForPlay()
    {
        if (__Hotfix0_WaitForPlay != null)
        {
            return __Hotfix0_WaitForPlay(this);
        }

        return WaitForPlayRoutine();
    }

    /// <summary>
    /// Reuses the cached director only while its object still exists under the name
    /// "story_wedding". StopPlayWedding destroys that object, so after a play each new request
    /// loads the prefab again.
    /// </summary>
    private IEnumerator WaitForPlayRoutine()
    {
        if (cacheStory != null && cacheStory.gameObject.name == "story_wedding")
        {
            PlayStoryInternal();
            // isPlaying is set after PlayStoryInternal because that method returns early when
            // isPlaying is true.
            isPlaying = true;
            yield break;
        }

        // Starting at 1 keeps the loop waiting until the prefab callback replaces the count with
        // the number of actors.
        needLoadNum = 1;
        Global.netload.LoadGameAsset("story_wedding", OnLoadStoryPrefabCacheDone);
        while (true)
        {
            // Also waits until _DisplayGround.mMapItem has at least one child, polling once per
            // frame.
            if (needLoadNum <= 0 && Global.uiMsgReceive._DisplayGround.mMapItem.childCount > 0)
            {
                PlayStoryInternal();
                isPlaying = true;
                yield break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// Instantiates the loaded story prefab under StoryManager, kept hidden with its cameras
    /// disabled until PlayStoryInternal shows it.
    /// </summary>
    void OnLoadStoryPrefabCacheDone(System.Object retval, object param)
    {
        if (__Hotfix0_OnLoadStoryPrefabCacheDone != null)
        {
            __Hotfix0_OnLoadStoryPrefabCacheDone(this, retval, param);
            return;
        }

        Transform storyTransform = StoryManager._instance.transform; //找控件位置
        cacheStoryObj = Instantiate<GameObject>(retval as GameObject, storyTransform); //实例化一个剧情
        cacheStoryObj.name = "story_wedding"; //物体名字修改一下，方便复用

        GameObjectExpand.AFHide(cacheStoryObj);

        Global.SetLayer(cacheStoryObj, "Story"); //设置层级
        Camera[] cameras = cacheStoryObj.GetComponentsInChildren<Camera>(true); //将当前剧情的相机全部获取出来
        for (int i = 0; i < cameras.Length; i++)
        {
            // Limits each story camera to layers 21 and 25, matching the NGUI mask that
            // ShowStoryCamera sets.
            cameras[i].cullingMask = (1 << 21 | 1 << 25);
            cameras[i].gameObject.SetActive(false);
        }
        cacheStory = cacheStoryObj.GetComponent<PlayableDirector>();

        if (storyBindingDict == null)
        {
            storyBindingDict = new Dictionary<string, GameObject>();
        }
        else
        {
            // Bindings from an earlier load are dropped, because their actor objects were
            // destroyed along with the old story instance.
            storyBindingDict.Clear();
        }

        //读取剧情演员数据
        StoryActors storyActor = (retval as GameObject).GetComponent<StoryActors>();
        // The actor list is read from the loaded prefab asset rather than from the new instance.
        if (storyActor != null && storyActor.actors.Count > 0)
        {
            needLoadNum = storyActor.actors.Count;
            foreach (var actor in storyActor.actors)
            {
                //加载演员
                LoadGameAssetCache(actor);
            }
        }
        else
        {
            // A story with no actors is ready as soon as the prefab arrives.
            needLoadNum = 0;
        }
    }

    /// <summary>
    /// Requests one actor model, passing its ActorData through as the callback parameter for
    /// OnLoadModelCacheDone.
    /// </summary>
    private void LoadGameAssetCache(ActorData actorData)
    {
        if (__Hotfix0_LoadGameAssetCache != null)
        {
            __Hotfix0_LoadGameAssetCache(this, actorData);
            return;
        }

        Global.netload.LoadGameAsset(actorData.actorName, OnLoadModelCacheDone, actorData);
    }

    /// <summary>
    /// Each actor is parented under the story instance, so destroying the instance destroys the
    /// actors too.
    /// </summary>
    private void OnLoadModelCacheDone(System.Object retval, object param)
    {
        if (__Hotfix0_OnLoadModelCacheDone != null)
        {
            __Hotfix0_OnLoadModelCacheDone(this, retval, param);
            return;
        }

        ActorData actorData = (ActorData)param;
        GameObject actorGo = Instantiate<GameObject>(retval as GameObject, cacheStoryObj.transform);
        actorGo.transform.localPosition = actorData.actorPos;
        actorGo.transform.localRotation = Quaternion.Euler(actorData.actorRot);
        actorGo.transform.localScale = actorData.actorScale;
        actorGo.name = actorData.actorName;

        Global.SetLayer(actorGo, "Story");

        storyBindingDict[actorData.trackName] = actorGo;

        Animator actorAnimator = actorGo.GetComponent<Animator>();
        if (actorAnimator != null)
        {
            // Removes the Animator's own controller and sets AlwaysAnimate, so the Animator keeps
            // updating even when it is off screen.
            actorAnimator.runtimeAnimatorController = null;
            actorAnimator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        }

        // When this reaches 0, WaitForPlayRoutine's loop can start playback.
        needLoadNum--;
    }

    /// <summary>
    /// Called by Invoke after cacheStory.duration seconds. It tears down the cutscene and then runs
    /// the stored callback.
    /// </summary>
    private void StopPlay()
    {
        if (__Hotfix0_StopPlay != null)
        {
            __Hotfix0_StopPlay(this);
            return;
        }

        StopPlayWedding();

        if (onPlayWeddingDone != null)
        {
            onPlayWeddingDone(callBackParam);
        }
    }


    private void StopPlayWedding()
    {
        if (__Hotfix0_StopPlayWedding != null)
        {
            __Hotfix0_StopPlayWedding(this);
            return;
        }

        // Does nothing unless a cutscene started, so repeated calls and a call from OnDestroy are
        // harmless.
        if (!isPlaying)
        {
            return;
        }

        isPlaying = false;
        if (cacheStory != null)
        {
            cacheStory.Stop();
        }

        // Destroying the instance means the next play reloads the prefab and every actor.
        Destroy(cacheStoryObj);

        // Restarts the current map's background music, taken from the map info row.
        mapinfoDB item = JsonDB.Get_mapinfoDB(Global.GetMapID());
        if (item != null)
        {
            MsgDispatch.SendMsg(LocalMsgType.PLAY_BACKGROUND_SOUND, item._musicid);
        }

        HideStoryCamera();
    }

    private void HideStoryCamera()
    {
        if (__Hotfix0_HideStoryCamera != null)
        {
            __Hotfix0_HideStoryCamera(this);
            return;
        }

        // Restores a fixed main-camera mask, adds layers 15 and 18 unless the effect settings hide
        // them, and puts the NGUI camera and its input back on layer 9.
        CameraManager.MainCamera.cullingMask = (1 << 13 | 1 << 23 | 1 << 25);
        if (!Setting3DStatic.hideEffect)
        {
            CameraManager.MainCamera.cullingMask |= (1 << 15);//主场景相机剔除层
        }
        if (!Setting3DStatic.hideEffectYinJi)
        {
            CameraManager.MainCamera.cullingMask |= (1 << 18);
        }
        CameraManager.NguiCamera.cullingMask = (1 << 9);
        UICamera.eventHandler.eventReceiverMask = (1 << 9);
    }

    /// <summary>
    /// Returns without playing if a cutscene is already running, if the story is not loaded, or if
    /// actor loads are still pending.
    /// </summary>
    private void PlayStoryInternal()
    {
        if (__Hotfix0_PlayStoryInternal != null)
        {
            __Hotfix0_PlayStoryInternal(this);
            return;
        }

        if (isPlaying)
        {
            return;
        }

        if (cacheStoryObj == null || cacheStory == null)
        {
            return;
        }

        if (needLoadNum > 0)
        {
            return;
        }

        //设置动画绑定物体
        SetBindingObjs();
        //修改相机
        ShowStoryCamera();
        //设置层级
        Global.SetLayer(cacheStoryObj, "Story");
        GameObjectExpand.AFShow(cacheStoryObj);

        // Sends STOP_MAIN_PLAYER_ACTION, then starts the timeline.
        MsgDispatch.SendMsg(LocalMsgType.STOP_MAIN_PLAYER_ACTION, null);
        //开始播放timeline
        cacheStory.Play();
        //关闭timeline物体
        CancelInvoke("StopPlay");
        Invoke("StopPlay", (float)cacheStory.duration);
    }

    /// <summary>
    /// For each actor, finds the timeline output whose streamName equals the actor's trackName and
    /// binds the loaded actor object to it. Outputs with no matching loaded actor keep their
    /// existing binding.
    /// </summary>
    private void SetBindingObjs()
    {
        if (__Hotfix0_SetBindingObjs != null)
        {
            __Hotfix0_SetBindingObjs(this);
            return;
        }

        StoryActors storyActor = cacheStoryObj.GetComponent<StoryActors>();
        if (storyActor == null || storyActor.actors.Count <= 0)
        {
            return;
        }

        string actorName = "";
        foreach (ActorData actor in storyActor.actors)
        {
            actorName = actor.trackName;
            foreach (PlayableBinding playableBinding in cacheStory.playableAsset.outputs)
            {
                var bindingObject = playableBinding.sourceObject;
                var streamName = playableBinding.streamName;

                if (actorName == streamName)
                {
                    GameObject actorObj = null;
                    if (storyBindingDict.TryGetValue(actorName, out actorObj))
                    {
                        cacheStory.SetGenericBinding(bindingObject, actorObj);
                    }
                }
            }
        }
    }

    /// <summary>
    /// During the cutscene the main camera renders nothing, and the NGUI camera and its input
    /// switch to layer 21.
    /// </summary>
    private void ShowStoryCamera()
    {
        if (__Hotfix0_ShowStoryCamera != null)
        {
            __Hotfix0_ShowStoryCamera(this);
            return;
        }

        CameraManager.MainCamera.cullingMask = 0;
        CameraManager.NguiCamera.cullingMask = (1 << 21);
        UICamera.eventHandler.eventReceiverMask = (1 << 21);
    }

    //检查宝箱状态
    void CheckBoxStatus(wedding_bookDB weddingDB)
    {
        if (__Hotfix0_CheckBoxStatus != null)
        {
            __Hotfix0_CheckBoxStatus(this, weddingDB);
            return;
        }

        if (weddingDB._client_wedding_mood_award.Length < 3)
        {
            LoggerHelper.Debug("WeddingTopPanelData.ShowRewardData，气氛值宝箱奖励配置少于3个");
            return;
        }

        if (S_C_TopInfo.nMood >= weddingDB._client_wedding_mood_award[0]._key)
        {
            GameObjectExpand.AFShow(boxSelect1_go);
        }

        if (S_C_TopInfo.nMood >= weddingDB._client_wedding_mood_award[1]._key)
        {
            GameObjectExpand.AFShow(boxSelect2_go);
        }

        if (S_C_TopInfo.nMood >= weddingDB._client_wedding_mood_award[2]._key)
        {
            GameObjectExpand.AFShow(boxSelect3_go);
        }
    }

    // 显示宝箱的奖励内容
    void ShowRewardData(int boxIndex)
    {
        if (__Hotfix0_ShowRewardData != null)
        {
            __Hotfix0_ShowRewardData(this, boxIndex);
            return;
        }

        //获取选择物体
        GetBoxGo(boxIndex);

        // The popup is shifted 100 units per box. For example, box index 2 gives x = 149 + 200 =
        // 349.
        rewards_go.transform.localPosition = new Vector3(149 + (boxIndex * 100), 323, 0);
        GameObjectExpand.AFShow(rewards_go);

        wedding_bookDB wedding_bookDB = JsonDB.Get_wedding_bookDB(S_C_TopInfo.nWeddingType);
        if (wedding_bookDB == null)
        {
            LoggerHelper.Debug("WeddingTopPanelData.ShowRewardData，婚礼配置表找不到，nWeddingType:" + S_C_TopInfo.nWeddingType);
            return;
        }

        if (boxIndex >= wedding_bookDB._client_wedding_mood_award.Length)
        {
            LoggerHelper.Debug("WeddingTopPanelData.ShowRewardData，气氛值宝箱索引错误，boxIndex:" + boxIndex);
            return;
        }

        //隐藏旧物品
        for (int i = 0; i < pubItemList.Count; i++)
        {
            GameObjectExpand.AFHide(pubItemList[i].gameObject);
        }

        List<CommonAwardInfo> commonAwardInfos = Global.ParseAwardMsg(wedding_bookDB._client_wedding_mood_award[boxIndex]._value);
        for (int j = 0; j < commonAwardInfos.Count; j++)
        {
            UtilItemParam utilItemParam = new UtilItemParam();
            utilItemParam.mParent = rewardItem_grid.transform;
            // Each item starts at j * cellWidth, and the grid repositions them afterwards.
            utilItemParam.mLocalPos = new Vector3(j * rewardItem_grid.cellWidth, 0, 0);
            utilItemParam.mTypeID = commonAwardInfos[j].typeId;
            utilItemParam.mZipNum = commonAwardInfos[j].num;
            utilItemParam.mLocalScale = new Vector3(0.85f, 0.85f, 0.85f);

            PubItemView pubItemView;
            // Existing views are refilled through Create, and new ones are created only when the
            // reward count exceeds the pool size.
            if (j < pubItemList.Count)
            {
                pubItemView = pubItemList[j];
                pubItemView.Create(utilItemParam);
            }
            else
            {
                pubItemView = UIMsgReceive.instance.CreatPubItem(utilItemParam);
                pubItemList.Add(pubItemView);
            }

            GameObjectExpand.AFShow(pubItemView.gameObject);
        }

        rewardItem_grid.repositionNow = true;
        rewardItem_grid.Reposition();
        // The title shows the mood threshold of the chosen box.
        rewardTitle_lbl.text = Global.GetTip("W_T_P_D_11798", wedding_bookDB._client_wedding_mood_award[boxIndex]._key);
    }

    /// <summary>
    /// Maps indices 0 to 2 to the box objects and returns null for any other index.
    /// </summary>
    GameObject GetBoxGo(int boxIndex)
    {
        if (__Hotfix0_GetBoxGo != null)
        {
            return __Hotfix0_GetBoxGo(this, boxIndex);
        }

        switch (boxIndex)
        {
            case 0: return box1_go.gameObject;
            case 1: return box2_go.gameObject;
            case 2: return box3_go.gameObject;
            default: return null;
        }
    }

    /// <summary>
    /// 显示典礼阶段描述信息
    /// </summary>
    /// <param name="stage">当前阶段</param>
    void ShowDescriptionData(StageType stage)
    {
        if (__Hotfix0_ShowDescriptionData != null)
        {
            __Hotfix0_ShowDescriptionData(this, stage);
            return;
        }

        // GetStageGo returns null outside 1 to 4, and its result is dereferenced on the next line,
        // so the stage must be 1 to 4.
        GameObject go = GetStageGo((int)stage);
        description_go.transform.localPosition = go.transform.localPosition + new Vector3(-150, 0, 0);
        GameObjectExpand.AFShow(description_go);

        descTitle_lbl.text = Global.GetTip(StringHelper.BuildString("TIP_MARRY_WEDDING_TITLE_STAGE", (int)stage));
        descContent_lbl.text = Global.GetTip(StringHelper.BuildString("TIP_MARRY_WEDDING_CONTENT_STAGE", (int)stage));

        if (stageCoroutine != null)
        {
            StopCoroutine(stageCoroutine);
            stageCoroutine = null;
        }
        // The countdown is shown only for the stage currently running. It resumes from the shared
        // stageTime rather than restarting.
        if (S_C_TopInfo.nActState == (int)stage)
        {
            stageCoroutine = StartCoroutine(StageCountdown());
        }
        else
        {
            descCountdown_lbl.text = "";
        }
    }

    //典礼倒计时
    IEnumerator StageCountdown()
    {
        if (__Hotfix0_StageCountdown != null)
        {
            return __Hotfix0_StageCountdown(this);
        }

        return StageCountdownRoutine();
    }

    /// <summary>
    /// Shows the remaining time in red, waits one real second, then decrements. When stageTime
    /// reaches 0 or below, it clears the label and ends.
    /// </summary>
    IEnumerator StageCountdownRoutine()
    {
        while (true)
        {
            if (stageTime <= 0)
            {
                descCountdown_lbl.text = "";
                yield break;
            }

            string displayTime = TimeFormatHelper.Second2Display(stageTime, false, true, true);
            descCountdown_lbl.text = StringHelper.BuildString(ColorFormatHelper.NewGetPanelColorStr(NewPanelColor.red_light_4, true), "（", displayTime, "）[-]");
            yield return new WaitForSecondsRealtime(1);
            stageTime--;
        }
    }

    //敬茶阶段倒计时
    IEnumerator Stage2Countdown()
    {
        if (__Hotfix0_Stage2Countdown != null)
        {
            return __Hotfix0_Stage2Countdown(this);
        }

        return Stage2CountdownRoutine();
    }

    /// <summary>
    /// Above 60 seconds it shows minutes and zero-padded seconds, so 125 shows as 2 and 05. From 60
    /// down only the seconds show, so 60 shows as 60 and 7 as 07. The notice hides at 0.
    /// </summary>
    IEnumerator Stage2CountdownRoutine()
    {
        while (true)
        {
            if (stage2Time <= 0)
            {
                GameObjectExpand.AFHide(notice_go);
                yield break;
            }

            minIcon_go.SetActive(stage2Time > 60);
            minNum_lbl.gameObject.SetActive(stage2Time > 60);

            secIcon_go.SetActive(true);
            secNum_lbl.gameObject.SetActive(true);

            if (stage2Time > 60)
            {
                minNum_lbl.text = (stage2Time / 60).ToString();
                secNum_lbl.text = (stage2Time % 60) > 9 ? (stage2Time % 60).ToString() : "0" + (stage2Time % 60).ToString();
            }
            else
            {
                minNum_lbl.text = "";
                secNum_lbl.text = stage2Time > 9 ? stage2Time.ToString() : "0" + stage2Time.ToString();
            }

            stage_spr.spriteName = "word_ksbt1";
            noticeContent_tb.Reposition();

            yield return new WaitForSecondsRealtime(1);
            stage2Time--;
        }
    }

    //盛宴开始倒计时
    IEnumerator Stage3Countdown()
    {
        if (__Hotfix0_Stage3Countdown != null)
        {
            return __Hotfix0_Stage3Countdown(this);
        }

        return Stage3CountdownRoutine();
    }

    /// <summary>
    /// Hides every digit and shows only the stage sprite for stage3Time real seconds, then hides
    /// the notice.
    /// </summary>
    IEnumerator Stage3CountdownRoutine()
    {
        while (true)
        {
            if (stage3Time <= 0)
            {
                GameObjectExpand.AFHide(notice_go);
                yield break;
            }

            minIcon_go.SetActive(false);
            minNum_lbl.gameObject.SetActive(false);

            secIcon_go.SetActive(false);
            secNum_lbl.gameObject.SetActive(false);

            stage_spr.spriteName = "word_hyksl1";
            noticeContent_tb.Reposition();

            yield return new WaitForSecondsRealtime(1);
            stage3Time--;
        }
    }

    /// <summary>
    /// Stage numbers 1 to 4 map to the four stage objects, and any other value returns null.
    /// </summary>
    GameObject GetStageGo(int stage)
    {
        if (__Hotfix0_GetStageGo != null)
        {
            return __Hotfix0_GetStageGo(this, stage);
        }

        switch (stage)
        {
            case 1: return stage1_go;
            case 2: return stage2_go;
            case 3: return stage3_go;
            case 4: return stage4_go;
            default: return null;
        }
    }


    #region Hotfix
    /// <summary>
    /// Static hotfix hooks, shared by all instances. Each one stays null, and the C# body runs,
    /// unless a hotfix is injected.
    /// </summary>
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_DescMaskClick;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RewardMaskClick;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Box1Click;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Box2Click;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Box3Click;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_DrinkClick;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_FlowerClick;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_RedPacketClick;
    private static XLua.__XLua_Gen_Delegate370 __Hotfix0_TimeCountdown2;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_OnRefreshDrink;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Stage1Click;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Stage2Click;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Stage3Click;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Stage4Click;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlaySound;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Awake;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_OnDestroy;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_Reset;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_PLAY_MOVIE_OVER;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_SetStatusData;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_PlayWeddingCallBack;
    private static XLua.__XLua_Gen_Delegate56 __Hotfix0_StartWeddingCoroutine;
    private static XLua.__XLua_Gen_Delegate11 __Hotfix0_WaitForPlay;
    private static XLua.__XLua_Gen_Delegate56 __Hotfix0_OnLoadStoryPrefabCacheDone;
    private static XLua.__XLua_Gen_Delegate718 __Hotfix0_LoadGameAssetCache;
    private static XLua.__XLua_Gen_Delegate56 __Hotfix0_OnLoadModelCacheDone;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_StopPlay;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_StopPlayWedding;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_HideStoryCamera;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_PlayStoryInternal;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_SetBindingObjs;
    private static XLua.__XLua_Gen_Delegate0 __Hotfix0_ShowStoryCamera;
    private static XLua.__XLua_Gen_Delegate5 __Hotfix0_CheckBoxStatus;
    private static XLua.__XLua_Gen_Delegate4 __Hotfix0_ShowRewardData;
    private static XLua.__XLua_Gen_Delegate172 __Hotfix0_GetBoxGo;
    private static XLua.__XLua_Gen_Delegate719 __Hotfix0_ShowDescriptionData;
    private static XLua.__XLua_Gen_Delegate11 __Hotfix0_StageCountdown;
    private static XLua.__XLua_Gen_Delegate11 __Hotfix0_Stage2Countdown;
    private static XLua.__XLua_Gen_Delegate11 __Hotfix0_Stage3Countdown;
    private static XLua.__XLua_Gen_Delegate172 __Hotfix0_GetStageGo;
    private static XLua.__XLua_Gen_Delegate0 _c__Hotfix0_ctor;

    #endregion



}
