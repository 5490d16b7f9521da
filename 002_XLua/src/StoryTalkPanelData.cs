/*
 * Dialogue sub-panel showing an NPC name, a 3D model slot and a talk box. Awake takes a UI3DModel
 * from UI3DModelMgr for the model transform with rotation off and caches the talk box's UIWidget.
 * Init passes a dictionary to ShowDialog, which reads "dialogID" and "isSelf" and starts the entry
 * tweens. SetTalkContent types text through a coroutine, and PlayerDoTweenHide fades the box and
 * flower out before hiding them.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Story对话子p层的显示控制器
/// </summary>
public class StoryTalkPanelData : CustomBehavior
{


    /// <summary>
    /// 声明空的变量
    /// </summary>

    //对话框0 1共享
    public GameObject objContent;
    //花朵
    public UIWidget huaBg;
    //NPC名称
    public UILabel labelNpcName;
    //NPC模型
    public Transform modelTran;
    //NPC对话
    public UILabel labelTalkContent;

    private UI3DModel ui3DModel;
    private UIWidget mUIWidget;

    private Coroutine autoShowCor;

    private void Awake()
    {
        ui3DModel = UI3DModelMgr.Pool(modelTran.gameObject);
        ui3DModel.SetRotateStatus(false);

        // The widget may be null when objContent has none; both fade tweens are then skipped.
        mUIWidget = objContent.GetComponent<UIWidget>();

    }

    public override void Init(object param)
    {
        ShowDialog(param);
    }


    private void ShowDialog(object param)
    {
        Dictionary<string, object> pDict = param as Dictionary<string, object>;
        // The casts throw if either key is missing or holds another type.
        int dialogID = (int)pDict["dialogID"];
        bool isSelf = (bool)pDict["isSelf"];
        PlayDoTweenShow();
    }

    /// <summary>
    /// 使用协程显示文字
    /// </summary>
    /// <param name="word"></param>
    private void SetTalkContent(string word)
    {
        // Stopping the earlier coroutine keeps two typing runs from writing the same label.
        if (autoShowCor != null)
        {
            StopCoroutine(autoShowCor);
        }

        autoShowCor = StartCoroutine(AutoShowTalkContent(word));
    }


    private IEnumerator AutoShowTalkContent(string word)
    {
        // Starting at 1 shows one more character per step: "Hi" shows "H" then "Hi", 0.05 s apart;
        // an empty string leaves the label unchanged.
        for (int i = 1; i <= word.Length; i++)
        {
            labelTalkContent.text = word.Substring(0, i);
            yield return new WaitForSeconds(0.05f);
        }
        yield break;
    }


    private void PlayDoTweenShow()
    {
        //对话框0 1是位置初始化  从底部滑上
        objContent.transform.localPosition = new Vector3(-379, -31, 0);
        //NPC名称 是位置初始化  持续0.4秒向上滑动
        labelNpcName.transform.localPosition = new Vector3(249, -288, 0);
        //NPC花朵 位置初始化 OUTBOUNCE 持续0.4s
        huaBg.transform.localPosition = new Vector3(0, -440, 0);

        // Shown before the tweens start so the slide and fade are visible.
        GameObjectExpand.AFShow(huaBg.gameObject);
        GameObjectExpand.AFShow(objContent);

        // The alphas rise to 1 over 0.5 s, slightly longer than the 0.4 s moves.
        if (mUIWidget != null)
        {
            DOTween.ToAlpha(() => mUIWidget.color, x => mUIWidget.color = x, 1, 0.5f);
            DOTween.ToAlpha(() => huaBg.color, x => huaBg.color = x, 1, 0.5f);
        }

        // The box rises from y -31 to 409 and the flower from -440 to 0 with a bounce, while the
        // name moves linearly from -288 to -236.
        objContent.transform.DOLocalMove(new Vector3(-379, 409, 0), 0.4f).SetEase(Ease.OutBounce);

        huaBg.transform.DOLocalMove(new Vector3(0, 0, 0), 0.4f).SetEase(Ease.OutBounce);

        labelNpcName.transform.DOLocalMove(new Vector3(249, -236, 0), 0.4f).SetEase(Ease.Linear);



    }

    private void PlayerDoTweenHide()
    {
        if (mUIWidget != null)
        {
            // Objects are hidden only on completion, so the 0.2 s fade stays visible.
            DOTween.ToAlpha(() => mUIWidget.color, x => mUIWidget.color = x, 0, 0.2f).OnComplete(() =>
            {
                GameObjectExpand.AFHide(objContent);
            });
            DOTween.ToAlpha(() => huaBg.color, x => huaBg.color = x, 0, 0.2f).OnComplete(() =>
            {
                GameObjectExpand.AFHide(huaBg.gameObject);
            });
        }

    }



}
