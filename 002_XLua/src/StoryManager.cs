/*
 * Runs scripted Timeline cutscenes, each described by a storyConfigDB entry, and tracks which ones
 * the player has already seen. GetStoryRecord builds an ordered waiting list from config and the
 * server record, then starts preloading its head: the cutscene prefab is instantiated hidden, its
 * actor models load asynchronously, and needLoadNum counts the loads still outstanding.
 * TryPlayStory picks the first waiting cutscene whose trigger conditions hold and starts the
 * WaitForPlay coroutine, which waits for loading before PlayStory moves the cached cutscene into
 * the current slot. PlayStoryInternal binds models to tracks, switches the cameras and schedules
 * StopStory for the timeline's duration. StopStory restores the scene and preloads the next
 * waiting cutscene.
 */
using DG.Tweening;
using InterMsg;
using static GarteRel.StaticData;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Playables;
using XLua;
using AllaNor;

/// <summary>
/// Marks the class for XLua hotfix injection, so Lua code can replace its methods at run time.
/// </summary>
[Hotfix]
public class StoryManager : MonoBehaviour
{

    private static StoryManager instance;
    /// <summary>
    /// Lazily creates a new "StoryManager" GameObject holding this component on first access;
    /// Unity's overloaded null check also makes it build a fresh one after the previous instance
    /// was destroyed.
    /// </summary>
    public static StoryManager _instance
    {
        get
        {
            if (instance==null)
            {
                GameObject story = new GameObject("StoryManager");
                instance = story.AddComponent<StoryManager>();
            }
            return instance;
        }
    }

    public delegate void OnPlayStoryFinished();

    /// <summary>
    /// Values of a storyConfigDB _triggerType entry; CheckConditions pairs each with the _param
    /// string at the same index.
    /// </summary>
    private enum StoryConditionType
    {
        FirstEnterCommonMap = 1,//第一次进入常规地图
        FirstEnterDupMap = 2,//第一次进入副本地图
        HaveMainTask = 3,//拥有指定状态的主线任务
        HaveOtherTask = 4,//拥有某个任务
    }

    /// <summary>
    /// Message names that Init binds to handlers; each SHOW/OVER pair opens and closes one story UI
    /// panel, passing the message parameter to the panel on open.
    /// </summary>
    public const string STORY_SHOW_DIALOG = "StoryManager_STORY_SHOW_DIALOG";
    public const string STORY_OVER_DIALOG = "StoryManager_STORY_OVER_DIALOG";
    public const string STORY_SHOW_NARRATION = "StoryManager_STORY_SHOW_NARRATION";
    public const string STORY_OVER_NARRATION = "StoryManager_STORY_OVER_NARRATION";
    public const string STORY_SHOW_FADE = "StoryManager_SHOW_STORY_FADE";
    public const string STORY_OVER_FADE = "StoryManager_OVER_STORY_FADE";
    public const string STORY_SHOW_BOSS_PICTURE = "StoryManager_SHOW_BOSS_PICTURE";
    public const string STORY_OVER_BOSS_PICTURE = "StoryManager_OVER_BOSS_PICTURE";

    /// <summary>
    /// Story IDs not yet played, in _storySort order; the head of this list is what gets preloaded
    /// next.
    /// </summary>
    private List<int> waitStoryIDs = new List<int>();//等待剧情                        
    private List<int> completeStoryIDs = new List<int>();//已完成剧情                  
    /// <summary>
    /// IDs PreloadStory has started; without a forced call an ID listed here is not loaded again,
    /// and WaitForPlay checks it to decide whether a load is needed.
    /// </summary>
    private List<int> preloadStoryIDs = new List<int>();//已预加载剧情ID集合

    /// <summary>
    /// Set by InitStoryConfigID and cleared by Dispose; the load callbacks drop their result while
    /// it is false, so loads finishing after Dispose create no objects.
    /// </summary>
    private bool isInitStorySuccess;//是否初始化剧情ID成功

    private Transform storyParent;//存放剧情的父容器
    private Transform storyCacheParent;

    public OnPlayStoryFinished onPlayStoryFinished;

    /// <summary>
    /// Hidden, fully loaded cutscene waiting to play; PlayStory hands this same object to the
    /// current* fields, and later model loads still attach under it.
    /// </summary>
    private GameObject cacheStoryObj;//缓存的剧情
    private PlayableDirector cacheStory;
    private storyConfigDB cacheStoryConfig;

