/*
 * Drives one entry of a function-preview list. SetData fills it from a level_noticeDB row: the
 * name, either a pooled 3D model or a bobbing icon texture, the reward items and the condition
 * texts. SetServerInfo then applies the server's award state and condition flags, so it must run
 * after SetData, which builds the result list and stores the row it reads. ConditionsShow switches
 * between a lit look, used when every condition is met or the award was taken, and a dim look that
 * lists each condition through reused FunPreConDescView children. The award click sends message
 * 106 with the config key only in the CanGet state with a nonzero key.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using XLua;
using LogicLibrary;

[Hotfix]
public class FunctionPreviewItemData : MonoBehaviour
{
    public Transform effect_tf;
    public GameObject iconPoint_go;
    public UIGrid conditionDesc_grid;
    public GameObject getAward_go;
    public GameObject bg_go;
    public UILabel openLevel_lbl;
    public Transform iconEffect_tf;
    public GameObject grey_go;
    public UIButton bg_btn;
    public UITexture icon_tex;
    public GameObject model_go;
    public UILabel name_lbl;
    public UISprite titlebg_spr;
    public UITexture bgTex;
    public UIDragScrollView dragScrollView;
    public GameObject pubItem;
    public GameObject funPreConDesc;
    public GameObject Select;
    /// <summary>
    /// Avatar id of the model last requested, so SetData skips reloading when the same id arrives
    /// again.
    /// </summary>
    int currentModelID = 0;
    private UI3DModel ui3DModel;
    public Color selectColor;
    public Color unSelectColor;
    public GameObject hasGet_go;
    public UIGrid awardGrid;
    public int configKey;
    public SystemOpenAwardsGetStates systemOpenAwardsGetStates;
    public bool condition1;
    public bool condition2;

    /// <summary>
    /// Condition texts, index-aligned with allConditionResult: entry 0 is the level line, and entry
    /// 1 exists only when the row's _extra_limit is positive.
    /// </summary>
    public List<string> conDescList = new List<string>();
    private GameObject effectGo;
    public const string effectName_GetBtn = "gongneng_lingqu_effect";

    TweenPosition middleIconTwPosition;

    /// <summary>
    /// Maps a condition index to the FunPreConDescView that ConditionsShow last filled for it.
    /// </summary>
    Dictionary<int, FunPreConDescView> allDescDatas = new Dictionary<int, FunPreConDescView>();

    List<bool> allConditionResult = new List<bool>();
    /// <summary>
    /// Background texture last requested, so ConditionsShow loads a texture only when the lit or
    /// dim state changes.
    /// </summary>
    string curBgTexName;

    level_noticeDB selfDb;

    FunctionPreviewPanelLogic panelLogic;

    /// <summary>
    /// Loaded effect objects keyed by effect name, so LoadEffect reuses an entry instead of loading
    /// it again.
    /// </summary>
    Dictionary<string, GameObject> allEffectObjs = new Dictionary<string, GameObject>();

    void AddUIListeners()
    {
    }

    void AddListeners()
    {
    }

    void RemoveListeners()
    {
    }

    void Awake()
    {
        Reset();
    }

    void Start()
    {
        // Loads the award-button effect under effect_tf; after that, ConditionsShow only shows or
        // hides effect_tf.
        LoadEffect(effectName_GetBtn, effect_tf);

        AddUIListeners();
    }

    void Reset()
    {
        if (icon_tex != null)
        {
            icon_tex.gameObject.AFHide();
        }

        model_go.AFHide();
        hasGet_go.AFHide();
        
        if(name_lbl!=null)
        {
            name_lbl.text = "";
        }

        Select.AFHide();
    }

    public void SetSelectStatus(bool isSelect)
    {
        if(isSelect)
        {
            Select.AFShow();
        }
        else
        {
            Select.AFHide();
        }
    }

    /// <summary>
    /// Rebuilds both condition lists from scratch on every call, so results from an earlier
    /// SetServerInfo are replaced by defaults until it runs again. Example: a row with _extra_limit
    /// 2 gives two texts and results [false, true]; with 0 it gives one text and [false].
    /// </summary>
    public void SetData(level_noticeDB config, int configKey, UIScrollView uIScroll = null)
    {
        selfDb = config;

        dragScrollView.scrollView = uIScroll;
        allConditionResult = new List<bool>();
        List<string> conDescList = new List<string>();

        conDescList.Add(Global.GetTip("FunPreview_DescTip", Global.GetTotalLevelString(config._open_level), config._desp_main));

        // The level condition starts unmet and the extra condition starts met; SetServerInfo
        // overwrites both.
        allConditionResult.Add(false);
        if(config._extra_limit>0)
        {
            allConditionResult.Add(true);
            conDescList.Add(config._desp_func);
        }
        this.conDescList = conDescList;

        this.configKey = configKey;
        name_lbl.text = config._system_name;
        // A positive _avata selects the 3D model path; otherwise the icon texture is shown with a
        // position tween.
        if (config._avata > 0)
        {
            if (icon_tex != null)
            {
                icon_tex.gameObject.AFHide();
            }

            model_go.AFShow();
            if (ui3DModel == null)
            {
                // The pooled model is fetched once and kept for later SetData calls.
                ui3DModel = UI3DModelMgr.Pool(model_go);
            }
            if (ui3DModel != null && currentModelID != config._avata)
            {
                PlayerSculptParam param = new PlayerSculptParam();
                param.instanceID = config._avata;
                param.scale = 0.4f;
                param.modelRotate = Vector3.zero;
                param.systemUId = 3002;
                ui3DModel.LoadOtherModel(param);
            }
            currentModelID = config._avata;
        }
        else
        {
            if (icon_tex != null)
            {
                icon_tex.gameObject.AFShow();
            }
            model_go.AFHide();
            // 设置图片
            UITextureParam param = new UITextureParam(icon_tex.gameObject);
            param.texture = icon_tex;
            param.texturePath = AssetsManager.data_GoodIconPath + config._texture; ;
            param.isMakePixelPerfect = true;
            UITextureManager.Instance.LoadTexture(param);

            // The icon bobs between y 75 and y 85 over one second. Begin starts the tween, and the
            // lines after it fix from, to, style and duration.
            Vector3 playFrom = new Vector3(0, 75, 0);
            Vector3 playTo = new Vector3(0, 85, 0);
            float duration = 1;
            middleIconTwPosition = TweenPosition.Begin(iconPoint_go, duration, playTo);
            middleIconTwPosition.from = playFrom;
            middleIconTwPosition.to = playTo;
            middleIconTwPosition.style = UITweener.Style.PingPong;
            middleIconTwPosition.duration = duration;
        }

        if(config._award_show_front>0)
        {
            List<CommonAwardInfo> awardInfos = Global.ParseAwardMsg(config._award_show_front);
            if(awardInfos.Count>0)
            {
                // Existing PubItemView children, inactive ones included, are reused before new
                // ones are made. Example: 5 existing views and 3 awards fill views 0 to 2 and hide
                // 3 and 4. With 2 existing views and 4 awards, both are filled and two more are
                // created from pubItem at scale 0.7.
                var items = awardGrid.transform.GetComponentsInChildren<PubItemView>(true);
                List<PubItemView> allitemViews =  items.Length > 0 ? items.ToList() : new List<PubItemView>();
                if(allitemViews.Count>awardInfos.Count)
                {
                    for(int i=0;i<allitemViews.Count;i++)
                    {
                        if(i<awardInfos.Count)
                        {
                            UtilItemParam param = new UtilItemParam();
                            param.mParent = awardGrid.transform;
                            param.mTypeID = awardInfos[i].typeId;
                            param.mZipNum = awardInfos[i].num;
                            allitemViews[i].Create(param);
                            allitemViews[i].gameObject.SetActive(true);
                        }
                        else
                        {
                            allitemViews[i].gameObject.SetActive(false);
                        }
                    }
                }
                else
                {
                    for(int i=0;i<awardInfos.Count;i++)
                    {
                        UtilItemParam param = new UtilItemParam();
                        param.mParent = awardGrid.transform;
                        param.mTypeID = awardInfos[i].typeId;
                        param.mZipNum = awardInfos[i].num;
                        if(i<allitemViews.Count)
                        {
                            allitemViews[i].Create(param);
                            allitemViews[i].gameObject.SetActive(true);
                        }
                        else
                        {
                            PubItemView itemView = Global.AddWidget<PubItemView>(awardGrid.transform, pubItem);
                            itemView.Create(param);
                            itemView.transform.AFSetScaleAll(0.7f);
                            allitemViews.Add(itemView);
                        }
                    }
                }
                // Lays the grid out again after items were shown, hidden or added.
                awardGrid.Reposition();
            }
        }
    }

    /// <summary>
    /// Does nothing without a parent transform. For a cached effect, it resets the first child's
    /// local position to zero (only for the award-button effect) and applies AFHideShow. Otherwise
    /// it requests a load whose callback caches the object and does the same reset.
    /// </summary>
    private void LoadEffect(string effectName = "", Transform effTran = null)
    {
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                var effGo = allEffectObjs[effectName].transform.GetChild(0);
                if (effGo != null && effectName == effectName_GetBtn) (effGo).transform.localPosition = Vector3.zero;//Vector3.zero reset effect location;
                allEffectObjs[effectName].AFHideShow();
            }
            else
            {
                UIEffectParam param = new UIEffectParam();
                param.effectName = effectName;
                param.uiCenterSprite = effTran.GetComponent<UISprite>();
                param.parentTf = effTran;
                param.loadDoneAction = (go) =>
                {
                    // Keeps a second finished load of the same name from adding a duplicate key.
                    if (!allEffectObjs.ContainsKey(effectName))
                    {
                        allEffectObjs.Add(effectName, go);
                    }
                    var effGo = allEffectObjs[effectName].transform.GetChild(0);
                    if (effGo != null && effectName == effectName_GetBtn) (effGo).transform.localPosition = Vector3.zero;//Vector3.zero reset effect location;
                };
                UIEffectManager.Instance.LoadUIEffect(param);

            }
        }
    }

    public void OnClickGetAwards()
    {
        // Only the CanGet state with a nonzero key sends the claim; every other case shows the tip
        // instead.
        if(systemOpenAwardsGetStates == SystemOpenAwardsGetStates.CanGet&&configKey!=0)
        {
            GetFunctionPreviewProxy().SendMsg(106,configKey);
        }
        else
        {
            Global.Alert(Global.GetTip("L_R_I_1"));
        }
    }

    /// <summary>
    /// Must follow SetData, because it indexes allConditionResult and reads selfDb. Index 1 is
    /// written only when the row has an extra condition, which matches the list SetData built.
    /// </summary>
    public void SetServerInfo(Misc.SystemOpenAwardState winGetState)
    {
        // The server's integer state is cast directly to the enum.
        SystemOpenAwardsGetStates state = (SystemOpenAwardsGetStates)winGetState.state;

        LoggerHelper.Debug("功能预告==state-->" + (int)state);
        systemOpenAwardsGetStates = state;
        // The taken marker must be set before ConditionsShow, which reads hasGet_go.activeSelf to
        // pick the lit look.
        hasGet_go.SetActive(state == SystemOpenAwardsGetStates.HasGot);
        SettingGetBtnState();

        allConditionResult[0] = winGetState.levelLimit;
        if(selfDb._extra_limit>0)
        {
            allConditionResult[1] = winGetState.task150Limit;
        }
        condition1 = winGetState.levelLimit;
        condition2 = winGetState.task150Limit;
        ConditionsShow(winGetState.levelLimit,winGetState.task150Limit);
    }

    /// <summary>
    /// Hides every child first. In the dim case it shows the first conDescList.Count children again
    /// and instantiates more from funPreConDesc when there are too few. Example: two texts and one
    /// existing child reuse that child for index 0 and instantiate a new one for index 1.
    /// </summary>
    void ConditionsShow(bool levelLimit = false, bool task150Limit = false)
    {
        var allChildList = new List<GameObject>();

        for (int i = 0, imax = conditionDesc_grid.transform.childCount; i < imax; i++)
        {
            GameObject childGo = conditionDesc_grid.transform.GetChild(i).gameObject;
            childGo.AFHide();
            allChildList.Add(childGo);
        }

        // Lit when every condition is met or the award has been taken; the condition lines stay
        // hidden and the open-level label shows.
        if(ConditionIsAll()||hasGet_go.activeSelf)
        {
            if (curBgTexName != "img_yg_deng2")
            {
                curBgTexName = "img_yg_deng2";
                titlebg_spr.spriteName = "img_yg_mcdt";
                name_lbl.effectColor = selectColor;
                LoadTexture(curBgTexName);
            }
            effect_tf.gameObject.AFShow();
            openLevel_lbl.gameObject.AFShow();
        }
        else
        {
            if (curBgTexName != "img_yg_deng1")
            {
                curBgTexName = "img_yg_deng1";
                titlebg_spr.spriteName = "img_yg_mcdt1";
                name_lbl.effectColor = unSelectColor;
                LoadTexture(curBgTexName);
            }
            effect_tf.gameObject.AFHide();
            for (int i = 0; i < conDescList.Count; i++)
            {
                GameObject go;
                if (i < allChildList.Count)
                {
                    go = allChildList[i];
                    go.AFShow();
                }
                else
                {
                    go = Instantiate(funPreConDesc);
                    go.name = funPreConDesc.name;
                    go.transform.SetParent(conditionDesc_grid.transform, false);
                }

                // These keys are the ones InitShowInfo reads; the bool is boxed here and parsed
                // back from its string form there.
                Dictionary<string, object> desc = new Dictionary<string, object>();
                desc.Add("Content", conDescList[i]);
                desc.Add("OverResult", allConditionResult[i]);
                var view = go.transform.GetComponent<FunPreConDescView>();
                view.InitShowInfo(desc);
                if (!allDescDatas.ContainsKey(i))
                {
                    allDescDatas.Add(i, view);
                }
                else
                {
                    allDescDatas[i] = view;
                }
            }
            conditionDesc_grid.Reposition();
            openLevel_lbl.gameObject.AFHide();
        }
    }

    /// <summary>
    /// Returns true only if every entry is true, so an empty list also gives true.
    /// </summary>
    bool ConditionIsAll()
    {
        bool result = true;
        for (int i = 0; i < allConditionResult.Count; i++)
        {
            if (!allConditionResult[i]) { result = false; break; }
        }
        return result;
    }

    void LoadTexture(string texName = "")
    {
        UITextureParam param = new UITextureParam(bgTex.gameObject);
        param.texture = bgTex;
        param.texturePath = AssetsManager.data_CommonTexPath + texName;
        UITextureManager.Instance.LoadTexture(param);
    }
    /// <summary>
    /// 设置领取按钮状态
    /// </summary>
    void SettingGetBtnState()
    {
        // The sprite marks whether the award can be claimed now.
        if (systemOpenAwardsGetStates == SystemOpenAwardsGetStates.CanGet)
        {
            getAward_go.GetComponent<UISprite>().spriteName = "img_yg_lq";
        }
        else
        {
            getAward_go.GetComponent<UISprite>().spriteName = "img_yg_lqh";
        }

        // The button is hidden once the award is taken; hasGet_go shows instead.
        if (systemOpenAwardsGetStates == SystemOpenAwardsGetStates.HasGot)
        {
            getAward_go.AFHide();
        }
        else
        {
            getAward_go.AFShow();
        }
    }

    FunctionPreviewPanelLogic GetFunctionPreviewProxy()
    {
        // The panel logic is looked up once and cached for later claims.
        if (panelLogic == null)
        {
            panelLogic = ModelManager.Instance.Get<FunctionPreviewPanelLogic>();
        }
        return panelLogic;
    }

    public void GetAwardClick(GameObject go)
    {
        PlaySound();
        OnClickGetAwards();
    }

    public void BgClick()
    {
        // Passes this item itself as the message argument.
        AllaNor.MsgDispatch.SendMsg("PetSystemLogic_CLICK_INFO_ITEM", this);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
