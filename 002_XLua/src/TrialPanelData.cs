/*
 * Drives a layered trial panel that reuses three rows to show every layer. TrialPanelData creates
 * the rows and waits for a brief-info message carrying the highest finished layer. It then sets
 * the TrialWrapContent index range so that row positions map to layer numbers, and enables it.
 * Each row it fills gets a TrialPanelItemDataParam, and TrialPanelItemData draws that layer's
 * state, rewards and challenge button. Rows stack upward, so near the last layer the scroll view
 * is shifted by hand. Rank entries from the same message are trimmed and passed to
 * ExperiencePanelLogic.
 */
using copy;
using DG.Tweening;
using LogicLibrary;
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;
using AllaNor;

/// <summary>
/// 试炼面板
/// </summary>
[Hotfix]
public class TrialPanelData : MonoBehaviour
{
    public GameObject rank_go;
    public UIScrollView rankPanel_sv;
    public UIButton help_btn;
    public UITableAdapter rankGrid_grid;
    public GameObject rankPlayerItem_pref;

    private ExperiencePanelLogic logic;
    /// <summary>
    /// Highest finished layer from the last brief-info message. It is 0 until one arrives, and
    /// every row compares its own layer against it.
    /// </summary>
    private int maxLayer;

    public GameObject TrialPanelItem;
    public UIScrollView trialPanelItem_sv;
    public UIGrid trialPanelItem_grid;
    public TrialWrapContent trialPanelItem_wrap;
    [HideInInspector]
    public List<TrialPanelItemData> TrialPanelItemList = new List<TrialPanelItemData>();
    private int maxTrialPanelItemListCount = 3;
    public int MaxTrialPanelItemListCount
    {
        get { return maxTrialPanelItemListCount; }
        // Only a negative value is stored, as its absolute value; zero or positive input leaves
        // the current count.
        set
        {
            if (value < 0)
                maxTrialPanelItemListCount = Math.Abs(value);
        }
    }
    private List<RankRoleInfo> infoList;
    public bool showRank = false;
    /// <summary>
    /// UpdateBirefInfo keeps at most this many leading rank entries.
    /// </summary>
    public int showRankLength = 3;

    #region Mono

