#region Header

/**
 * 名字：功能预告数据
 * 日期：2017.2.3
 * 描述：显示应该预览（）
 */

#endregion

#region Using

using System.Collections;
using System.Linq;
using DataLibrary;
using UnityEngine;
using UnityEngine.UI;
using GarteRel;
using AllaNor;

#endregion

/// <summary>
/// Drives the main-screen function preview widget. It picks the level_noticeDB entry with the
/// lowest open level above the player's level and shows that entry's system name and level-prefixed
/// description, plus either a 3D model or an icon texture. Refreshes come from the MsgDispatch
/// messages registered in Awake and removed in OnDestroy, and from OnEnable. Both OnLevelChange and
/// OnPlayerLevelChange call GetNextPreview, which also sets hasAward, and each reads that flag
/// right after the call. SetObjContentState shows or hides objContent and broadcasts F_PreviewShow.
/// SettingContentState separately moves objContent to verFarVec on some maps.
/// </summary>
public class NewFunctionPreviewData : MonoBehaviour
{
    #region UI Field

    public UISprite modelTrans_spr;
    public GameObject redPoint;
    /// <summary>
    /// Set from the F_SetFunctionPreviewActive payload. When false, the content is hidden unless
    /// hasAward is set.
    /// </summary>
    private bool show = true;
    public GameObject objContent;
    public UILabel systemLabel;
    public UILabel labelTitle;
    public UITexture iconMain;
    public UISprite di_EffParent;

    private GameObject effect2;

    #endregion

    #region Private Field

    /// <summary>
    /// Open level of the entry currently on display. OnClicked passes it to the preview panel.
    /// </summary>
    private int locateIndex = 0;

    /// <summary>
    /// Avatar id of the model last loaded, so a refresh with the same id does not load it again. It
    /// starts at 0, and only ids above 0 lead to a model load.
    /// </summary>
    private int curAvata = 0;

    UI3DModel ui3DModel;
    /// <summary>
    /// Local position used to park objContent far from its parent without deactivating it (see
    /// SettingContentState).
    /// </summary>
    private Vector3 verFarVec = new Vector3(0,99999);
    /// <summary>
    /// Set by GetNextPreview when no entry lies above the player's level but the FunctionPreiew red
    /// point is lit.
    /// </summary>
    private bool hasAward = false; 
    #endregion

    #region Public Methods
    private bool isLoad = false;

    /// <summary>
    /// 使用生命周期
    /// </summary>
    private void Awake()
    {
        // Takes a pooled 3D model holder bound to modelTrans_spr. Later model loads go through it
        // and are skipped when it is null.
        ui3DModel = UI3DModelMgr.Pool(modelTrans_spr.gameObject);

        // Each listener added here has a matching RemoveListener in OnDestroy, so the two lists
        // must be kept in step.
        MsgDispatch.AddListener(LogicDataCenter.LevelChangeMsg, OnLevelChange);
        MsgDispatch.AddListener(HotFuncDataType.F_SetFunctionPreviewActive, OnSetFunctionPreviewActive);
        MsgDispatch.AddListener(HotFuncDataType.F_SlideContent, OnSlideOut);
        MsgDispatch.AddListener("REFRESH_FUNCTION_PREVIEW_PANEL", OnPlayerLevelChange);

        // Sets show to true and runs OnLevelChange at once, so the widget is filled before any
        // message arrives.
        OnSetFunctionPreviewActive(true);
        MsgDispatch.AddListener(LogicDataCenter.SetMapInfoActMsg, SettingContentState);
        MsgDispatch.AddListener(HotFuncDataType.F_UiManagerUpdate, CheckRedPointState);
    }

