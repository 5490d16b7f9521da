/*
 * Fades a background sprite by sampling an animation curve every frame; Init must supply "curve"
 * and a boxed float "duration" before Update runs.
 */
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Story渐变层的子p层类
/// </summary>
public class StoryFadePanelData : CustomBehavior
{
    /// <summary>
    ///声明空的变量 
    /// </summary>
    public UISprite bg_spr;
    AnimationCurve curve;
    float curveTime;
    float duration;

    public void PlaySound()
    {
        Global.OpenCloseSound();
    }

    public override void Init(object param)
    {
        Dictionary<string, object> param_dic = param as Dictionary<string, object>;
        curve = param_dic["curve"] as AnimationCurve;
        duration = (float)param_dic["duration"];
    }


    private void Update()
    {
        // The time advances by deltaTime/duration, so it reaches 1 after duration seconds; with
        // duration 2, one second gives 0.5.
        curveTime += 1 / duration * Time.deltaTime;
        bg_spr.alpha = curve.Evaluate(curveTime);
    }



}