    private void Awake()
    {
        trialPanelItem_grid.onReposition += OnResetTrialPanelItemGridPos;
        SetMaxTrialPanelItemListCount(3);
        // The wrap content stays off until UpdateBirefInfo sets the index range; enabling it there
        // lets its Start place and fill the rows with the final range.
        if (trialPanelItem_wrap.enabled)
        {
            trialPanelItem_wrap.enabled = false;
        }
        trialPanelItem_wrap.onInitializeItem += OnInitializeItem;
        // Row spacing matches the grid cell height, because row positions are divided by itemSize
        // to get realIndex.
        trialPanelItem_wrap.itemSize = (int)trialPanelItem_grid.cellHeight;
        for (int i = 0; i < MaxTrialPanelItemListCount; i++)
        {
            TrialPanelItemData item = Global.AddWidget<TrialPanelItemData>(trialPanelItem_grid.transform, TrialPanelItem);
            item.gameObject.name = i.ToString();
            TrialPanelItemList.Add(item);
        }
        trialPanelItem_grid.Reposition();
        MsgDispatch.AddListener("Trail_TrailPanelData_UpdateBriefInfo", UpdateBirefInfo);
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }
    }

    private void OnInitializeItem(GameObject go, int index, int realIndex)
    {
        TrialPanelItemDataParam param = new TrialPanelItemDataParam();
        // Maps realIndex to a layer as |minIndex| + 1 + realIndex. With maxLayer 4 the range
        // starts at -4, so realIndex 0 gives layer 5, the next one to challenge, and -4 gives
        // layer 1.
        param.config = logic.GetCommonCopyConfigDb(100, Math.Abs(trialPanelItem_wrap.minIndex) + 1 + realIndex);
        param.curLayer = maxLayer;
        param.experiencePanelLogic = logic;
        TrialPanelItemList[index].SetData(param);
    }

    private void OnResetTrialPanelItemGridPos()
    {
        trialPanelItem_sv.ResetPosition();
    }

    public void SetMaxTrialPanelItemListCount(int count)
    {
        MaxTrialPanelItemListCount = count;
    }

    private void OnEnable()
    {
        
    }

    private void OnDisable()
    {
        
    }

    private void OnDestroy()
    {
        // Removes exactly what Awake added, so the dispatcher and the grid keep no handlers of a
        // destroyed panel.
        MsgDispatch.RemoveListener("Trail_TrailPanelData_UpdateBriefInfo", UpdateBirefInfo);
        trialPanelItem_grid.onReposition -= OnResetTrialPanelItemGridPos;
        trialPanelItem_wrap.onInitializeItem -= OnInitializeItem;
    }

    #endregion

    public void Init()
    {
        if (logic == null)
        {
            logic = ModelManager.Instance.Get<ExperiencePanelLogic>();
        }
        // Only sends the request; the rows and ranking change later, in UpdateBirefInfo, the
        // listener Awake registered for the brief-info message.
        logic.GetBriefInfo(100);
    }
    private void UpdateBirefInfo(object param)
    {
        // A non-null object of another type makes this cast throw; null passes the cast and the
        // check below skips everything.
        S_C_Brief_Info info = (S_C_Brief_Info)param;
        if (info != null)
        {
            bool setMinIndex0 = false;
            maxLayer = info.nFinishMaxLayer;
            copy_common_configDB config_1 = logic.GetCommonCopyConfigDb(100, 1);
            // With no layer finished, the range is realIndex 0 to max_layer - 1, which is layers 1
            // to max_layer with layer 1 in the bottom row.
            if (maxLayer == 0)
            {
                trialPanelItem_wrap.minIndex = 0;
                trialPanelItem_wrap.maxIndex = config_1._max_layer - 1;
            }
            else if (maxLayer > config_1._max_layer - MaxTrialPanelItemListCount)
            {
                // Near the last layer the range is pinned to the final three layers: with
                // max_layer 20, minIndex -17 and maxIndex 2 give layers 18, 19 and 20 for
                // realIndex 0 to 2.
                trialPanelItem_wrap.minIndex = -Math.Abs(config_1._max_layer) + MaxTrialPanelItemListCount;
                trialPanelItem_wrap.maxIndex = MaxTrialPanelItemListCount - 1;
                setMinIndex0 = true;
            }
            else
            {
                // Otherwise realIndex 0 is layer maxLayer + 1. With max_layer 20 and maxLayer 4,
                // minIndex -4 and maxIndex 15 cover layers 1 to 20.
                trialPanelItem_wrap.minIndex = -Math.Abs(maxLayer);
                trialPanelItem_wrap.maxIndex = config_1._max_layer - (Math.Abs(maxLayer) + 1);
            }
            trialPanelItem_wrap.enabled = true;

            infoList = new List<RankRoleInfo>();
            // Copies only the first showRankLength entries; a shorter rank list in the message
            // gives a shorter list here.
            for (int i = 0; i < info.rank.Count; i++)
            {
                if (i < showRankLength)
                {
                    infoList.Add(info.rank[i]);
                }
            }
            // The second argument is true while showRank is false; OnRankClick flips it and sends
            // the same list again.
            SetRankMsg(infoList, !showRank);

            if (setMinIndex0)
            {
                    // With max_layer 20 and maxLayer 18, the next layer, 19, is the middle row, so
                    // the view and its clip offset move by one itemSize.
                    if (maxLayer == config_1._max_layer - 2)
                    {
                        //从底向上的偏移
                        trialPanelItem_sv.transform.localPosition = Vector3.right * trialPanelItem_sv.transform.localPosition.x +
                            Vector3.down * (trialPanelItem_wrap.itemSize + Math.Abs(trialPanelItem_wrap.transform.localPosition.y));
                        //从顶向下的偏移
                        trialPanelItem_sv.panel.clipOffset = Vector2.up * trialPanelItem_wrap.itemSize;
                    }
                    else if (maxLayer >= config_1._max_layer - 1)
                    {
                        // For maxLayer 19 or 20 the top row, layer 20, is brought into view by
                        // moving two item sizes plus the wrap content's own y. Position and
                        // clipOffset change together so the clipped area follows the view.
                        trialPanelItem_sv.transform.localPosition = Vector3.right * trialPanelItem_sv.transform.localPosition.x +
                           Vector3.down * (trialPanelItem_wrap.itemSize * (MaxTrialPanelItemListCount - 1) + trialPanelItem_wrap.transform.localPosition.y);
                        trialPanelItem_sv.panel.clipOffset = Vector2.up * (trialPanelItem_wrap.itemSize * (MaxTrialPanelItemListCount - 1) + 2 * trialPanelItem_wrap.transform.localPosition.y);
                    }
            }
        }
    }
    /// <summary>
    /// 排名点击
    /// </summary>
    public void OnRankClick()
    {
        // Does nothing before the first brief-info message, since the list is built there.
        if (infoList != null)
        {
            showRank = !showRank;
            SetRankMsg(infoList, !showRank);
        }
    }
    private void SetRankMsg(List<RankRoleInfo> infoList, bool resetZero)
    {
        logic.SetRankItemList(rankGrid_grid, rankPlayerItem_pref, infoList, rank_go, 
            Global.GetTip("E_P_L_11341"), resetZero);
    }
    /// <summary>
    /// 挑战点击
    /// </summary>
    public void ChallengeClick()
    {
        // Enters the layer that ExperiencePanelLogic picks from maxLayer; each row's button makes
        // the same call with the maxLayer it was given.
        logic.EnterCopy(100, logic.GetChallengeLayer(maxLayer, 100));
    }
    /// <summary>
    /// 规则点击
    /// </summary>
    public void HelpClick()
    {
        logic.ShowHelp(111);
    }
    /// <summary>
    /// 开始面板界面播放音效
    /// </summary>
    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}