    /// <summary>
    /// Handles REFRESH_FUNCTION_PREVIEW_PANEL and every OnEnable. It fills the widget only when
    /// GetNextPreview found an entry, and it hides the content when show is false or no entry
    /// exists, unless hasAward is set.
    /// </summary>
    private void OnPlayerLevelChange(object obj)
    {
        var previewData = GetNextPreview();
        if (!hasAward)
        {
            if (!show || previewData == null)
            {
                SetObjContentState(false);
                return;
            }
        }
       
       

        if (previewData != null)
        {
            SetObjContentState(true);

            locateIndex = previewData._open_level;

            systemLabel.text = previewData._system_name;

            labelTitle.text = Global.GetTotalLevelString(previewData._open_level, true, false, false) + previewData._desp_main;
            if (previewData._avata > 0)
            {
                iconMain.gameObject.AFHide();
                modelTrans_spr.gameObject.AFShow();

                // Loads a model only when the avatar id differs from the one already shown.
                if (previewData._avata != curAvata)
                {
                    if(ui3DModel!=null)
                    {
                        var param = new PlayerSculptParam();
                        param.instanceID = previewData._avata;
                        param.boxColliderSize = Vector3.zero;
                        param.scale = 0.2f;
                        param.modelRotate = Vector3.zero;
                        param.centerSprite = modelTrans_spr;
                        param.systemUId = (int)EntityType.StepDialog_PreviewIcon;

                        ui3DModel.LoadOtherModel(param);
                    }
                }

                curAvata = previewData._avata;
            }
            else
            {
                iconMain.gameObject.AFShow();
                modelTrans_spr.gameObject.AFHide();

                UITextureParam textureParam = new UITextureParam(iconMain.gameObject);
                textureParam.texture = iconMain;
                textureParam.texturePath = AssetsManager.data_GoodIconPath + previewData._texture;
                textureParam.isMakePixelPerfect = true;

                UITextureManager.Instance.LoadTexture(textureParam);

                TweenPosition tween = iconMain.GetComponent<TweenPosition>();
                tween.ResetToBeginning();
                tween.PlayForward();
            }

            // The red point mirrors the FunctionPreiew red point state on each refresh.
            redPoint.SetActive(RedPointTipsData.HasRedPoint((int)RedPointType.FunctionPreiew));
        }
    }

    /// <summary>
    /// 卸载生命周期
    /// </summary>
    private void OnDestroy()
    {
        MsgDispatch.RemoveListener(LogicDataCenter.LevelChangeMsg, OnLevelChange);
        MsgDispatch.RemoveListener(HotFuncDataType.F_SetFunctionPreviewActive, OnSetFunctionPreviewActive);
        MsgDispatch.RemoveListener(HotFuncDataType.F_SlideContent, OnSlideOut);
        MsgDispatch.RemoveListener("REFRESH_FUNCTION_PREVIEW_PANEL", OnPlayerLevelChange);
        MsgDispatch.RemoveListener(LogicDataCenter.SetMapInfoActMsg, SettingContentState);
        MsgDispatch.RemoveListener(HotFuncDataType.F_UiManagerUpdate, CheckRedPointState);
    }

    void Start()
    {
        // Reads the red point state once more after the delay, on top of the refreshes done in
        // Awake and OnEnable.
        StartCoroutine(DelayCheckRedPoint());
    }

    void OnEnable()
    {
        // Refreshes on every activation, so the widget is up to date after being hidden and shown
        // again.
        OnPlayerLevelChange(null);
    }
    /// <summary>
    /// 延迟检查红点计算
    /// </summary>
    IEnumerator DelayCheckRedPoint()
    {
        yield return WaitForSecondsCache.WaitForSeconds_1;
        redPoint.SetActive(RedPointTipsData.HasRedPoint((int)RedPointType.FunctionPreiew));
    }

    /// <summary>
    /// 点击加载页面
    /// </summary>
    public void OnClicked()
    {
        LoggerHelper.Debug("打开页面==主界面按钮点击==功能预告页面");
        // Opens the preview panel with locateIndex, the open level of the entry on display.
        UIManager.GetInstance().Open("functionpreviewpanel", locateIndex);
    }
    #endregion

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    #region Handle

