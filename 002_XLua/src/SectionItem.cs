/*
 * Builds and animates one section node on the storyline map. SetInfo stores a StorylineInfo and
 * uses the player's level and the manager's current challenge section to decide whether the node
 * is open or greyed. It also sets the stars, the challenge button and effect, the level-limit
 * label and a reward icon. A new node of show type 2 sets up its layout at once, while other new
 * nodes are hidden and shown again after a delay. Showing the object again runs OnEnable, which
 * loads the node texture and either sets up the final node's 3D model and quality frame or drops
 * an ordinary node into place with a tween. Awake resolves every child widget and resets it, so it
 * runs before SetInfo.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using static GarteRel.StaticData;
using UnityEngine;
using AllaNor;

/// <summary>
/// An Inspector-editable pair; OnEnable picks the first pair whose quality equals the section's
/// model quality to frame the final node.
/// </summary>
[Serializable]
public class ModelQualitySpriteNamePairs
{
    //模型品质，1白色边，2绿色边，3蓝色边，4紫色边，5橙色边，6黄色边，7红色边）
    public int quality;
    public string qualitySpriteName;
}


public class SectionItem : MonoBehaviour
{
    [Tooltip("等级限制文字颜色")]public Color playerLevelLimit;
    [Tooltip("玩家等级超过等级限制文字颜色")]public Color nonPlayerLevelLimit;

    [Tooltip("最后一关的台子的图片名字")]public string finalTexName;

    [Tooltip("开始动画的起始位置")]public float tweenPosStartPositionY;

    [Tooltip("模型品质和对应品质图片名键值对列表")]public List<ModelQualitySpriteNamePairs> modelQuilityList = new List<ModelQualitySpriteNamePairs>();

    [Tooltip("星星图片名")] public string starSpriteName;
    [Tooltip("星星背景图片名")] public string starSpriteBGName;

    /// <summary>
    /// These are the local positions given to the stars group: normalVector for ordinary nodes,
    /// finalVector for the final node.
    /// </summary>
    public Vector3 normalVector;
    public Vector3 finalVector;

    public string challengeEffectName = "tiaozhan";

    /// <summary>
    /// Set by SetInfo: true when the main character's level is at least the third ';' field of the
    /// section's limit string.
    /// </summary>
    bool canChallenge;

    public bool CanChallenge
    {
        get { return canChallenge; }
    }

    StorylineInfo sectionInfo;

    //UITextures
    UITexture normalSection_tex;
    UITexture finalSection_tex;

    //UISprites
    UISprite modelSprite;
    UISprite effectSprite;
    UILabel limit_label;
    UILabel modelName_label;
    UILabel sectionName_label;
    UISprite chanllengeBtn;
    

    UI3DModel ui3DModel;

    //TweenPosition
    TweenPosition startTween;
    List<UISprite> allStarsList = new List<UISprite>();

    UISprite modelQuilitySprite;

    Transform allstars;

    Transform modelTran;

    UISprite challengeEffectSpr;
    GameObject challengeEffect;
    /// <summary>
    /// Stays true until the first SetInfo. While it is true, OnEnable does nothing, so a node
    /// enabled before it has data keeps its reset look.
    /// </summary>
    bool isInstantiate = true;
    /// <summary>
    /// Blocks a second load request while the challenge effect is still loading; the load callback
    /// clears it.
    /// </summary>
    bool isLoadingEffect = false;

    GameObject eliteFlag;

    UILabel lvlimit_label;

    /// <summary>
    /// Set when a show-type-2 node is passed as new, and never cleared in this class. It switches
    /// both OnEnable and the greying below to the final-node layout.
    /// </summary>
    bool isTheLast = false;

    void Awake()
    {
        normalSection_tex = this.transform.Find("normalSection_tex").GetComponent<UITexture>();
        finalSection_tex = this.transform.Find("finalSection_tex").GetComponent<UITexture>();
        modelSprite = transform.Find("modelSprite").GetComponent<UISprite>();
        effectSprite = this.transform.Find("effectSprite").GetComponent<UISprite>();
        limit_label = this.transform.Find("limit_label").GetComponent<UILabel>();
        modelName_label = this.transform.Find("modelName_label").GetComponent<UILabel>();
        sectionName_label = this.transform.Find("sectionName_label").GetComponent<UILabel>();
        chanllengeBtn = this.transform.Find("chanllengeBtn").GetComponent<UISprite>();
        startTween = GetComponentInChildren<TweenPosition>(true);
        modelQuilitySprite = this.transform.Find("modelQuilitySprite").GetComponent<UISprite>();
        allstars = transform.Find("allStarsList");
        challengeEffectSpr = this.transform.Find("challengeEffectSpr").GetComponent<UISprite>();
        eliteFlag = allstars.transform.Find("elite_flag").gameObject;
        lvlimit_label = this.transform.Find("lvlimit_label").GetComponent<UILabel>();

        // The stars are collected in order star0 to star2, because SetInfo lights star i when i +
        // 1 is within the section's star count.
        for (int i =0;i< 3;i++)
        {
            UISprite star = allstars.Find("star"+i).GetComponent<UISprite>();
            allStarsList.Add(star);
        }

        ResetComponent();
    }

    /// <summary>
    /// Works out which section is open next and styles this node against it. The texture and tween
    /// are left to OnEnable.
    /// </summary>
    public void SetInfo(StorylineInfo info,bool isNew = false,float delay = 0f)
    {
        sectionInfo = info;

        if(isInstantiate)
        {
            isInstantiate = false;
        }
        eliteFlag.SetActive(info.Degree == SectionDifficultDegree.Elite);
        if (isNew)
        {
            // Show type 2 gets a 3D model on the model sprite, created only once and reused, plus
            // a larger collider and no rotation. OnEnable is called directly because the object is
            // already active, so Unity would not run it again.
            if (sectionInfo.SectionShowType == 2)
            {
                isTheLast = true;
                if(ui3DModel == null)
                {
                    ui3DModel = UI3DModelMgr.Pool(modelSprite.transform.gameObject);
                    this.GetComponent<BoxCollider>().size = new Vector2(200, 400);
                    ui3DModel.SetRotateStatus(false);
                }
                OnEnable();
            }
            else
            {
                // Other new nodes are hidden first. The delay coroutine runs on the parent
                // StorylinePanel, because a coroutine cannot run on an inactive object. Turning
                // the object back on runs OnEnable, which plays the entrance tween.
                gameObject.SetActive(false);
                transform.GetComponentInParent<StorylinePanel>().StartCoroutine(PlayDelay(delay));
            }
        }
        
        StorylineManager manager = UIMsgReceive.instance.allManagers[typeof(StorylineManager).ToString()] as StorylineManager;
        int sectionId;
        // A current challenge section of 0 means none is recorded, so the first section of the
        // first chapter is used instead.
        if (manager.GetCurrentChallengeSection() != 0)
        {
            sectionId = manager.GetCurrentChallengeSection();
        }
        else
        {
            sectionId = StorylineManager.GetAllChaptersObject().Values.First().GetAllSectionObjects().First().Value.GetConfig()._id;
        }
        int chapterId = StorylineManager.GetChapterIDByConfigKey(sectionId);
        int currentSectionNum = StorylineManager.GetSectionIDByConfigKey(sectionId);
        StorylineInfo currentInfo = StorylineManager.GetStorylineInfo(chapterId,currentSectionNum);
        StorylineInfo toOpenInfo = null;
        // With a section recorded that has a next id, the section to open is that next one;
        // otherwise it is the current section itself. Example: recorded 1-3 with next 1-4 makes
        // 1-4 the section to open.
        if (currentInfo.GetConfig()._next_id != 0 && manager.GetCurrentChallengeSection() != 0)
        {
            int nextChapterId = StorylineManager.GetChapterIDByConfigKey(currentInfo.GetConfig()._next_id);
            int nextSectionId = StorylineManager.GetSectionIDByConfigKey(currentInfo.GetConfig()._next_id);
            toOpenInfo = StorylineManager.GetStorylineInfo(nextChapterId,nextSectionId);
        }else
        {
            toOpenInfo = currentInfo;
        }

        int lvLimit = 0;
        // The level limit is the third ';' field of the config, so "x;y;30" gives 30. Fewer than
        // three fields leave 0, which any level meets.
        string[] limits = info.GetConfig()._limit.Split(';');
        if(limits.Length > 2)
        {
            lvLimit = limits[2].AFToInt(0);
        }
        canChallenge = Global.mInterClient.mMainCharacter.mLevel >= lvLimit;

        // The button and effect appear only on a node flagged isSelf that the player's level
        // allows. The effect object is loaded only once and kept for later calls.
        if (sectionInfo.isSelf&& canChallenge)
        {
            chanllengeBtn.gameObject.AFShow();
            challengeEffectSpr.gameObject.AFShow();
            if (challengeEffect == null && !isLoadingEffect)
            {
                isLoadingEffect = true;

                var effectParam = new UIEffectParam();
                effectParam.uiCenterSprite = challengeEffectSpr;
                effectParam.effectName = challengeEffectName;
                effectParam.parentTf = challengeEffectSpr.transform;

                effectParam.loadDoneAction = (theEffect) =>
                {
                    challengeEffect = theEffect;
                    isLoadingEffect = false;
                };
                UIEffectManager.Instance.LoadUIEffect(effectParam, SourceLoderType.EFECT);
            }
        }else
        {
            chanllengeBtn.gameObject.AFHide();
            challengeEffectSpr.gameObject.AFHide();
        }

        // The label is hidden by default and shown only for the exact section to open when it is
        // locked.
        lvlimit_label.gameObject.AFHide();

        // With section 2-4 to open and the level met, 1-x nodes and 2-1 to 2-4 are open with
        // stars, while 2-5 and later chapters are greyed. If the level is too short, every node is
        // greyed except earlier chapters, which keep their look. The final node's texture is never
        // greyed.
        if (sectionInfo.Chapter < toOpenInfo.Chapter && canChallenge)
        {
            allstars.gameObject.SetActive(true);
            if (!isTheLast)
            {
                Global.SetGrey(normalSection_tex, false);
            }
        }
        else if (sectionInfo.Chapter == toOpenInfo.Chapter)
        {
            if (!canChallenge || sectionInfo.Section > toOpenInfo.Section)
            {
                allstars.gameObject.SetActive(false);
                if (!isTheLast)
                {
                    Global.SetGrey(normalSection_tex, true);
                }

                if (sectionInfo.Section == toOpenInfo.Section &&  !isTheLast)
                {
                    lvlimit_label.gameObject.AFShow();
                    lvlimit_label.text = Global.GetTip("STORYLINEPLAYER_LEVEL_LIMIT", lvLimit);
                    lvlimit_label.color = Global.mInterClient.mMainCharacter.mLevel >= sectionInfo.PlayerLevelLimit ? nonPlayerLevelLimit : playerLevelLimit;
                }
            }
            else
            {
                allstars.gameObject.SetActive(true);
                if (!isTheLast)
                {
                    Global.SetGrey(normalSection_tex, false);
                }
            }
        }
        else if (!canChallenge || sectionInfo.Chapter > toOpenInfo.Chapter)
        {
            allstars.gameObject.SetActive(false);
            if (!isTheLast)
            {
                Global.SetGrey(normalSection_tex, true);
            }
        }

        // Lights the first sectionStars stars: 2 stars light star0 and star1, and star2 keeps the
        // background sprite.
        for (int i=0;i<allStarsList.Count;i++)
        {
            allStarsList[i].spriteName = (i + 1)  <= sectionInfo.sectionStars ? starSpriteName : starSpriteBGName;
        }

        bool isChallenged = false;
        Transform petTran = allstars.Find("petIcon");
        UITexture petTex = petTran.GetComponent<UITexture>();
        // A node counts as challenged when its config id is at or below the current challenge
        // section id. This compares ids by size, so it depends on ids rising along the story.
        if (manager != null && manager.GetCurrentChallengeSection() > 0 && info.GetConfig()._id <= manager.GetCurrentChallengeSection())
        {
            isChallenged = true;
        }
        if (petTran != null)
        {
            petTran.gameObject.SetActive(isChallenged);
        }
        if (isChallenged)
        {
            List<CommonAwardInfo> sweepAwards = info.SweepRewrds();
            List<int> petCar = new List<int>();
            for (int i = 0; i < sweepAwards.Count; i++)
            {
                // Only typeIds strictly between 11200 and 11299 are kept; the first one found
                // drives both the icon and its click.
                if (sweepAwards[i].typeId > 11200 && sweepAwards[i].typeId < 11299)
                {
                    petCar.Add(sweepAwards[i].typeId);
                }
            }


            if (petCar.Count > 0)
            {
                if (petTran != null)
                {
                    petTran.gameObject.AFShow();

                    // Replaces any earlier click handler, so a node that is set up again opens the
                    // tip for its new first typeId.
                    UIEventListener.Get(petTran.gameObject).onClick = (GameObject go) =>
                    {
                        Dictionary<string, object> dicParam = new Dictionary<string, object>();
                        dicParam.Add("typeid", petCar[0]);
                        MsgDispatch.SendMsg("ItemTipsViewData_ShowTips", dicParam);
                    };

                }

                if (petTex != null)
                {
                    // The icon path is the good-icon folder plus the typeId.
                    UITextureParam tp = new UITextureParam(petTran.gameObject);
                    tp.texturePath = AssetsManager.data_GoodIconPath + petCar[0];
                    tp.texture = petTex;
                    tp.isMakePixelPerfect = true;
                    UITextureManager.Instance.LoadTexture(tp, true);
                }
    
            }
            else
            {
                if(petTran!= null)
                {
                    petTran.gameObject.AFHide();
                }
            }
        }
        // Overwrites the label text with the total-level string of the same limit. Whether the
        // label shows was settled above.
        lvlimit_label.text = Global.GetTip("STORYLINEPLAYER_LEVEL_LIMIT", Global.GetTotalLevelString(lvLimit));
    }

    /// <summary>
    /// Hides every part, turns off the tween and lights no star. The tween start is set so nothing
    /// shows until SetInfo and OnEnable fill them in.
    /// </summary>
    void ResetComponent()
    {
        normalSection_tex.transform.gameObject.SetActive(false);
        finalSection_tex.transform.gameObject.SetActive(false);
        modelSprite.gameObject.SetActive(false);
        effectSprite.gameObject.SetActive(false);
        chanllengeBtn.gameObject.SetActive(false);
        challengeEffectSpr.gameObject.SetActive(false);

        startTween.enabled = false;
        startTween.from = Vector3.up * tweenPosStartPositionY;

        // Turns the tween off once it ends, so it cannot replay until OnEnable resets it.
        EventDelegate onFinish = new EventDelegate(()=> 
        {
            this.startTween.enabled = false;
        });
        startTween.SetOnFinished(onFinish);

        allStarsList.ForEach((UISprite spr) =>
        {
            spr.spriteName = starSpriteBGName;
        });

        modelQuilitySprite.gameObject.SetActive(false);

        limit_label.text = string.Empty;
        modelName_label.text = string.Empty;
        sectionName_label.text = string.Empty;

        allstars.gameObject.SetActive(false);
    }

    /// <summary>
    /// Runs on every activation after SetInfo has run once. It lays out either the final node or an
    /// ordinary node from the stored section.
    /// </summary>
    void OnEnable()
    {
        if(sectionInfo!= null&& isInstantiate == false)
        {
            if (isTheLast)
            {
                allstars.localPosition = finalVector;
                this.startTween.enabled = false;
                this.transform.localPosition = sectionInfo.SectionPos;

                normalSection_tex.gameObject.SetActive(false);

                modelQuilitySprite.gameObject.SetActive(true);

                modelQuilitySprite.spriteName = modelQuilityList.Find((ModelQualitySpriteNamePairs pairs) =>
                {
                    return pairs.quality == sectionInfo.SectionModelQuility;
                }).qualitySpriteName;
                modelQuilitySprite.MakePixelPerfect();

                // Clears any texture already loaded so the new one replaces it when the node is
                // enabled again.
                if (finalSection_tex.mainTexture != null)
                {
                    UITextureManager.Instance.ClearTexture(finalSection_tex);
                }

                UITextureParam up = new UITextureParam(finalSection_tex.gameObject);
                up.texturePath = AssetsManager.data_CommonTexPath+finalTexName;
                up.texture = finalSection_tex;
                up.isMakePixelPerfect = true;
                UITextureManager.Instance.LoadTexture(up, true);
                finalSection_tex.gameObject.SetActive(true);

                modelSprite.gameObject.SetActive(true);
                effectSprite.gameObject.SetActive(false);

                modelName_label.text = sectionInfo.SectionModelShowName;

                lvlimit_label.gameObject.AFHide();

                limit_label.text = Global.GetTip("STORYLINEPLAYER_LEVEL_LIMIT",  sectionInfo.PlayerLevelLimit);
                if(isTheLast)
                {
                    limit_label.text = Global.GetTip("STORYLINEPLAYER_LEVEL_LIMIT", Global.GetTotalLevelString(sectionInfo.PlayerLevelLimit));
                }
                // Shows the label in nonPlayerLevelLimit once the level is reached, and in
                // playerLevelLimit while it is not.
                limit_label.color = Global.mInterClient.mMainCharacter.mLevel >= sectionInfo.PlayerLevelLimit ? nonPlayerLevelLimit : playerLevelLimit;
                limit_label.gameObject.SetActive(true);

                
                normalSection_tex.gameObject.SetActive(false);
                // Loads the section's model on the model sprite with the victory animation, using
                // the WorldOpen screen id. It relies on ui3DModel, which SetInfo creates for
                // show-type-2 nodes.
                PlayerSculptParam psp = new PlayerSculptParam();
                psp.instanceID = sectionInfo.SectionModelID;
                psp.systemUId = (int)UI3DModelEnum.UI3DModelScreen.WorldOpen;
                psp.defaultAni = (int)RoleAnimator.Global_Victory;
                psp.centerSprite = modelSprite;
                ui3DModel.LoadOtherModel(psp);

            }
            else
            {
                allstars.localPosition = normalVector;
                limit_label.gameObject.SetActive(false);
                modelQuilitySprite.gameObject.SetActive(false);
                finalSection_tex.gameObject.SetActive(false);
                modelSprite.gameObject.SetActive(false);
                if (normalSection_tex.mainTexture != null)
                {
                    UITextureManager.Instance.ClearTexture(normalSection_tex);
                }
                UITextureParam up = new UITextureParam(normalSection_tex.gameObject);
                up.texturePath = AssetsManager.data_CommonTexPath+sectionInfo.SectionTexName;
                up.texture = normalSection_tex;
                up.isMakePixelPerfect = true;
                UITextureManager.Instance.LoadTexture(up, true);
                normalSection_tex.gameObject.SetActive(true);
                effectSprite.gameObject.SetActive(!sectionInfo.IsPassSection());
                modelName_label.text = "";
                limit_label.text = "";
                // The node starts at its own X but at the Inspector start height, so it moves only
                // vertically into place. With SectionPos (100, 50, 0) and a start Y of 400, it
                // moves from (100, 400, 0) to (100, 50, 0).
                startTween.from = Vector3.right * sectionInfo.SectionPos.x + Vector3.up * tweenPosStartPositionY;
                startTween.to = sectionInfo.SectionPos;
                startTween.ResetToBeginning();

                // Only for chapter 1 section 8, the finish handlers, including the disable set in
                // ResetComponent, are replaced by FinishTweenPosition.
                if(sectionInfo.Chapter == 1 && sectionInfo.Section == 8)
                {
                    startTween.onFinished.Clear();
                    startTween.AddOnFinished(new EventDelegate.Callback(FinishTweenPosition));
                }

                startTween.PlayForward();
            }
        }
    }

    IEnumerator PlayDelay(float delayTimes)
    {
        yield return new WaitForSeconds(delayTimes);

        gameObject.SetActive(true);
    }

    /// <summary>
    /// Passed sections and the isSelf section open the detail panel; any other section shows an
    /// alert tip instead.
    /// </summary>
    public void OnClickChallenge()
    {
        Global.PlayTabSound();
        if(sectionInfo != null)
        {
            if (sectionInfo.IsPassSection() || sectionInfo.isSelf)
            {
                UIManager.GetInstance().Open("storylinsectiondetailpanel", sectionInfo);
            }
            else
            {
                Global.Alert(Global.GetTip("STORYLINEPLAYER_CHALLENGE_TIMES_1"));
            }
        }
    }

    /// <summary>
    /// Broadcasts that the section move has finished; it has no arguments and changes no state
    /// here.
    /// </summary>
    public void FinishTweenPosition()
    {
        MsgDispatch.SendMsg(StorylineMsg.SECTION_FINISH_MOVE);
    }
}
