/*
 * Runs one tutorial tip panel. Init takes a step config row and fills the description label. It
 * sizes the background and the click collider, lays out the tip box and arrow by tip type, and
 * moves the click area over the step's target. While enabled, a coroutine keeps moving the click
 * area to wherever the target is now. The target and the click handler come from
 * GuideManagerLogic.CheckAllBtnDicParam. If that lookup fails, the guide ends as an exception.
 * Clicking the area calls the registered clickFunc, and closing shows a tip whose callback cancels
 * the guide.
 */
using System.Collections;
using System.Collections.Generic;
using AllaNor;
using UnityEngine;
using UnityEngine.EventSystems;
using System;
using LogicLibrary;
using XLua;

[Hotfix]
public class GuideTipParam
{
    /// <summary>
    /// Per-step entry from CheckAllBtnDicParam: target's position is where the click area is
    /// placed, and clickFunc runs when that area is clicked.
    /// </summary>
    public int step;
    public Transform target;
    public Action clickFunc;
}

[Hotfix]
public class GuideTipPanelData : MonoBehaviour
{
    public GameObject clickNext_go;
    public UISprite npc_spr;
    public UISprite effect_spr;
    public GameObject close_go;
    public UISprite bg_spr;
    public UIButton clickNext_btn;
    public Transform tipContent_tf;
    public UIButton close_btn;
    public Transform content_tf;
    public UILabel desp_lbl;
    public Transform icon_tf;
    public UISprite arrowSpr;
    guide_step_configDB configdb;
    /// <summary>
    /// Applied only in OnEnable, so when Init changes it for step 113902, the new layer takes
    /// effect at the next enable.
    /// </summary>
    UIManager.UILayerType tipLayer = UIManager.UILayerType.Foreground;
    GuideTipParam curTipParam;
    /// <summary>
    /// Cached from Init so the repositioning loop can reapply the same vertical shift on every
    /// tick.
    /// </summary>
    int offset;

    Coroutine updatePosCor;

    private void OnEnable()
    {
        UIManager.GetInstance().ChangeSpecificLayer(gameObject, tipLayer);
        // Stops any loop still held here so at most one repositioning loop runs per enable.
        if (updatePosCor != null)
            StopCoroutine(updatePosCor);
        updatePosCor = StartCoroutine(DelayUpdatePos());
    }

    void Awake()
    {

    }

    void Start()
    {
        LoadEffect();
    }

    void TestFunction()
    {
        UIManager.GetInstance().CloseAllCommon("ignore");
        UIManager.GetInstance().CloseAll("ignore");

    }

    void Update()
    {
    }

    /// <summary>
    /// 加载特效
    /// </summary>
    void LoadEffect()
    {
        UIEffectParam uiep = new UIEffectParam();
        uiep.effectName = "zhidaoquan_effect";
        uiep.uiCenterSprite = effect_spr;
        uiep.parentTf = effect_spr.transform;
        UIEffectManager.Instance.LoadUIEffect(uiep);
    }

    public void Init(guide_step_configDB db)
    {
        configdb = db;
        // Step 113902 gets the ForegroundPanel layer here, and CloseClick marks its tip as a
        // system tip.
        if (db._id == 113902)
        {
            tipLayer = UIManager.UILayerType.ForegroundPanel;
        }
        LoggerHelper.Debug("打开页面==新手引导==提示内容显示");

        desp_lbl.text = configdb._guide_tip_text;
        desp_lbl.ShowEmotionLabel(desp_lbl);


        // Adds 20 of padding with a floor of 108: label height 60 gives 80, raised to 108; label
        // height 120 gives 140.
        int height = desp_lbl.height + 20;
        if (height < 108)
            height = 108;
        bg_spr.height = height;

        SetClickBtn(db._guide_tip_btn_size);

        offset = db._guide_tip_offset;
        SetTipContentTrans(db._id, offset);
        SetNpcTexAndDesp(db._guide_tip_type);

    }

    /// <summary>
    /// 设置蒙版点击区域大小
    /// </summary>
    /// <param name="size"></param>
    void SetClickBtn(DBVector2 size)
    {
        var boxCollider = clickNext_btn.GetComponent<BoxCollider>();
        if (boxCollider == null)
        {
            boxCollider = clickNext_btn.gameObject.AddComponent<BoxCollider>();
        }
        // _key is the collider width and _value its height, with zero depth.
        boxCollider.size = new Vector3(size._key, size._value, 0);
    }