    /// <summary>
    /// 关闭页面
    /// </summary>
    /// <param name="param"></param>
    private void OnSlideOut(object param)
    {
        // Any F_SlideContent message closes the preview panel; its payload is ignored.
        UIManager.GetInstance().Close("functionpreviewpanel");
    }

    /// <summary>
    /// 设置预览是否激活
    /// </summary>
    /// <param name="param"></param>
    private void OnSetFunctionPreviewActive(object param)
    {
        // The payload must be a bool, because any other type throws on this cast.
        show = (bool)param;
        OnLevelChange();
    }

    /// <summary>
    /// 设置活动内容状态
    /// </summary>
    /// <param name="param"></param>
    private void SettingContentState(object param = null)
    {
        // The content is parked at verFarVec only when a map id is set and its mapinfoDB entry has
        // _show_leave above 0. An empty id or a missing entry puts it back at the origin. It is
        // moved rather than hidden, so the active state set by SetObjContentState is untouched.
        bool b = false;
        mapinfoDB mapInfo = null;
        if (!string.IsNullOrEmpty(Global.mInterClient.mMap.mMap_ID))
        {
            mapInfo = JsonDB.Get_mapinfoDB(Global.mInterClient.mMap.mMap_ID);
            if (mapInfo != null && mapInfo._show_leave > 0)
            {
                b = true;
            }
        }
        if (b)
        {
            objContent.transform.localPosition = verFarVec;
        }
        else
        {
            objContent.transform.localPosition = Vector3.zero;
        }
    }

    #endregion

    #region Internal Methods

    /// <summary>
    /// 根据配置更新等级提示
    /// </summary>
    /// <param name="param"></param>
    private void OnLevelChange(object param = null)
    {
        // This call also recomputes hasAward. When hasAward is true, previewData is null here and
        // is replaced below.
        var previewData = GetNextPreview();
        if (!hasAward)
        {
            if (!show || previewData == null)
            {
                SetObjContentState(false);
                return;
            }
        }
        // With hasAward set, the widget shows the last entry of level_noticeDBDict in enumeration
        // order in place of an upcoming one.
        if (hasAward)
        {
            var levelData = JsonDB.level_noticeDBDict.Last();
            previewData = levelData.Value;
        }
       
        SetObjContentState(true);

        // Kept so that OnClicked opens the panel at this entry.
        locateIndex = previewData._open_level;
        systemLabel.text = previewData._system_name;

        // The title is the formatted open level followed by the entry's main description.
        labelTitle.text = Global.GetTotalLevelString(previewData._open_level, true, false, false) + previewData._desp_main;
        // A positive _avata shows a 3D model and hides the icon. Otherwise the icon texture is
        // loaded from data_GoodIconPath joined with _texture.
        if (previewData._avata > 0)
        {
            iconMain.gameObject.AFHide();
            modelTrans_spr.gameObject.AFShow();

            if (previewData._avata != curAvata)
            {
                if(ui3DModel!=null)
                {
                    var param1 = new PlayerSculptParam();
                    param1.instanceID = previewData._avata;
                    param1.boxColliderSize = Vector3.zero;
                    param1.scale = 0.2f;
                    param1.modelRotate = Vector3.zero;
                    param1.centerSprite = modelTrans_spr;
                    param1.systemUId = (int)EntityType.StepDialog_PreviewIcon;
                    ui3DModel.LoadOtherModel(param1);
                }
            }


            curAvata = previewData._avata;
        }
        else
        {
            iconMain.gameObject.AFShow();
            modelTrans_spr.gameObject.AFHide();

            UITextureParam textureParam = new UITextureParam(iconMain.gameObject);
            textureParam.texture = iconMain;
            textureParam.texturePath = AssetsManager.data_GoodIconPath + previewData._texture;
            textureParam.isMakePixelPerfect = true;

            UITextureManager.Instance.LoadTexture(textureParam);

            // The icon's TweenPosition is reset and replayed on each refresh, so it animates again
            // even after it has already played.
            TweenPosition tween = iconMain.GetComponent<TweenPosition>();
            tween.ResetToBeginning();
            tween.PlayForward();
        }

        redPoint.SetActive(RedPointTipsData.HasRedPoint((int)RedPointType.FunctionPreiew));
    }

