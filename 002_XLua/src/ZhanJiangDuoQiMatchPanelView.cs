/*
 * Drives a matching-wait panel with a 30-second countdown, a shrinking progress sprite and cancel
 * and invite buttons. Init stores the activity id and restarts the countdown. Update then advances
 * it each frame, lowering the count once per accumulated second and refreshing the label and the
 * fill. The buttons send grab_flag_war messages only when the activity id is "107223". LoadEffect
 * caches loaded effects by name in allEffectObjs so that later calls reposition and reshow them,
 * and OnDisable hides every cached effect.
 */
using UnityEngine;
using XLua;
using AllaNor;
using static GarteRel.StaticData;
using System;
using System.Collections.Generic;

[Hotfix]
public class ZhanJiangDuoQiMatchPanelView : CustomBehavior
{
    public UISprite matchProgress_spr;
    public Transform matchEffect_tf;
    public UILabel matchTip_lbl;
    public GameObject cancel_go;
    public GameObject yaoRen_go;

    public const string panelName = "zhanjiangduoqimatchpanel";

    public const string matchEffecName = "guanduzhanchang_pipei_effect";

    /// <summary>
    /// Full length in seconds, also the divisor for the progress fill; curCutDownTime counts down
    /// from it and cutDownTimer holds the fraction of the current second.
    /// </summary>
    private int cutDownTime = 30;
    private int curCutDownTime;
    private float cutDownTimer;
    private bool startTimerIs;

    private string curActivityId;

    private Dictionary<string,GameObject> allEffectObjs = new Dictionary<string, GameObject>();

    private void AddUIListeners()
    {
        UIEventListener.Get(cancel_go).onClick = CancelClick;
        UIEventListener.Get(yaoRen_go).onClick = YaoRenClick;
    }

    private void AddListeners()
    {

    }
    private void RemoveListeners()
    {

    }

    private void Awake()
    {
        AddUIListeners();
        AddListeners();
    }

    private void Update()
    {
        UpdateCutDownTime();
    }

    private void OnDisable()
    {
        HideAllEffect();
    }

    private void OnDestroy()
    {
        RemoveListeners();
    }

    public override void Init(object param)
    {
        if (param != null)
        {
            // ToString lets a numeric id work too; a null param leaves the previous id in place.
            curActivityId = param.ToString();
        }
        curCutDownTime = cutDownTime;
        matchTip_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_2",curCutDownTime);
        startTimerIs = true;
    }

    private void UpdateCutDownTime()
    {
        if (startTimerIs) {
            if (curCutDownTime > 0)
            {
                cutDownTimer += Time.deltaTime;
                // The accumulator is zeroed rather than reduced by one, so time beyond a second in
                // a long frame is dropped and ticks are never closer than one second apart.
                if (cutDownTimer >= 1f)
                {
                    cutDownTimer = 0;
                    curCutDownTime--;
                    matchTip_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_2", curCutDownTime);
                }
            }
            else {
                // Reached only with a negative count; a count brought to zero by the decrement
                // above stays at zero with startTimerIs still true.
                if (curCutDownTime != 0) {
                    curCutDownTime = 0;
                    cutDownTimer = 0;
                    matchTip_lbl.text = Global.GetTip("ZhanJiangDuoQi_Tip_2", curCutDownTime);
                    startTimerIs = false;
                }
            }
            // For example, 20 s left with 0.5 s accumulated gives (20 - 0.5) / 30 = 0.65, so the
            // bar moves smoothly between whole-second ticks.
            matchProgress_spr.fillAmount = ((float)curCutDownTime - cutDownTimer)/ (float)cutDownTime;
        }
    }

    /// <summary>
    /// Does nothing when effTran is null. A cached effect is moved under effTran at local zero, and
    /// resetIs also zeroes its first child's position.
    /// </summary>
    private void LoadEffect(string effectName="",Transform effTran = null,bool resetIs=false)
    {
        if (effTran != null)
        {
            if (allEffectObjs.ContainsKey(effectName))
            {
                allEffectObjs[effectName].transform.SetParent(effTran, false);
                allEffectObjs[effectName].transform.localPosition = Vector3.zero;
                if (resetIs && allEffectObjs[effectName].transform.childCount > 0)
                {
                    allEffectObjs[effectName].transform.GetChild(0).transform.localPosition = Vector3.zero;
                }
                GameObjectExpand.AFHideShow(allEffectObjs[effectName]);
            }
            else
            {
                UIEffectParam param = new UIEffectParam();
                param.effectName = effectName;
                param.uiCenterSprite = effTran.GetComponent<UISprite>();
                param.parentTf = effTran;
                // The load is asynchronous; the effect is stored only if no object with that name
                // is cached yet, so with two overlapping loads the first result is kept.
                param.loadDoneAction =
                    delegate(GameObject go)
                    {
                        if (!allEffectObjs.ContainsKey(effectName))
                        {
                            allEffectObjs.Add(effectName, go);
                            if (resetIs && allEffectObjs[effectName].transform.childCount > 0)
                            {
                                allEffectObjs[effectName].transform.GetChild(0).transform.localPosition = Vector3.zero;
                            }
                        }
                    };
                UIEffectManager.Instance.LoadUIEffect(param, SourceLoderType.EFECT);
            }
        }
    }

    private void HideEffect(string effectName="")
    {
        if (allEffectObjs.ContainsKey(effectName))
        {
            GameObjectExpand.AFHide(allEffectObjs[effectName]);
        }
    }

    private void HideAllEffect()
    {
        // The values are copied so the loop works on a fixed list.
        List<GameObject> effGoList = new List<GameObject>(allEffectObjs.Values);
        for (int i = 0; i < effGoList.Count; i++)
        {
            GameObjectExpand.AFHide(effGoList[i]);
        }
    }


    public void CancelClick(GameObject go)
    {
        PlaySound();
        // Only a confirmation window opens here; the cancel message and the panel close run only
        // in its confirm callback.
        if (curActivityId.Equals("107223")) {
            TipParam param = new TipParam();
            param.Text = Global.GetTip("TIP_STOP_MATCHING");
            param.RCallBack = () => {
                GrabFlagWar.Msg_C2S_CancelSignUp msg = new GrabFlagWar.Msg_C2S_CancelSignUp();
                Global.SendLuaMsg<GrabFlagWar.Msg_C2S_CancelSignUp>("grab_flag_war", 102, msg);
                UIManager.GetInstance().Close(panelName);
            };
            MsgDispatch.SendMsg(LocalMsgType.PUBCONFIRMWINDOWS, param, false);
        }
    }

    public void YaoRenClick(GameObject go)
    {
        PlaySound();
        if (curActivityId.Equals("107223")) {
            GrabFlagWar.Msg_C2S_QuickInvite msg = new GrabFlagWar.Msg_C2S_QuickInvite();
            // The invite is sent without confirmation and the panel stays open.
            Global.SendLuaMsg<GrabFlagWar.Msg_C2S_QuickInvite>("grab_flag_war", 106, msg);
        }
    }


    public void PlaySound()
    {
        Global.OpenCloseSound();
    }
}
