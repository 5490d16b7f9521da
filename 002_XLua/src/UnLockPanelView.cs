/*
 * Shows a panel announcing a newly unlocked function, either as an icon or as a 3D model revealed
 * from an animated box. Init reads an UnlockParam and looks up a display config row by configID.
 * InitPanel then branches on that row's type: the icon path fills the icon and buttons at once,
 * and the model path runs a timed coroutine sequence. A shared canClose flag, false from Awake
 * until each path's final delay, gates background clicks. The button handlers run the caller's
 * callbacks and close the panel, except during a guide, where the middle button may fly the icon
 * or model toward a target transform.
 */
using System.Collections;
using DG.Tweening;
using LogicLibrary;
using UnityEngine;
using AllaNor;

public class UnLockPanelView : CustomBehavior
{
    public UISprite boxeff_spr;
    public GameObject lButton_go;
    public GameObject rButton_go;
    public GameObject anim_go;
    public GameObject box_go;
    public GameObject rightDoor_go;
    public GameObject leftDoor_go;
    public UITexture iconBg_tex;
    public UISprite head_spr;
    public UILabel countTimetip_lbl;
    public UILabel lBtnTip_lbl;
    public UILabel rBtnTip_lbl;
    public GameObject bg_go;
    public Transform unlockModelBoomEffectParent_tf;
    public Transform iconEffectParent_tf;
    public Transform unlockModelEffectParent_tf;
    public Transform boomEffectParent_tf;
    public Transform effectTypeParent_tf;

    public GameObject buttonGroup_go;
    public UILabel lFont_lbl;
    public UILabel rFont_lbl;
    public UILabel tip_lbl;

    public Transform iconButton_tf;
    public Transform modelButton_tf;
    public UITexture icon_tex;
    public GameObject iconNode_go;
    public UILabel iconName_lbl;
    public GameObject iconTimePass_go;
    public UILabel iconPass_lbl;

    public GameObject modelNode_go;
    public Transform power_tf;
    public GameObject pubPower_pref;
    public UILabel modelName_lbl;
    public UILabel extraDesc_lbl;

    /// <summary>
    /// Set by Init and read by nearly every method for callbacks, button count, countdown settings
    /// and tween targets; it is null when Init received another type.
    /// </summary>
    private UnlockParam unlockParam;

    private PubPowerData pubPowerData;
    private UI3DModel ui3DModel;
    private Coroutine countdownCoroutine;
    /// <summary>
    /// Copied from showDB._type in InitPanel and stays 0 until then, so MButtonClick skips the
    /// fly-away tween for a panel that never got a valid config row.
    /// </summary>
    private int curType;

    private function_showDB showDB;

    private GameObject mBoomEffect;
    private GameObject boxEffGo;
    /// <summary>
    /// Both are assigned asynchronously by the effect loaders and hidden on arrival; the model
    /// sequence later dereferences them without a null check.
    /// </summary>
    private GameObject loopEffGo;

    /// <summary>
    /// False from Awake until a path finishes its show sequence; BgClick ignores clicks while it is
    /// false.
    /// </summary>
    private bool canClose;

    public Transform mModTran;

    /// <summary>
    /// Values match function_showDB._type: 1 for the icon layout, 2 for the 3D model layout.
    /// </summary>
    private enum UnlockType
    {
        Icon = 1,
        Model,
    }

    public void LButtonClick()
    {
        if (unlockParam != null)
        {
            if (unlockParam.LCallBack != null)
            {
                unlockParam.LCallBack();
            }
        }
        // The panel closes whether or not a left callback was supplied.
        UIManager.GetInstance().Close("unlockpanel");
    }

    public void RButtonClick()
    {
        if (unlockParam != null)
        {
            if (unlockParam.RCallBack != null)
            {
                unlockParam.RCallBack();
            }
        }
        UIManager.GetInstance().Close("unlockpanel");
    }

    public void MButtonClick()
    {
        if (unlockParam != null)
        {
            if (unlockParam.MCallBack != null)
            {
                unlockParam.MCallBack();
            }
        }
        // During a guide the panel is not closed here; either the fly-away tween runs and ends
        // through finishBack or EndGuide, or the guide is told the unlock finished.
        if (ModelManager.Instance.Get<GuideManagerLogic>().isGuiding)
        {
            // A positive curType means InitPanel found a config row, and showMove asks for the
            // flight animation instead of finishing the guide at once.
            if (curType > 0 && unlockParam.showMove)
            {
                SetTweenMsg();
                return;
            }
            ModelManager.Instance.Get<GuideManagerLogic>().GuideUnlockFinish();
        }
        else
        {
            UIManager.GetInstance().Close("unlockpanel");
        }
    }