    private GameObject currentStoryObj;//当前播放的剧情
    private PlayableDirector currentStory;
    private storyConfigDB currentStoryConfig;

    /// <summary>
    /// Models keyed by track name, or for character tracks by track name plus "_" and the player's
    /// gender; SetBindingObjs resolves timeline outputs through it.
    /// </summary>
    private Dictionary<string, GameObject> storyBindingDict;//剧情模型绑定字典

    /// <summary>
    /// Count of model loads still outstanding for the cached cutscene. It is reset to 1 before each
    /// prefab load so WaitForPlay keeps waiting until OnLoadStoryPrefabCacheDone sets the real
    /// count.
    /// </summary>
    private int needLoadNum = 1;//需要预加载的模型数量
    /// <summary>
    /// True when the prefab has character or wing tracks; those models are skipped at preload and
    /// loaded by PlayStoryInternal with the player's appearance at play time.
    /// </summary>
    private bool needLoadCharacter;

    private Coroutine waitForPlayCoroutine;

    /// <summary>
    /// True from PlayStory until StopStory, including while PlayStoryInternal is still waiting for
    /// character models.
    /// </summary>
    private bool isPlaying;

    #region 

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // Each SHOW message opens a story panel with the message's parameter, and the matching
        // OVER message closes it.
        MsgDispatch.AddListener(STORY_SHOW_DIALOG, ShowStoryDialog);
        MsgDispatch.AddListener(STORY_OVER_DIALOG, OverStoryDialog);
        MsgDispatch.AddListener(STORY_SHOW_NARRATION, ShowStoryNarration);
        MsgDispatch.AddListener(STORY_OVER_NARRATION, OverStoryNarration);
        MsgDispatch.AddListener(STORY_SHOW_FADE, ShowCameraFade);
        MsgDispatch.AddListener(STORY_OVER_FADE, OverCameraFade);
        MsgDispatch.AddListener(STORY_SHOW_BOSS_PICTURE, ShowBossPicture);
        MsgDispatch.AddListener(STORY_OVER_BOSS_PICTURE, OverBossPicture);
    }

    /// <summary>
    /// 初始化剧情
    /// </summary>
    private void InitStoryConfigID()
    {
        // Runs once; later calls return until Dispose clears the flag, so repeated server records
        // do not add IDs twice.
        if (isInitStorySuccess)
        {
            return;
        }
        List<storyConfigDB> storyList = new List<storyConfigDB>(JsonDB.storyConfigDBDict.Values);
        // Ascending _storySort decides play order; List.Sort is not stable, so entries with equal
        // sort values come in no fixed order.
        storyList.Sort((storyConfigDB a, storyConfigDB b) =>
        {
            return a._storySort.CompareTo(b._storySort);
        });
        foreach (storyConfigDB storyconfig in storyList)
        {
            waitStoryIDs.Add(storyconfig._id);
        }
        isInitStorySuccess = true;
    }

    /// <summary>
    /// 获取剧情记录
    /// </summary>
    public void GetStoryRecord(List<int> serverStoryIDs)
    {
        // The config list must exist before the server's IDs can be taken out of it.
        InitStoryConfigID();
        // A null list is treated as empty. IDs unknown to the config still go into
        // completeStoryIDs, and removing them from the waiting list does nothing.
        for (int i = 0; serverStoryIDs!=null && i < serverStoryIDs.Count; i++)
        {
            int storyID = serverStoryIDs[i];
            completeStoryIDs.Add(storyID);
            waitStoryIDs.Remove(storyID);
            LoggerHelper.Debug("StoryManager.GetStoryRecord,storyID:" + storyID);
        }
        // Starts preloading the first unplayed cutscene so it can be ready when a trigger fires.
        if (waitStoryIDs.Count>0)
        {
            PreloadStory(waitStoryIDs[0]);
        }
    }


    /// <summary>
    /// 释放
    /// </summary>
    public void Dispose()
    {
        // Cancels pending Invoke calls, including a scheduled WaitForPlayFinished, so no StopStory
        // runs against the cleared state.
        CancelInvoke();
        if (waitForPlayCoroutine!=null)
        {
            StopCoroutine(waitForPlayCoroutine);
            waitForPlayCoroutine = null;
        }
        // Puts the camera and UI masks back to the normal game view in case a cutscene was on
        // screen.
        HideStoryCamera();
        GameObject.Destroy(cacheStoryObj);
        GameObject.Destroy(currentStoryObj);
        cacheStoryObj = null;
        cacheStory = null;
        cacheStoryConfig = null;
        currentStoryObj = null;
        currentStory = null;
        currentStoryConfig = null;
        isPlaying = false;
        // Clearing this makes asset callbacks still in flight return early; a later GetStoryRecord
        // rebuilds the lists from config.
        isInitStorySuccess = false;
        waitStoryIDs.Clear();
        completeStoryIDs.Clear();
        preloadStoryIDs.Clear();
    }

    /// <summary>
    /// 尝试播放满足条件的剧情
    /// </summary>
    public bool TryPlayStory()
    {
        // Checks in waiting order, so the earliest-sorted story whose conditions hold wins even if
        // another one is preloaded; WaitForPlay then loads the chosen one.
        foreach (int storyID in waitStoryIDs)
        {
            storyConfigDB storyconfig = JsonDB.Get_storyConfigDB(storyID);
            if (storyconfig!=null && !IsCompleteStory(storyID) && CheckConditions(storyconfig._triggerType, storyconfig._param))
            {
                // Only one WaitForPlay runs at a time; a new call replaces the pending one.
                if (waitForPlayCoroutine!=null)
                {
                    StopCoroutine(waitForPlayCoroutine);
                }
                waitForPlayCoroutine = StartCoroutine(WaitForPlay(storyconfig));
                // True means a wait was started, not that the story has played; WaitForPlay checks
                // the conditions again once loading ends.
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// 是否正在播放剧情
    /// </summary>
    /// <returns></returns>
    public bool IsPlayStorying()
    {
        return isPlaying;
    }
    /// <summary>
    /// 跳过
    /// </summary>
    public void Skip()
    {
        // Skipping needs a running cutscene whose config allows it; _canSkip 0 blocks it, while a
        // null config lets it through.
        if (!isPlaying || (currentStoryConfig!=null && currentStoryConfig._canSkip==0))
        {
            return;
        }
        StopStory();
    }

    /// <summary>
    /// 预加载剧情
    /// </summary>
    /// <param name="storyID"></param>
    void PreloadStory(int storyID, bool isForcePlay = false)
    {
        // Without isForcePlay an ID is loaded only once; a forced call loads it again.
        if (preloadStoryIDs.Contains(storyID) && isForcePlay == false)
        {
            return;
        }
        else
        {
            preloadStoryIDs.Add(storyID);
        }
        // Clears the bindings of the previous cache and sets needLoadNum to 1 before the new load
        // begins.
        InitStoryParam();
        cacheStoryConfig = JsonDB.Get_storyConfigDB(storyID);
        if (cacheStoryConfig!=null)
        {
            // The story ID travels as the load parameter so the callback can find its config.
            Global.netload.LoadGameAsset(cacheStoryConfig._storyName, OnLoadStoryPrefabCacheDone, storyID, "", false, true, SourceLoderType.AFASSET);
            //检查剧情资源是否存在
            string url = AssetsManager.ab_dir + cacheStoryConfig._storyName + ".assetbundle";
            bool noData;
            string localPath;
            AssetsManager._instance.CheckAssetUrl(url, out localPath, out noData);
            // With no local asset bundle path the story is dropped from both lists and the next
            // waiting story is preloaded instead, so one missing bundle does not hold up the rest.
            // Example: waiting [5,6,7] with no bundle for 5 becomes [6,7] and 6 is preloaded; this
            // repeats until a bundle exists or the list is empty.
            if (string.IsNullOrEmpty(localPath)) 
            {
                if (preloadStoryIDs.Contains(storyID))
                {
                    preloadStoryIDs.Remove(storyID);
                }
                if (waitStoryIDs.Contains(storyID))
                {
                    waitStoryIDs.Remove(storyID);
                }
                if (waitStoryIDs.Count>0)
                {
                    LoggerHelper.Error("剧情：" + cacheStoryConfig._storyName + "加载失败，没有剧情ab资源，开始加载下一个剧情，id：" + waitStoryIDs[0]);
                    PreloadStory(waitStoryIDs[0]);
                }
            }
        }
    }


    /// <summary>
    /// The binding dictionary is reused across cutscenes rather than replaced.
    /// </summary>
    void InitStoryParam()
    {
        if (storyBindingDict==null)
        {
            storyBindingDict = new Dictionary<string, GameObject>();
        }
        else
        {
            storyBindingDict.Clear();
        }
        needLoadNum = 1;
    }

    void OnLoadStoryPrefabCacheDone(object retval, object param)
    {
        // Drops results that arrive after Dispose or before the config IDs were set up.
        if (!isInitStorySuccess)
        {
            return;
        }
        if(param == null)
        {
            return;
        }
        int storyID = (int)param;
        cacheStoryConfig = JsonDB.Get_storyConfigDB(storyID);
        // The instance stays hidden under the cache container until PlayStoryInternal shows it.
        cacheStoryObj = GameObject.Instantiate(retval as GameObject,GetStoryCacheParent());
        cacheStoryObj.name = "name:" + cacheStoryConfig._storyName;
        cacheStoryObj.AFHide();
        Global.SetLayer(cacheStoryObj, "Story");
        Camera[] cameras = cacheStoryObj.GetComponentsInChildren<Camera>(true);
        for (int i = 0; i < cameras.Length; i++)
        {
            // Cameras inside the cutscene render only layers 25, 21 and 10 and start inactive.
            cameras[i].cullingMask = (1 << 25) | (1 << 21) | (1 << 10);
            cameras[i].gameObject.SetActive(false);
        }
        cacheStory = cacheStoryObj.GetComponent<PlayableDirector>();

        //加载剧情中的模型
        StoryActors actors = (retval as GameObject).GetComponent<StoryActors>();
        if (actors != null && actors.actors.Count > 0)
        {
            // Example: three actors, one "character", one "wing" and one prop give needLoadNum 3 -
            // 2 = 1, so only the prop loads now and needLoadCharacter is set for the other two.
            needLoadNum = actors.actors.Count;
            foreach (ActorData actordata in actors.actors)
            {
                if (actordata.trackName.Contains("character") || actordata.trackName.Contains("wing"))
                {
                    needLoadNum -= 1;
                    needLoadCharacter = true;
                }
                else
                {
                    LoadGameAssetCache(actordata);
                }
            }
        }
        else
        {
            // No actors means nothing to wait for, so WaitForPlay can go on as soon as the map is
            // shown.
            needLoadNum = 0;
        }
    }

    /// <summary>
    /// Character models use the player's current cloth, job and gender, wings the equipped wing
    /// appearance, anything else the asset named by actorName; every path reports to
    /// OnLoadModelCacheDone with the ActorData as parameter.
    /// </summary>
    void LoadGameAssetCache(ActorData actorData)
    {
        if (actorData.trackName.Contains("character"))
        {
            int gender = Global.mInterClient.mMainCharacter.mGender;
            int clothID = Global.mInterClient.mMainCharacter.mCloth;
            int job = Global.mInterClient.mMainCharacter.mJob;
            Model3DLoader.Instance.LoadCloth(clothID, job, gender, ModelLayer.STORY, OnLoadModelCacheDone, actorData);
        }
        else if (actorData.trackName.Contains("wing"))
        {
            int wingID = Global.mInterClient.mMainCharacter.GetAppearanceID((int)EqType.EQ_TYPE_WING);
            Model3DLoader.Instance.LoadOther(wingID, ModelLayer.STORY, OnLoadModelCacheDone, actorData);
        }
        else
        {
            Global.netload.LoadGameAsset(actorData.actorName, OnLoadModelCacheDone, actorData, "", false, true, SourceLoderType.AFASSET);
        }
    }

    void OnLoadModelCacheDone(object retval, object param)
    {
        if (!isInitStorySuccess)
        {
            return;
        }

        ActorData actordata = (ActorData)param;
        // Models are parented to cacheStoryObj with the local position, rotation and scale stored
        // in the actor data; during play that is the same object as currentStoryObj.
        GameObject actor = GameObject.Instantiate(retval as GameObject, cacheStoryObj.transform);
        actor.transform.localPosition = actordata.actorPos;
        actor.transform.localRotation = Quaternion.Euler(actordata.actorRot);
        actor.transform.localScale = actordata.actorScale;

        actor.name = actordata.actorName;
        Global.SetLayer(actor, "Story");
        if (actordata.trackName.Contains("character"))
        {
            // Character keys carry the gender so SetBindingObjs can match gendered tracks;
            // trackName "character" becomes "character_" followed by the gender value.
            string bindingKey = actordata.trackName + "_" + Global.mInterClient.mMainCharacter.mGender;
            storyBindingDict[bindingKey] = actor;
        }
        else
        {
            storyBindingDict[actordata.trackName] = actor;
        }
        Animator animator = actor.GetComponent<Animator>();
        if (animator!=null)
        {
            // The model's own controller is removed so it has no state machine of its own, and
            // culling is disabled so it keeps animating off screen.
            animator.runtimeAnimatorController = null;
            animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
        }
        needLoadNum -= 1;
        // Only the last outstanding load acts here, and only while a cutscene is current.
        if (needLoadNum == 0 && currentStoryObj != null)
        {
            AttachTransform at = currentStoryObj.GetComponentInChildren<AttachTransform>();
            if (at != null)
            {
                at.SetParent();
            }
            // A cutscene waiting on its play-time character loads starts once they are all in.
            if (isPlaying && !IsInvoking("WaitForPlayFinished"))
            {
                PlayStoryInternal();
            }
            
        }
    }

    /// <summary>
    /// Load callback for the story panels: puts each opened panel on the "Story" layer.
    /// </summary>
    void SetStoryLayer(GameObject go, object param)
    {
        Global.SetLayer(go, "Story");
    }

    void ShowStorySkip()
    {
        UIManager.GetInstance().Open("storyskippanel", null, UIManager.UILayerNum.NormalLayer, null, SetStoryLayer);
    }

    void OverStorySkip()
    {
        UIManager.GetInstance().Close("storyskippanel");
    }

    void ShowStoryDialog(object param)
    {
        UIManager.GetInstance().Open("storytalkpanel", param, UIManager.UILayerNum.NormalLayer, null, SetStoryLayer);
    }

    void OverStoryDialog(object param)
    {
        UIManager.GetInstance().Close("storytalkpanel");
    }

    void ShowStoryNarration(object param)
    {
        UIManager.GetInstance().Open("storynarrationpanel", param, UIManager.UILayerNum.NormalLayer, null, SetStoryLayer);
    }

    void OverStoryNarration(object param)
    {
        UIManager.GetInstance().Close("storynarrationpanel");
    }

    void ShowCameraFade(object param)
    {
        UIManager.GetInstance().Open("storyfadepanel", param, UIManager.UILayerNum.NormalLayer, null, SetStoryLayer);
    }

    void OverCameraFade(object param)
    {
        UIManager.GetInstance().Close("storyfadepanel");
    }

    void ShowBossPicture(object param)
    {
        UIManager.GetInstance().Open("storybosspicturepanel", param, UIManager.UILayerNum.NormalLayer, null, SetStoryLayer);
    }

    void OverBossPicture(object param)
    {
        UIManager.GetInstance().Close("storybosspicturepanel");
    }


    #endregion
    /// <summary>
    /// 判断是否该剧情ID是否已经播放过了
    /// </summary>
    /// <param name="storyID"></param>
    /// <returns></returns>
    bool IsCompleteStory(int storyID)
    {
        return completeStoryIDs.Contains(storyID);
    }

    /// <summary>
    /// 检测播放剧情的触发条件
    /// </summary>
    /// <param name="conditionList"></param>
    /// <param name="paramList"></param>
    bool CheckConditions(int[] conditionList, string[] paramList)
    {
        // All conditions must hold; the first failing one returns false, so an empty list passes
        // and types outside the enum are ignored. paramList is read at the same index, so it needs
        // at least as many entries.
        for (int i = 0; i < conditionList.Length; i++)
        {
            StoryConditionType conditionType = (StoryConditionType)conditionList[i];
            string param = paramList[i];
            switch (conditionType)
            {
                case StoryConditionType.FirstEnterCommonMap:
                    {
                        // Passes only while the current map ID equals the parameter.
                        if (param!=Global.mInterClient.mMap.mMap_ID)
                        {
                            return false;
                        }
                        break;
                    }
                case StoryConditionType.FirstEnterDupMap:
                    if (param!=Global.mInterClient.mMap.mMap_ID)
                    {
                        return false;
                    }
                    break;
                case StoryConditionType.HaveMainTask:
                    {
                        // With no main character this condition passes; otherwise the main task
                        // must exist and its state must equal the parameter read as an int.
                        // Example: param "2" passes only when the main task's mState is 2.
                        if (Global.mInterClient.mMainCharacter!=null)
                        {
                            object obj = null;
                            if (Global.mInterClient.mMainCharacter.mTasks.TryGetValue((int)TaskIdx.Task_Type_main, out obj))
                            {
                                InterTask task = obj as InterTask;
                                if (task.mState != StringExpand.AFToInt(param))
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                        break;
                    }
                case StoryConditionType.HaveOtherTask:
                    {
                        // Passes when the task dictionary has a key equal to the parameter read as
                        // an int, or when there is no main character.
                        if (Global.mInterClient.mMainCharacter!=null)
                        {
                            if (!Global.mInterClient.mMainCharacter.mTasks.ContainsKey(StringExpand.AFToInt(param)))
                            {
                                return false;
                            }
                        }
                        break;
                    }
            }
        }

        return true;
    }


    /// <summary>
    /// 等待模型和地图加载完成后播放剧情，防止读图和其他业务的剧情冲突
    /// </summary>
    /// <returns></returns>
    IEnumerator WaitForPlay(storyConfigDB config, bool isForcePlay = false)
    {
        // cacheReplaced is true when the cached cutscene is not this story, e.g. the preloaded
        // head was 5 but TryPlayStory chose 6; the load is then forced.
        bool cacheReplaced = cacheStoryConfig == null || cacheStoryConfig._id != config._id;
        if (!preloadStoryIDs.Contains(config._id) || isForcePlay || cacheReplaced)
        {
            PreloadStory(config._id, isForcePlay || cacheReplaced);
        }
        // Waits frame by frame until every model load has reported and the map's display ground
        // has children, so playback does not collide with map loading.
        while (needLoadNum > 0|| Global.uiMsgReceive._DisplayGround.mMapItem.childCount==0)
        {
            yield return null;
        }
        // Conditions are checked again because the player's map or tasks may have changed during
        // the wait.
        if (config != null && !IsCompleteStory(config._id) && CheckConditions(config._triggerType, config._param))
        {
            currentStoryConfig = config;
            PlayStory(currentStoryConfig);
        }
    }


    /// <summary>
    /// 播放剧情
    /// </summary>
    void PlayStory(storyConfigDB config)
    {
        if (isPlaying)
        {
            return;
        }
        // The story counts as played from here on, even if it is skipped or stopped early.
        completeStoryIDs.Add(config._id);
        waitStoryIDs.Remove(config._id);
        // Sends message 100216 before playback starts.
        MsgDispatch.SendMsg((object)100216);
        // The cached cutscene becomes the current one; cacheStoryObj still refers to the same
        // object.
        currentStoryObj = cacheStoryObj;
        currentStory = cacheStory;
        PlayStoryInternal();
        // isPlaying is set even when PlayStoryInternal returns early; a missing cutscene object or
        // director is ended at once through StopStory, which sends its end message.
        isPlaying = true;
        if (currentStoryObj == null || currentStory == null)
        {
            StopStory();
        }
    }

    void SetBindingObjs()
    {
        // Each actor's key is compared with the name of every timeline output; an equal name binds
        // the stored model directly.
        StoryActors storyActors = currentStoryObj.GetComponent<StoryActors>();
        if (storyActors == null || storyActors.actors.Count <= 0)
        {
            return;
        }

        string bindingKey = "";
        string pattern1 = string.Empty;
        int gender = Global.mInterClient.mMainCharacter.mGender;
        // pattern1 is set only for the two female genders; e.g. with "_200$", key "character_200"
        // and stream "character_active" both reduce to "character", so that stream is bound to the
        // model under "character_" plus the gender.
        switch (gender)
        {
            case (int)MSG_ENTITY_OPTION.ENTITY_OPTION_FEMALE_WARRIOR:
                pattern1 = "_200$";
                break;
            case (int)MSG_ENTITY_OPTION.ENTITY_OPTION_FEMALE_MAGE:
                pattern1 = "_201$";
                break;
        }

        // Output names ending in "_active" are looked up with that suffix replaced by "_" and the
        // gender.
        string pattern2 = "_active$";

        foreach (ActorData actordata in storyActors.actors)
        {
            if (actordata.trackName.Contains("character"))
            {
                bindingKey = actordata.trackName + "_" + Global.mInterClient.mMainCharacter.mGender;
            }
            else
            {
                bindingKey = actordata.trackName;
            }
            foreach (PlayableBinding pb in currentStory.playableAsset.outputs)
            {
                var sourceObject = pb.sourceObject;
                var streamName = pb.streamName;
                if (bindingKey == streamName)
                {
                    GameObject target = null;
                    if (storyBindingDict.TryGetValue(bindingKey, out target))
                    {
                        currentStory.SetGenericBinding(sourceObject, target);
                    }
                }
                else if (streamName.Contains("character") && Regex.IsMatch(streamName, pattern2)
                    && bindingKey.Contains("character") && Regex.IsMatch(bindingKey, pattern1))
                {
                    string temp = Regex.Replace(bindingKey, pattern1, "");
                    string temp1 = Regex.Replace(streamName, pattern2, "");
                    if (temp == temp1)
                    {
                        GameObject target = null;
                        string bindKey = Regex.Replace(streamName, pattern2, "_" + Global.mInterClient.mMainCharacter.mGender);
                        if (storyBindingDict.TryGetValue(bindKey, out target))
                        {
                            currentStory.SetGenericBinding(sourceObject, target);
                        }
                    }
                }

            }
        }

    }

    bool CheckNeedStopBackground()
    {
        // Only the literal text "null" makes this return false.
        if (currentStoryConfig._soundFileName.Equals("null"))
        {
            return false;
        }
        else
        {
            return true;
        }
    }

    /// <summary>
    /// 播放剧情
    /// </summary>
    void PlayStoryInternal()
    {
        // Called from PlayStory and again from the last model load callback; it returns early
        // until the cutscene, its director and its config are set and no load is outstanding.
        if (currentStoryObj == null || currentStory == null || currentStoryConfig == null)
        {
            return;
        }
        if (needLoadNum > 0)
        {
            return;
        }
        if (needLoadCharacter)
        {
            //重新加载角色
            StoryActors storyActors = currentStoryObj.GetComponent<StoryActors>();
            if (storyActors != null && storyActors.actors.Count > 0)
            {
                // The count is set to the number of character and wing tracks, the only ones
                // loaded here. A player without wings has no wing model, whose load would never
                // report back, so that track is neither loaded nor waited for.
                bool hasWing = Global.mInterClient.mMainCharacter.GetAppearanceID((int)EqType.EQ_TYPE_WING) > 0;
                // The count is finished before any load starts, so a load that reports back at
                // once cannot bring it to 0 while others are still unstarted. Example:
                // "character", "wing" and a prop with no wing equipped give 1; with a wing, 2.
                needLoadNum = 0;
                foreach (ActorData actordata in storyActors.actors)
                {
                    if (actordata.trackName.Contains("character") || (hasWing && actordata.trackName.Contains("wing")))
                    {
                        needLoadNum += 1;
                    }
                }
                foreach (ActorData actordata in storyActors.actors)
                {
                    if (actordata.trackName.Contains("character") || (hasWing && actordata.trackName.Contains("wing")))
                    {
                        LoadGameAssetCache(actordata);
                    }
                }
            }
            // Cleared before returning so the re-entry from the last load callback goes straight
            // on to binding and playback.
            needLoadCharacter = false;
            if (needLoadNum > 0)
            {
                return;
            }
        }

        // Models are bound before Play so their tracks drive the loaded instances.
        SetBindingObjs();

        // The skip panel appears only when _canSkip is 1.
        if (currentStoryConfig._canSkip==1)
        {
            ShowStorySkip();
        }
        ShowStoryCamera();
        // Sends a begin Msg_C_S_Notify_Story_Process with the story ID through the "misc" Lua
        // channel, code 101; StopStory sends the matching end message with the same ID.
        Misc.Msg_C_S_Notify_Story_Process msg = new Misc.Msg_C_S_Notify_Story_Process();
        msg.nID = currentStoryConfig._id;
        msg.nType = (int)Misc.EM_Msg_Story_Process.emMsgStoryProcess_Begin;
        Global.SendLuaMsg<Misc.Msg_C_S_Notify_Story_Process>("misc", 101, msg);

        Global.SetLayer(currentStoryObj, "Story");
        currentStoryObj.AFShow();
        currentStory.Play();
        // Sends 100209 only for stories with their own sound; StopStory sends 100208 with the
        // map's music in that same case.
        if (CheckNeedStopBackground())
        {
            MsgDispatch.SendMsg((object)100209);
        }
        // Any earlier finish timer is cancelled so only one StopStory is scheduled, after the
        // timeline's duration in seconds.
        CancelInvoke("WaitForPlayFinished");
        Invoke("WaitForPlayFinished", (float)currentStory.duration);
    }

    /// <summary>
    /// 等待播放剧情结束
    /// </summary>
    void WaitForPlayFinished()
    {
        StopStory();
    }


    /// <summary>
    /// 结束剧情
    /// </summary>
    void StopStory()
    {
        // This guard makes later calls harmless, e.g. the scheduled WaitForPlayFinished firing
        // after Skip has already ended the story.
        if (!isPlaying)
        {
            return;
        }
        isPlaying = false;
        if (currentStory != null)
        {
            currentStory.Stop();
        }
        // This destroys the object that was also the cache; the PreloadStory call at the end
        // builds a new one.
        Destroy(currentStoryObj);
        OverStorySkip();
        Misc.Msg_C_S_Notify_Story_Process msg = new Misc.Msg_C_S_Notify_Story_Process();
        msg.nID = currentStoryConfig._id;
        msg.nType = (int)Misc.EM_Msg_Story_Process.emMsgStoryProcess_End;
        Global.SendLuaMsg<Misc.Msg_C_S_Notify_Story_Process>("misc", 101, msg);
        if (onPlayStoryFinished!=null)
        {
            onPlayStoryFinished();
        }
        // Read now because CheckNeedStopBackground uses currentStoryConfig, which is cleared
        // below.
        bool needBG = CheckNeedStopBackground();
        currentStoryObj = null;
        currentStory = null;
        currentStoryConfig = null;
        CancelInvoke("HideStoryCamera");
        HideStoryCamera();
        //卸载掉之前剧情的asses
        Resources.UnloadUnusedAssets();
        if (needBG)
        {
            // Sends 100208 with the music ID of the current map's mapinfoDB entry; with no entry,
            // nothing is sent.
            mapinfoDB db = JsonDB.Get_mapinfoDB(Global.GetMapID());
            if (db!=null)
            {
                MsgDispatch.SendMsg((object)100208, (object)db._musicid);
            }
        }

        // Hands control back to main task handling through StartToDoTask once the cutscene is
        // over.
        XmlDataParse.mInstance.StartToDoTask((int)TaskIdx.Task_Type_main);

        // Preloads the next waiting story so a later TryPlayStory finds it ready.
        if (waitStoryIDs.Count>0)
        {
            PreloadStory(waitStoryIDs[0]);
        }
    }

    void ShowStoryCamera()
    {
        CancelInvoke("HideStoryCamera");
        // While a cutscene plays the main camera draws nothing, and the NGUI camera draws and
        // takes input only on layer 21.
        CameraManager.MainCamera.cullingMask = 0;
        CameraManager.NguiCamera.cullingMask = (1 << 21);
        UICamera.eventHandler.eventReceiverMask = (1 << 21);
    }

    void HideStoryCamera()
    {
        // Restores the normal view: fixed layers 25, 23, 13, 10 and 8, plus 15 and 18 unless the
        // matching settings hide them; NGUI drawing and input go back to layer 9.
        CameraManager.MainCamera.cullingMask = (1 << 25) | (1 << 23) | (1 << 13) | (1 << 10) | (1 << 8);
        if (!Setting3DStatic.hideEffect)
        {
            CameraManager.MainCamera.cullingMask |= (1 << 15);
        }

        if (!Setting3DStatic.hideEffectYinJi)
        {
            CameraManager.MainCamera.cullingMask |= (1 << 18);
        }

        CameraManager.NguiCamera.cullingMask = (1 << 9);
        UICamera.eventHandler.eventReceiverMask = (1 << 9);
    }

    /// <summary>
    /// 获取播放剧情的父容器
    /// </summary>
    /// <returns></returns>
    Transform GetStoryParent()
    {
        // Lazily created child of this manager at local zero position, identity rotation and unit
        // scale.
        if (storyParent == null)
        {
            storyParent = new GameObject("StoryParent").transform;
            storyParent.parent = transform;
            storyParent.localPosition = Vector3.zero;
            storyParent.localRotation = Quaternion.identity;
            storyParent.localScale = Vector3.one;
        }
        return storyParent;
    }
    /// <summary>
    /// 获取缓存剧情的父容器
    /// </summary>
    /// <returns></returns>
    Transform GetStoryCacheParent()
    {
        // Same lazy setup for the container that holds the hidden preloaded cutscenes.
        if (storyCacheParent == null)
        {
            storyCacheParent = new GameObject("StoryCacheParent").transform;
            storyCacheParent.parent = transform;
            storyCacheParent.localPosition = Vector3.zero;
            storyCacheParent.localRotation = Quaternion.identity;
            storyCacheParent.localScale = Vector3.one;
        }
        return storyCacheParent;
    }
}