    /// <summary>
    /// 根据配置去寻找下一个预览
    /// </summary>
    /// <returns></returns>
    private level_noticeDB GetNextPreview()
    {
        level_noticeDB target = null;
        // Cleared on every call, so it only stays true when this call sets it.
        hasAward = false;

        var curLevel = Global.mInterClient.mMainCharacter.mLevel;
        // Starts above any level, so target ends as the lowest entry found above the current level.
        int minLevel = int.MaxValue;

        // Picks the entry with the lowest _open_level above curLevel. When levels are equal, the
        // later entry in enumeration wins because the test is >=. Example: at level 30 with
        // entries at 25, 40 and 35, the 35 entry is chosen; at level 40 or above none qualifies
        // and target stays null.
        foreach (var info in JsonDB.level_noticeDBDict.Values)
        {
            if (info._open_level > curLevel)
            {
                if (target == null) target = info;
                if (minLevel >= info._open_level)
                {
                    minLevel = info._open_level;
                    target = info;
                }
            }
        }


        // Marks the case where every entry is already open yet the FunctionPreiew red point is
        // still lit.
        if (target == null)
        {
            if (RedPointTipsData.HasRedPoint((int) RedPointType.FunctionPreiew))
            {
                hasAward = true;
            }
        }

        return target;
    }

    /// <summary>
    /// 设置活动内容状态
    /// </summary>
    /// <param name="show"></param>
    private void SetObjContentState(bool show)
    {
        // Other listeners learn through F_PreviewShow whether the widget is visible. Hiding also
        // closes the preview panel.
        if (show)
        {
            objContent.AFShow();

            MsgDispatch.SendMsg(HotFuncDataType.F_PreviewShow, true);
        }
        else
        {
            objContent.AFHide();

            MsgDispatch.SendMsg(HotFuncDataType.F_PreviewShow, false);
          
            UIManager.GetInstance().Close("functionpreviewpanel");
        }
    }

    /// <summary>
    /// 查看红点状态
    /// </summary>
    /// <param name="param"></param>
    void CheckRedPointState(object param = null)
    {
        // Runs on every F_UiManagerUpdate message.
        redPoint.SetActive(RedPointTipsData.HasRedPoint((int) RedPointType.FunctionPreiew));
    }

    /// <summary>
    /// 加载背景特效
    /// </summary>
    void LoadDiEffect()
    {

        // isLoad keeps the background effect from loading more than once.
        if (!isLoad)
        {
            UIEffectParam param = new UIEffectParam();
            param.effectName = @"effect_lefticon_eff";
            param.uiCenterSprite = di_EffParent;

            param.isUseShardedMat = false;
            param.parentTf = di_EffParent.transform;
            // When loading finishes, the effect is kept in effect2 and pushed to z 1000. If it
            // carries RenderQueueBySprite, its render queue is forced to update and the object is
            // toggled with AFHideShow.
            param.loadDoneAction = (go) =>
            {
                effect2 = go;
                effect2.transform.AFSetZ(1000);

                RenderQueueBySprite q2 = effect2.GetComponent<RenderQueueBySprite>();

                if (q2 != null)
                {
                    q2.ForeceUpdate();
                    GameObjectExpand.AFHideShow(effect2);
                }
            };

            UIEffectManager.Instance.LoadUIEffect(param, GarteRel.StaticData.SourceLoderType.EFECT);

            isLoad = true;
        }
    }

    #endregion
}