    /// <summary>
    /// Routes a background click to the button chosen by countdownButtonIndex: 0 middle, 1 left, 2
    /// right; any other index does nothing.
    /// </summary>
    public void BgClick()
    {
        if (!canClose)
            return;
        if (unlockParam.countdownButtonIndex == 0)
        {
            MButtonClick();
        }
        else if (unlockParam.countdownButtonIndex == 1)
        {
            LButtonClick();
        }
        else if (unlockParam.countdownButtonIndex == 2)
        {
            RButtonClick();
        }
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    private void Awake()
    {
        // Clears labels and hides the icon, model and button nodes so nothing stale shows before
        // Init fills them.
        Reset();
        pubPowerData = Global.AddWidget<PubPowerData>(power_tf, pubPower_pref);
        // The pooled 3D model viewer is bound to mModTran; ShowModel later loads the unlocked
        // model into it, and StartAnim plays its default animation.
        ui3DModel = UI3DModelMgr.Pool(mModTran.gameObject);
        ui3DModel.SetRotateStatus(true);
        canClose = false;
    }

    private void Reset()
    {
        tip_lbl.text = "";
        lFont_lbl.text = "";
        rFont_lbl.text = "";
        iconName_lbl.text = "";
        modelName_lbl.text = "";
        extraDesc_lbl.text = "";
        iconNode_go.AFHide();
        modelNode_go.AFHide();
        buttonGroup_go.AFHide();
    }

    public override void Init(object param)
    {
        // On either failure below canClose is set at once, because no show sequence will run to
        // set it later.
        unlockParam = param as UnlockParam;
        if (unlockParam == null)
        {
            LoggerHelper.Debug("UnLockPanelData.Init，初始化参数类型不对，param:" + param);
            canClose = true;
            return;
        }
        showDB = JsonDB.Get_function_showDB(unlockParam.configID);
        if (showDB == null)
        {
            LoggerHelper.Debug("UnLockPanelData.Init，功能显示配置表找不到Key，configID:" + unlockParam.configID);
            canClose = true;
            return;
        }
        // Both box effects are requested before the panel layout is built, so they can load during
        // the model sequence's opening wait.
        LoadBoomEffect();
        LoadLoopEffect();
        if (showDB._effect_type != (int)SpecialLoveEffectType.Default
            && showDB._effect_time > 0
            && string.IsNullOrEmpty(showDB._effect_name) == false)
        {
            InitPanel();
        }
        else
        {
            InitPanel();
        }

        // Announces the opening sound through the message dispatcher instead of playing it
        // directly.
        MsgDispatch.SendMsg(LocalMsgType.PLAY_SOUND, "openfunction");
    }

    private void LoadBoomEffect()
    {
        UIEffectParam eff = new UIEffectParam();
        eff.effectName = "hezi-1_effect";
        eff.uiCenterSprite = boxeff_spr;
        eff.parentTf = boxeff_spr.transform;
        eff.loadDoneAction = (go) =>
        {
            boxEffGo = go;
            boxEffGo.AFHide();
        };

        UIEffectManager.Instance.LoadUIEffect(eff);
    }

    private void LoadLoopEffect()
    {
        UIEffectParam eff = new UIEffectParam();
        eff.effectName = "hezi-2_effect";
        eff.uiCenterSprite = effectTypeParent_tf.GetComponent<UISprite>(); ;
        eff.parentTf = effectTypeParent_tf;
        eff.loadDoneAction = (go) =>
        {
            loopEffGo = go;
            loopEffGo.AFHide();
        };

        UIEffectManager.Instance.LoadUIEffect(eff);
    }

    /// <summary>
    /// Loads the skill-unlock effect under iconEffectParent_tf and calls AFHideShow on it once it
    /// arrives; the effect object is not stored.
    /// </summary>
    private void LoadIconEffect()
    {
        UIEffectParam eff = new UIEffectParam();
        eff.effectName = "jinengkaiqi_effect";
        eff.uiCenterSprite = iconEffectParent_tf.GetComponent<UISprite>();
        eff.parentTf = iconEffectParent_tf;
        eff.loadDoneAction = go =>
        {
            go.AFHideShow();
        };

        UIEffectManager.Instance.LoadUIEffect(eff);
    }

    /// <summary>
    /// Registered as a finish handler of the position tween; it does nothing while mBoomEffect is
    /// null.
    /// </summary>
    private void PlayBoomEffect()
    {
        if (mBoomEffect != null)
        {
            mBoomEffect.AFHideShow();
        }
    }

    private void LoadSpecialEffectTypeDone(GameObject go)
    {
        StartCoroutine(WaitEffectShwoTime(showDB._effect_time, go));
    }

    /// <summary>
    /// Counts down in 0.1 s steps; for example, time 0.25 gives three waits (0.25, 0.15, 0.05 are
    /// all above 0, then -0.05 ends the loop), so about 0.3 s passes before the effect hides and
    /// the panel builds.
    /// </summary>
    private IEnumerator WaitEffectShwoTime(float time, GameObject effect)
    {
        while (time > 0)
        {
            yield return WaitForSecondsCache.WaitForSeconds_01;
            time -= 0.1f;
        }
        effect.AFHide();
        InitPanel();
    }

    private void InitPanel()
    {
        // The background is hidden first; each recognised type path shows it again at its own
        // moment.
        bg_go.AFHide();

        if (showDB != null)
        {
            curType = showDB._type;
            // The icon layout is built in one frame, and closing is allowed only after the
            // DelayCanClose wait so an early click does not dismiss it.
            if (showDB._type == (int)UnlockType.Icon)
            {
                bg_go.AFShow();

                LoadIconEffect();
                ResetIconFunction();
                ShowIconFunction(showDB);
                ShowButton();

                StartCoroutine(DelayCanClose());
            }
            else if (showDB._type == (int)UnlockType.Model)
            {
                StartCoroutine(ShowModelUnlock());
            }
            else
            {
                // An unrecognised type builds no layout, so closing is allowed at once.
                canClose = true;
            }
        }
        else
            canClose = true;
    }

    private IEnumerator DelayCanClose()
    {
        yield return WaitForSecondsCache.WaitForSeconds_05;
        canClose = true;
    }

    /// <summary>
    /// Waits one frame, shows the background and box animation, then after the cached short wait
    /// triggers the box effect and starts StartAnim.
    /// </summary>
    private IEnumerator ShowModelUnlock()
    {
        yield return null;
        bg_go.AFShow();
        anim_go.AFShow();
        yield return WaitForSecondsCache.WaitForSeconds_03;
        boxEffGo.AFHideShow();
        ShowModel();
    }

    private void ShowBox()
    {
        anim_go.AFShow();
        leftDoor_go.transform.DOLocalMoveX(-490.0f, 0.5f);
        rightDoor_go.transform.DOLocalMoveX(473.0f, 0.5f).SetEase(Ease.OutSine).OnComplete(ShowModel);
    }

    private void ShowModel()
    {
        StartCoroutine(StartAnim());
    }

    /// <summary>
    /// The model is requested while the box animation still plays; after 1.6 s the box hides, the
    /// model node and loop effect appear, and closing is allowed after a further wait.
    /// </summary>
    private IEnumerator StartAnim()
    {
        boxEffGo.AFHideShow();
        ShowModelFunction(showDB);
        yield return new WaitForSeconds(1.6f);
        anim_go.AFHide();

        unlockModelBoomEffectParent_tf.DOScale(2, 0.5f);
        ResetModelFunction();
        loopEffGo.AFShow();
        if (ui3DModel != null)
        {
            ui3DModel.PlayDefaultAni();
        }
        unlockModelBoomEffectParent_tf.transform.DOScale(1, 0.5f);
        // Sets the doors' x to -240 and 223 directly, so they are at these positions whatever
        // earlier tweens did.
        leftDoor_go.transform.AFSetX(-240);
        rightDoor_go.transform.AFSetX(223);
        yield return WaitForSecondsCache.WaitForSeconds_05;
        canClose = true;
    }

    /// <summary>
    /// Any running countdown is stopped before a new one starts, so only one coroutine decrements
    /// and fires the timed button.
    /// </summary>
    private void ShowButton()
    {
        ShowButtonGroup();
        if (unlockParam.countdownTime > 0)
        {
            if (countdownCoroutine != null)
            {
                StopCoroutine(countdownCoroutine);
            }
            countdownCoroutine = StartCoroutine(StartCountdown());
        }
    }

    /// <summary>
    /// 显示按钮
    /// </summary>
    private void ShowButtonGroup()
    {
        countTimetip_lbl.text = "";
        // A count of 0 or 1 hides both side buttons; 2 shows them with the caller's texts and tip;
        // any other value leaves them as they were.
        if (unlockParam.showButtonNum == 0)
        {
            lButton_go.AFHide();
            rButton_go.AFHide();
        }
        else if (unlockParam.showButtonNum == 1)
        {
            lButton_go.AFHide();
            rButton_go.AFHide();
        }
        else if (unlockParam.showButtonNum == 2)
        {
            lButton_go.AFShow();
            rButton_go.AFShow();
            lFont_lbl.text = unlockParam.lFontText;
            rFont_lbl.text = unlockParam.rFontText;
            tip_lbl.text = unlockParam.tipText;
        }
    }

    /// <summary>
    /// The do-while shows the current time, fires the chosen button when time reaches 0, then waits
    /// 1 s; for example, countdownTime 3 shows 3, 2, 1, 0, clicks at 0, and ends when time becomes
    /// -1.
    /// </summary>
    private IEnumerator StartCountdown()
    {
        float time = unlockParam.countdownTime;
        do
        {
            if (iconNode_go.activeSelf)
            {
                iconPass_lbl.text = Global.GetTip("U_L_P_2", time);
            }

            if (unlockParam.countdownButtonIndex == 0)
            {
                countTimetip_lbl.text = Global.GetTip("U_L_P_D_11773", time);
                if (time <= 0)
                {
                    MButtonClick();
                }
            }
            else if (unlockParam.countdownButtonIndex == 1)
            {
                // The "{0}" placeholder is removed from the button text because the remaining time
                // is shown in a separate tip label.
                lFont_lbl.text = unlockParam.lFontText.Replace("{0}", "");
                lBtnTip_lbl.text = Global.GetTip("U_L_P_D_11772", time);
                if (time <= 0)
                {
                    LButtonClick();
                }
            }
            else if (unlockParam.countdownButtonIndex == 2)
            {
                rFont_lbl.text = unlockParam.rFontText.Replace("{0}", "");
                rBtnTip_lbl.text = Global.GetTip("U_L_P_D_11772", time);
                if (time <= 0)
                {
                    RButtonClick();
                }
            }
            yield return WaitForSecondsCache.WaitForSeconds_1;
            time -= 1;
        }
        while (time >= 0);
    }

    private void ResetIconFunction()
    {
        iconNode_go.AFShow();
        modelNode_go.AFHide();
        buttonGroup_go.AFShow();
        // The shared button group is reparented under the icon layout's anchor with zero offset
        // and unit scale, so it sits in the icon layout regardless of where it was before.
        buttonGroup_go.transform.parent = iconButton_tf;
        buttonGroup_go.transform.localPosition = Vector3.zero;
        buttonGroup_go.transform.localScale = Vector3.one;
    }

    private void ResetModelFunction()
    {
        iconNode_go.AFHide();
        modelNode_go.AFShow();
    }

    private void ShowIconFunction(function_showDB showDB)
    {
        // When showTouxiangIcon is set, the player's head sprite is built from the main
        // character's appearance, gender and job; otherwise the icon texture loads from the goods
        // icon path plus _iconID.
        if (unlockParam != null && unlockParam.showTouxiangIcon)
        {
            head_spr.gameObject.AFShow();
            var character = Global.mInterClient.mMainCharacter;
            head_spr.spriteName = Global.GetPlayerHeadIconName(character.GetAppearanceID(2200), character.mGender, character.mJob);
        }
        else
        {
            head_spr.gameObject.AFHide();
            UITextureParam param = new UITextureParam(icon_tex.gameObject);
            param.texturePath = AssetsManager.data_GoodIconPath + showDB._iconID;
            param.texture = icon_tex;
            UITextureManager.Instance.LoadTexture(param);
        }
        tip_lbl.text = showDB._extra_desc;
        iconName_lbl.text = showDB._desc;

    }

    private void ShowModelFunction(function_showDB showDB)
    {
        modelName_lbl.text = showDB._desc;
        extraDesc_lbl.text = showDB._extra_desc;
        // A combat value of 0 hides the power widget instead of showing a zero.
        if (showDB._combat == 0)
        {
            pubPowerData.gameObject.AFHide();
        }
        else
        {
            pubPowerData.SetPower(showDB._combat);
            pubPowerData.gameObject.AFShow();
        }
        ShowModel(showDB._modelID);
    }

    /// <summary>
    /// Car and monster-car models get the main character's gender and job; every other model gets
    /// defaultAni 4 instead. The logged value is modelID divided by 1000.
    /// </summary>
    private void ShowModel(int modelID)
    {
        if (ui3DModel != null)
        {
            LoggerHelper.Debug("激活类型==ModelType-->" + modelID / 1000);
            PlayerSculptParam param = new PlayerSculptParam();
            param.systemUId = 3005;
            if (UtilGameHelper.GetModelType(modelID) == (int)Enum_Model.MonsterCar || UtilGameHelper.GetModelType(modelID) == (int)Enum_Model.Car)
            {
                param.instanceID = modelID;
                param.gender = Global.mInterClient.mMainCharacter.mGender;
                param.job = Global.mInterClient.mMainCharacter.mJob;
            }
            else
            {
                param.instanceID = modelID;
                param.defaultAni = 4;
            }
            param.centerSprite = mModTran.GetComponent<UISprite>();
            ui3DModel.LoadOtherModel(param);
        }
    }

    /// <summary>
    /// Hides every child of the panel, then moves the chosen icon or model to the panel root, so it
    /// is no longer under a hidden parent and stays visible while it flies.
    /// </summary>
    private void SetTweenMsg()
    {
        if (curType == (int)UnlockType.Icon)
        {
            HideAllChild();
            icon_tex.transform.parent = transform;
            TweenMove(icon_tex.gameObject);
        }
        else if (curType == (int)UnlockType.Model)
        {
            HideAllChild();
            mModTran.parent = transform;
            TweenMove(mModTran.gameObject);
        }
        else
        {
            UIManager.GetInstance().Close("unlockpanel");
        }
    }

    private void HideAllChild()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.AFHide();
        }
    }

    private void TweenMove(GameObject obj)
    {
        // Without an object or target there is nothing to fly: the caller's finishBack runs if
        // given; otherwise the guide is ended and the panel is closed.
        if (obj == null || unlockParam.target == null)
        {
            if (unlockParam.finishBack != null)
            {
                unlockParam.finishBack();
                return;
            }
            else
            {
                ModelManager.Instance.Get<GuideManagerLogic>().EndGuide((int)GuideGotoUItype.EUT_FUNCTION, 0, false);
                UIManager.GetInstance().Close("unlockpanel");
                return;
            }
        }
        // The boom effect, if present, is moved onto the flying object so it plays where the
        // flight ends.
        if (mBoomEffect != null)
        {
            mBoomEffect.transform.parent = obj.transform;
            mBoomEffect.transform.localPosition = Vector3.zero;
        }
        obj.AFShow();
        AddTweenPosition(obj, unlockParam.duringTime, unlockParam.target, unlockParam.finishBack);
        if (unlockParam.showScale)
        {
            AddTweenScale(obj, unlockParam.duringTime, unlockParam.targetScale);
        }
    }

    /// <summary>
    /// A world-space move whose finish handlers run in the order added: boom effect, target blink,
    /// then the caller's callback. The blink fades alpha to 0.3 over 0.7 s with 5 yoyo loops,
    /// ending at 0.3 because the count is odd, then returns to 1 over 0.7 s.
    /// </summary>
    private void AddTweenPosition(GameObject obj, float duration, Transform toTrans, EventDelegate.Callback finishback = null)
    {
        TweenPosition tp = TweenPosition.Begin(obj, duration, toTrans.position);
        tp.worldSpace = true;
        tp.from = obj.transform.position;
        tp.to = toTrans.position;
        tp.duration = duration;
        tp.AddOnFinished(PlayBoomEffect);

        tp.AddOnFinished(() =>
        {
            var targetWid = toTrans.GetComponent<UIWidget>();
            if (targetWid == null)
            {
                // The target gets a UIWidget if it lacks one, so the blink has an alpha to drive.
                targetWid = toTrans.gameObject.AddComponent<UIWidget>();
            }
            DOTween.To(() => targetWid.alpha, x => targetWid.alpha = x, 0.3f, 0.7f).SetLoops(5, LoopType.Yoyo).OnComplete(() =>
            {
                DOTween.To(() => targetWid.alpha, x => targetWid.alpha = x, 1f, 0.7f);
            });
        });

        if (finishback != null)
        {
            tp.AddOnFinished(finishback);
        }
        tp.PlayForward();
    }

    /// <summary>
    /// Scales from the object's current local scale to the given value, playing once unless another
    /// style is passed.
    /// </summary>
    private void AddTweenScale(GameObject obj, float duration, Vector3 to, UITweener.Style style = UITweener.Style.Once)
    {
        TweenScale ts = TweenScale.Begin(obj, duration, to);
        ts.from = obj.transform.localScale;
        ts.to = to;
        ts.duration = duration;
        ts.style = style;
        ts.PlayForward();
    }
}