    //设置npc及 提示的显示
    void SetNpcTexAndDesp(int type)
    {
        // Types 1 and 3 put the box at x 514 with the npc unflipped, and differ only in y (118 or
        // 194). Types 2 and 4 mirror this at x -133. Any other type leaves the layout as it is.
        switch (type)
        {
            case 1:
                tipContent_tf.AFSetXY(514, 118);
                npc_spr.transform.AFSetX((171));
                npc_spr.flip = UIBasicSprite.Flip.Nothing;
                desp_lbl.transform.AFSetX(-133);
                arrowSpr.transform.AFSetX(112);
                arrowSpr.flip = UIBasicSprite.Flip.Horizontally;
                // Subtracting Vector3.left adds 8 on x, so the arrow bobs 8 units to the right of
                // where it was just placed.
                SetTween(arrowSpr.transform.localPosition - Vector3.left * 8, 0.3f);
                break;
            case 2:
                tipContent_tf.AFSetXY(-133, 118);
                npc_spr.transform.AFSetX((-118));
                npc_spr.flip = UIBasicSprite.Flip.Horizontally;
                desp_lbl.transform.AFSetX(-28);
                arrowSpr.transform.AFSetX(-50);
                arrowSpr.flip = UIBasicSprite.Flip.Nothing;
                SetTween(arrowSpr.transform.localPosition + Vector3.right * 8, 0.3f);
                break;
            case 3:
                tipContent_tf.AFSetXY(514, 194);
                npc_spr.transform.AFSetX((171));
                npc_spr.flip = UIBasicSprite.Flip.Nothing;
                desp_lbl.transform.AFSetX(-133);
                arrowSpr.transform.AFSetX(112);
                arrowSpr.flip = UIBasicSprite.Flip.Horizontally;
                SetTween(arrowSpr.transform.localPosition - Vector3.left * 8, 0.3f);
                break;
            case 4:
                tipContent_tf.AFSetXY(-133, 194);
                npc_spr.transform.AFSetX((-118));
                npc_spr.flip = UIBasicSprite.Flip.Horizontally;
                desp_lbl.transform.AFSetX(-28);
                arrowSpr.transform.AFSetX(-50);
                arrowSpr.flip = UIBasicSprite.Flip.Nothing;
                SetTween(arrowSpr.transform.localPosition + Vector3.right * 8, 0.3f);
                break;
            default:
                break;
        }
    }

    IEnumerator DelayUpdatePos()
    {
        // Runs until the object is disabled; it does nothing until Init has set configdb.
        while (true)
        {
            yield return WaitForSecondsCache.WaitForSeconds_1;
            if (configdb != null)
                SetTipContentTrans(configdb._id, offset);
        }
    }

    void SetTween(Vector3 target, float duration = 1)
    {
        // Begin tweens from the current position to target; PingPong with ResetToBeginning makes
        // it bounce back and forth from that start.
        TweenPosition tweenPos = TweenPosition.Begin(arrowSpr.gameObject, duration, target);
        tweenPos.style = UITweener.Style.PingPong;
        tweenPos.ResetToBeginning();
        tweenPos.PlayForward();
    }

    void SetArrowTrans(int type)
    {
        switch (type)
        {
            case 1:
                // Types 1 and 3 share a layout bouncing toward x 90; types 2 and 4 share the
                // flipped one bouncing toward x -60.
                arrowSpr.transform.AFSetXY(82, 60);
                arrowSpr.flip = UIBasicSprite.Flip.Nothing;
                SetTween(new Vector2(90, 60), 0.3f);
                break;
            case 2:
                arrowSpr.transform.AFSetXY(-52, 60);
                SetTween(new Vector2(-60, 60), 0.3f);
                arrowSpr.flip = UIBasicSprite.Flip.Horizontally;
                break;
            case 3:
                arrowSpr.transform.AFSetXY(82, 60);
                arrowSpr.flip = UIBasicSprite.Flip.Nothing;
                SetTween(new Vector2(90, 60), 0.3f);
                break;
            case 4:
                arrowSpr.transform.AFSetXY(-52, 60);
                SetTween(new Vector2(-60, 60), 0.3f);
                arrowSpr.flip = UIBasicSprite.Flip.Horizontally;
                break;

            default:
                break;
        }
    }

    void SetTipContentTrans(int id, int offset)
    {
        // Cleared first so that, after a failed lookup, curTipParam is null.
        curTipParam = null;
        if (ModelManager.Instance.Get<GuideManagerLogic>().CheckAllBtnDicParam(id, out curTipParam))
        {
            // Matches the target's world position, then shifts in local space: an offset of 40
            // puts the click area 40 local units above the target.
            clickNext_btn.transform.position = curTipParam.target.position;
            clickNext_btn.transform.localPosition += Vector3.up * offset;
        }
        else
        {
            // Also reached from the repeating loop, so a target that stops being registered ends
            // the guide on the next tick.
            ModelManager.Instance.Get<GuideManagerLogic>().EndGuide((int)GuideEndType.excep);
        }
    }

    public void ClickNextClick()
    {
        GuideTipParam param = null;
        // Looks the entry up again instead of using curTipParam; if no entry is found the click
        // does nothing.
        if (ModelManager.Instance.Get<GuideManagerLogic>().CheckAllBtnDicParam(configdb._id, out param))
        {

            param.clickFunc();
        }
    }

    public void CloseClick()
    {
        TipParam param = new TipParam();
        param.Text = Global.GetTip("TIP_GUIDE_CANEL");
        if (configdb._id == 113902)
        {
            param.isSystemTip = true;
        }
        // The guide is ended as cancelled only when the tip's RCallBack runs, not when the tip is
        // shown.
        param.RCallBack = () =>
        {
            ModelManager.Instance.Get<GuideManagerLogic>().EndGuide((int)GuideEndType.cancel);
        };
        AllaNor.MsgDispatch.SendMsg(TipPanel.EventId.COMMON_TIP, param, false);
    }

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