/// <summary>
/// 试炼面板，TrialPanelItem预制对应
/// </summary>
[Hotfix]
public class TrialPanelItemData : MonoBehaviour
{
    private UISprite rewardModel_spr;
    private UITexture reward_tex;
    private UITexture iconChain_tex;
    private UILabel level_lbl;
    private UIScrollView reward_sv;
    private UIGrid reward_grid;
    private UIButton challenge_btn;
    private UILabel challengeTips_lbl;

    private ExperiencePanelLogic experiencePanelLogic;
    private int maxLayer;
    private bool isSelfLayer;
    copy_common_configDB config;
    private UI3DModel ui3DModel;

    private GameObject pass_spr;
    private GameObject nonPass;

    #region Mono

    private void Awake()
    {
        // Child lookups run once. Each name must exist under the row prefab, or Find returns null
        // and the chained GetComponent throws.
        InitReference();
    }

    private void OnEnable()
    {
        // Handlers are added on enable and removed on disable, so a row that is enabled again does
        // not stack them.
        InitListener();
    }

    private void OnDisable()
    {
        DisposeListener();
    }

    private void OnDestroy()
    {
        // Unity runs OnDisable before OnDestroy, so DisposeListener still sees the references this
        // clears.
        DisposeReference();
    }

    #endregion

    private void InitReference()
    {
        rewardModel_spr = transform.Find("RewardModel_spr").GetComponent<UISprite>();
        reward_tex = transform.Find("Reward_tex").GetComponent<UITexture>();
        iconChain_tex = transform.Find("IronChain_tex").GetComponent<UITexture>();
        level_lbl = transform.Find("Level").Find("level_lbl").GetComponent<UILabel>();
        reward_sv = transform.Find("Reward").Find("reward_sv").GetComponent<UIScrollView>();
        reward_grid = reward_sv.transform.Find("reward_grid").GetComponent<UIGrid>();
        challenge_btn = transform.Find("Challenge_btn").GetComponent<UIButton>();
        challengeTips_lbl = transform.Find("ChallengeTips_lbl").GetComponent<UILabel>();
        pass_spr = transform.Find("Pass").gameObject;
        nonPass = transform.Find("nonPass").gameObject;
        InitValues();
    }
    private void InitValues()
    {
        UITextureParam param = new UITextureParam(reward_tex.gameObject);
        // The texture starts loading here but stays hidden until SetData chooses the texture over
        // a 3D model.
        param.texturePath = AssetsManager.data_CommonTexPath + "img_hhfsBOSS";
        param.texture = reward_tex;
        UITextureManager.Instance.LoadTexture(param, true);
        rewardModel_spr.gameObject.SetActive(false);
        reward_tex.gameObject.SetActive(false);
        iconChain_tex.gameObject.SetActive(false);
        level_lbl.text = string.Empty;
        challengeTips_lbl.text = string.Empty;
        challenge_btn.gameObject.SetActive(false);
        isSelfLayer = false;
        // The pooled 3D model is bound to the sprite object and reused by SetModel for each layer
        // the row shows.
        ui3DModel = UI3DModelMgr.Pool(rewardModel_spr.gameObject);
        GameObjectExpand.AFHide(pass_spr);
        GameObjectExpand.AFHide(nonPass);
    }
    private void InitListener()
    {
        UIEventListener.Get(challenge_btn.gameObject).onClick += OnChallengeBtnClick;
        reward_grid.onReposition += OnResetGridPos;
    }
    private void DisposeReference()
    {
        rewardModel_spr = null;
        reward_tex = null;
        iconChain_tex = null;
        level_lbl = null;
        reward_sv = null;
        reward_grid = null;
        challenge_btn = null;
        challengeTips_lbl = null;
        pass_spr = null;
    }
    private void DisposeListener()
    {
        UIEventListener.Get(challenge_btn.gameObject).onClick -= OnChallengeBtnClick;
        reward_grid.onReposition -= OnResetGridPos;
    }

    private void OnResetGridPos()
    {
        reward_sv.ResetPosition();
    }

    private void OnChallengeBtnClick(GameObject go)
    {
        if (experiencePanelLogic != null)
        {
            experiencePanelLogic.EnterCopy(100, experiencePanelLogic.GetChallengeLayer(maxLayer, 100));
        }
    }

    public void SetData(TrialPanelItemDataParam param)
    {
        config = param.config;
        maxLayer = param.curLayer;
        // Example with maxLayer 4: layer 5 is the player's own layer and shows the chain and the
        // challenge button. Layer 3 shows only the pass mark. Layer 7 shows the chain and nonPass.
        isSelfLayer = (param.curLayer + 1) == config._layer;
        if (experiencePanelLogic == null)
        {
            experiencePanelLogic = param.experiencePanelLogic;
        }
        iconChain_tex.gameObject.SetActive(param.curLayer < config._layer);
        challenge_btn.gameObject.SetActive(isSelfLayer);
        pass_spr.SetActive(maxLayer >= config._layer);
        nonPass.SetActive(config._layer > maxLayer + 1);
        level_lbl.text = config._layer +
            Global.GetTip("E_P_L_11341");

        challengeTips_lbl.text =
            Global.GetTip("AwakePanel_suggestTitle") +
            config._recommend_bp;
        experiencePanelLogic.SetAwardItemList(reward_grid,
            experiencePanelLogic.GetRewardMsg(config, maxLayer), true);

        // When the field has a second '|' part, that part is read as a model id and the 3D model
        // replaces the texture; otherwise the texture is shown.
        string[] other_param = config._other_param.Split('|');
        if (other_param.Length > 1)
        {
            reward_tex.gameObject.SetActive(false);
            int avata = other_param[1].AFToInt();
            rewardModel_spr.gameObject.SetActive(true);
            SetModel(avata);
        }
        else
        {
            rewardModel_spr.gameObject.SetActive(false);
            reward_tex.gameObject.SetActive(true);
        }
    }

    private void SetModel(int avata)
    {
        // An id of 0 loads nothing and leaves the model as it is.
        if (avata == 0)
        {
            return;
        }

        if (ui3DModel != null)
        {
            PlayerSculptParam playerSculptParam = new PlayerSculptParam();
            playerSculptParam.instanceID = avata;
            playerSculptParam.systemUId = 1149;
            playerSculptParam.centerSprite = rewardModel_spr;
            ui3DModel.LoadOtherModel(playerSculptParam);
        }
    }
}

/// <summary>
/// Carries one layer's config, the highest finished layer and the shared logic from
/// OnInitializeItem into SetData.
/// </summary>
[Hotfix]
public class TrialPanelItemDataParam
{
    public copy_common_configDB config;
    public int curLayer;
    public ExperiencePanelLogic experiencePanelLogic;
}

[Hotfix]
public class TrialWrapContent : UIWrapContent
{
    /// <summary>
    /// Unity runs Start only once the component is first enabled, which TrialPanelData delays until
    /// minIndex and maxIndex are set.
    /// </summary>
    protected override void Start()
    {
        SortBasedOnScrollMovement();
        // Hooks clip movement so that scrolling recycles rows through OnMove.
        if (mScroll != null) mScroll.GetComponent<UIPanel>().onClipMove = OnMove;
        mFirstTime = false;
    }

    public override void SortBasedOnScrollMovement()
    {
        if (!CacheScrollView()) return;

        mChildren.Clear();
        // Children are taken in hierarchy order with no sorting, the same order in which
        // TrialPanelItemList was filled.
        for (int i = 0; i < mTrans.childCount; i++)
        {
            Transform t = mTrans.GetChild(i);
            if (!hideInactive || t.gameObject.activeInHierarchy) mChildren.Add(t);
        }
        ResetChildPositions();
    }

    protected override void ResetChildPositions()
    {
        for (int i = 0, imax = mChildren.Count; i < imax; ++i)
        {
            Transform t = mChildren[i];
            //试炼特殊化
            t.localPosition = new Vector3(0f, i * itemSize, 0f);
            // Passes child index i, which OnInitializeItem uses to pick the row from
            // TrialPanelItemList.
            UpdateItem(t, i);
        }
    }
}
